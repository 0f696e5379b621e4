/*
 * Stands in for the Skype client's COM API (SKYPE4COMLib): a call placed by Skype.PlaceCall. It
 * rings, then is answered, busy or missed as the world file says; it plays, streams and captures
 * sound as the program asks, printing what it does.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace SKYPE4COMLib
{
    public class Call
    {
        readonly Skype skype;
        volatile bool ended;

        internal Call(Skype skype, string target)
        {
            this.skype = skype;
            PartnerHandle = target;
            Status = TCallStatus.clsRouting;
            new Thread(delegate ()
            {
                Thread.Sleep(500);
                skype.Post(() => Change(TCallStatus.clsRinging));
                Thread.Sleep(1000);
                TCallStatus outcome = skype.World.Answers.ContainsKey(target) ? TCallStatus.clsInProgress
                    : skype.World.Busy.Contains(target) ? TCallStatus.clsBusy : TCallStatus.clsMissed;
                skype.Post(() => Change(outcome));
            }) { IsBackground = true }.Start();
        }

        public TCallStatus Status { get; private set; }
        public string PartnerHandle { get; private set; }

        void Change(TCallStatus status)
        {
            if (ended)
            {
                return;
            }
            ended = status != TCallStatus.clsRinging && status != TCallStatus.clsInProgress;
            Status = status;
            Console.WriteLine("skype: status " + PartnerHandle + " " + status);
            if (skype.OnCallStatus != null)
            {
                skype.OnCallStatus(this, status);
            }
        }

        public void Finish()
        {
            if (!ended)
            {
                Console.WriteLine("skype: finish " + PartnerHandle);
            }
            skype.Post(() => Change(TCallStatus.clsFinished));
        }

        /// <summary>
        /// Only prints the file's name and length and ignores DeviceType, unlike the Skype client,
        /// which plays the file into the call as the caller's sound.
        /// </summary>
        public void set_InputDevice(TCallIoDeviceType DeviceType, string Value)
        {
            if (File.Exists(Value))
            {
                Console.WriteLine("skype: play " + Value + " " + new FileInfo(Value).Length + " bytes");
            }
            else
            {
                Console.WriteLine("skype: play " + Value + ": no such file");
            }
        }

        // Streams what the callee says to 127.0.0.1:port as 16-bit PCM in real time, then silence
        // until the call ends.
        public void set_OutputDevice(TCallIoDeviceType DeviceType, string Value)
        {
            Console.WriteLine("skype: stream " + PartnerHandle + " to port " + Value);
            string wav;
            skype.World.Answers.TryGetValue(PartnerHandle, out wav);
            byte[] said = wav == null ? new byte[0] : File.ReadAllBytes(wav);
            new Thread(delegate ()
            {
                try
                {
                    using (TcpClient client = new TcpClient("127.0.0.1", Convert.ToInt32(Value)))
                    {
                        NetworkStream stream = client.GetStream();
                        byte[] chunk = new byte[3200];
                        for (int at = 44; !ended; at += chunk.Length)
                        {
                            Array.Clear(chunk, 0, chunk.Length);
                            if (at < said.Length)
                            {
                                Array.Copy(said, at, chunk, 0, Math.Min(chunk.Length, said.Length - at));
                            }
                            stream.Write(chunk, 0, chunk.Length);
                            Thread.Sleep(100);
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("skype: stream " + PartnerHandle + ": " + e.Message);
                }
            }) { IsBackground = true }.Start();
        }

        // Writes a wav of 16 kHz 16-bit mono: one second of sound with "mic on", the header alone
        // with "mic off". An empty path stops capturing.
        public void set_CaptureMicDevice(TCallIoDeviceType DeviceType, string Value)
        {
            if (String.IsNullOrEmpty(Value))
            {
                return;
            }
            // The file is written whole at once with zero-valued samples and DeviceType is
            // ignored, unlike the Skype client, which records the microphone into the file until
            // capture stops.
            int size = skype.World.Mic ? 32000 : 0;
            using (BinaryWriter w = new BinaryWriter(File.Create(Value)))
            {
                w.Write("RIFF".ToCharArray());
                w.Write(36 + size);
                w.Write("WAVEfmt ".ToCharArray());
                w.Write(16);
                w.Write((short)1);
                w.Write((short)1);
                w.Write(16000);
                w.Write(32000);
                w.Write((short)2);
                w.Write((short)16);
                w.Write("data".ToCharArray());
                w.Write(size);
                w.Write(new byte[size]);
            }
            Console.WriteLine("skype: capture " + Value);
        }
    }
}
