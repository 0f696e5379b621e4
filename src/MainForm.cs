/*
 * Runs a Windows Forms dialer on top of the Skype COM API. The constructor reads a stored code and
 * settings from the registry, and a chosen audio file is converted to 16 kHz mono WAV by lame.exe
 * on a background worker. Each line of numberToCall is then called in turn and the file is played
 * into the answered call, or a chat message or SMS is sent instead. skype_CallStatus arms the
 * FinishCall, CheckMic and DelayBtwCalls timers and advances the shared CallCounter until EndRun
 * restores the controls. With answering machine detection on, Skype streams the callee's sound to
 * a loopback socket, and AnalyseSamples decides between a person and a recording before PlayAudio
 * runs on the UI thread. Scheduled entries in TaskList are started by a one-minute timer through
 * the same path, and nearly all run state lives in static fields shared by these handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using SKYPE4COMLib;
using System.IO;
using System.Diagnostics;
using System.Management;
using System.Security.Cryptography;
using System.Net;
using System.Globalization;
using System.Net.Sockets;
using System.Drawing;
using System.ComponentModel;
using System.Text;

namespace CallAndPlayForSkype
{
    public partial class MainForm : Form
    {
        // Sockets
        public static Socket listener;
        /// <summary>
        /// Holds the socket accepted by AcceptCallback. ReadCallback closes it at the end of the
        /// stream and re-arms the listener, so only one connection is served at a time.
        /// </summary>
        public static Socket handler;

        // Internal variables
        public static string code;
        /// <summary>
        /// Created on first use in OpenMedia_FileOk and reused for every later conversion.
        /// </summary>
        private BackgroundWorker bgworker;
        /// <summary>
        /// Task states as the code reads them: timerTask_Tick starts only State 0.
        /// CallAndPlayButton_Click sets 1 when a running task is cancelled, and EndRun sets 2 when
        /// it finishes. The task grid shows these as Active, Canceled and Completed.
        /// </summary>
        public static List<Task> TaskList = new List<Task>();
        /// <summary>
        /// Path picked in the OpenMedia dialog and handed to lame as the conversion input.
        /// </summary>
        static string InputFileName = String.Empty;
        /// <summary>
        /// WAV that PlayAudio feeds into the call. OpenMedia_FileOk sets it to a new temp name, and
        /// timerTask_Tick replaces it with a task's own AudioFile.
        /// </summary>
        static string AudioFileName = String.Empty;
        /// <summary>
        /// Temp WAV that records the call's microphone, so that CheckMic_Tick can tell whether any
        /// sound was captured.
        /// </summary>
        static string MicFileName = String.Empty;
        public static string culture = String.Empty;
        /// <summary>
        /// Set by MainForm_Load from CheckPermission; TuneGUI picks its layout from these two
        /// flags.
        /// </summary>
        public static bool version = false;
        public static bool pro = false;
        /// <summary>
        /// Index into numberToCall.Lines of the recipient being called or messaged; PlaceCall,
        /// SendMessage, DelayBtwCalls_Tick and skype_CallStatus all move it.
        /// </summary>
        static int CallCounter = 0;
        /// <summary>
        /// Read by ImportSkypeContacts after its dialog closes: -1 imports nothing, 0 takes all
        /// friends, and any other value picks a bookmarked chat.
        /// </summary>
        public static int GroupNumber = 0;
        /// <summary>
        /// Filters applied by ImportSkypeContacts: the first keeps only contacts who are not
        /// offline, the second admits phone-number contacts.
        /// </summary>
        public static bool ImportOnline = false;
        public static bool ImportPhoneNumbers = false;
        /// <summary>
        /// CallInProgress marks a run started from the button, TaskInProgress a scheduled one.
        /// timerTask_Tick starts a task only when both are false.
        /// </summary>
        public static bool CallInProgress = false;
        public static bool TaskInProgress = false;
        /// <summary>
        /// Position in TaskList of the task now running; AddToLog, EndRun and the cancel path write
        /// to that entry.
        /// </summary>
        public static int ActiveTaskIndex = 0;
        /// <summary>
        /// Shared log that AddToLog appends to and that the log panel reloads each time it is
        /// shown.
        /// </summary>
        public static string file = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Skype Call and Play\General.log";
        /// <summary>
        /// Settings loaded from the registry by the constructor. The settings checkboxes update
        /// them and write them back.
        /// </summary>
        public static bool SilentModeEnabled = false;
        public static bool AmdEnabled = false;
        public static bool AutoplayEnabled = false;
        /// <summary>
        /// Playback length in milliseconds, estimated from the WAV size; FinishCall uses it as its
        /// interval.
        /// </summary>
        public static int AudioLength = 0;
        /// <summary>
        /// Running lame process, or null. ConvertWithLame sets and clears it on the worker thread,
        /// and MainForm_FormClosing reads it to kill a conversion still in progress.
        /// </summary>
        static Process p = null;

        // Skype
        public static Skype _Skype = null;
        /// <summary>
        /// Call now in progress, or null. PlaceCall sets it and skype_CallStatus clears it when the
        /// call ends, so a non-null value also means the button cancels rather than starts.
        /// </summary>
        public static Call _Call = null;

        // Answering machine detection
        public static List<UInt16> data = new List<UInt16>();

        /// <summary>
        /// The same port is bound by the loopback listener and handed to Skype as the call's output
        /// device, so the two must stay equal.
        /// </summary>
        public static int PortNumber = 8888;
        /// <summary>
        /// Static initializers run in textual order, so this field must stay above every value
        /// derived from it. With 16000 those values are 40000, 48000, 10000, 1792, 160000 and 8000
        /// samples, and 400 per Goertzel block.
        /// </summary>
        public static int SampleRate = 16000; // Count of samples per second in audio file

        /// <summary>
        /// Samples watched after the first voice block before deciding between a person and a
        /// machine (2.5 s).
        /// </summary>
        public static int AnalysisPeriod = (int)(2.5 * SampleRate);
        /// <summary>
        /// If no voice has appeared by this many samples after the answer (3 s), the callee is
        /// taken to be a silent person.
        /// </summary>
        public static int MaxTimeAnalysis = 3 * SampleRate; // max count of samples for analysis
        /// <summary>
        /// Silence needed after valid speech to decide on a person: 10000 samples, which is 25
        /// silent blocks of 400.
        /// </summary>
        public static int MinSilencePeriod = (int)(0.625 * SampleRate);
        /// <summary>
        /// Voice stretches shorter than this (1792 samples) are not counted as speech.
        /// </summary>
        public static int MinimumValidSpeechTime = (int)(0.112 * SampleRate);
        /// <summary>
        /// Once a machine is detected, how long to look for a tone before playing anyway (10 s).
        /// </summary>
        public static int MaxTermToneAnalysis = 10 * SampleRate; // not AMD-related
        /// <summary>
        /// Gap between a detected tone and the start of playback (8000 samples).
        /// </summary>
        public static int MessageDelay = (int)(0.5 * SampleRate);

        /// <summary>
        /// Thresholds on the mean absolute sample value of a block. A block between 70 and 800 is
        /// neither voice nor silence: it ends a speech stretch but does not add to the silence
        /// total.
        /// </summary>
        public static int SilenceBorder = 70;
        public static int VoiceBorder = 800;

        //detecting Human
        public static int SamplesCountForGoertzel = (int)(0.025 * SampleRate);

        /// <summary>
        /// Detection state machine, cleared by ResetDetection before each answered call.
        /// ReadyToPlay stops all further analysis for that call.
        /// </summary>
        public static bool RaisingEdgeDetected = false;
        public static bool VoiceDetected = false;
        public static bool SilenceDetected = false;
        public static bool HumanDetected = false;
        public static bool AnsweringMachineDetected = false;
        public static bool ReadyToPlay = false;
        public static bool ToneDetected = false;

        /// <summary>
        /// Sample positions counted from the first sample received on the socket.
        /// </summary>
        public static int RaisingEdge = 0;
        public static int VoiceDetectedPosition = 0;
        public static int startAnalysisPeriod = 0;
        public static int stopAnalysisPeriod = 0;
        public static int startWaitingForTone = 0;
        public static int startPlayingPosition = 0;

        /// <summary>
        /// Running totals in samples: silence since the last voice block, and the summed length of
        /// valid speech stretches.
        /// </summary>
        public static long SumOfSilencePeriod = 0;
        public static long SumOfValidSpeechTime = 0;

        /// <summary>
        /// Eleven single-frequency detectors, each over one block of SamplesCountForGoertzel
        /// samples. Once a machine has been detected, AnalyseSamples tries them in this order on
        /// each non-silent block.
        /// </summary>
        public static GoertzelDetector detector697 = new GoertzelDetector(697, SampleRate, SamplesCountForGoertzel);
        public static GoertzelDetector detector735 = new GoertzelDetector(735, SampleRate, SamplesCountForGoertzel);
        public static GoertzelDetector detector770 = new GoertzelDetector(770, SampleRate, SamplesCountForGoertzel);
        public static GoertzelDetector detector800 = new GoertzelDetector(800, SampleRate, SamplesCountForGoertzel);
        public static GoertzelDetector detector852 = new GoertzelDetector(852, SampleRate, SamplesCountForGoertzel);
        public static GoertzelDetector detector941 = new GoertzelDetector(941, SampleRate, SamplesCountForGoertzel);
        public static GoertzelDetector detector1000 = new GoertzelDetector(1000, SampleRate, SamplesCountForGoertzel);
        public static GoertzelDetector detector1209 = new GoertzelDetector(1209, SampleRate, SamplesCountForGoertzel);
        public static GoertzelDetector detector1336 = new GoertzelDetector(1336, SampleRate, SamplesCountForGoertzel);
        public static GoertzelDetector detector1477 = new GoertzelDetector(1477, SampleRate, SamplesCountForGoertzel);
        public static GoertzelDetector detector1633 = new GoertzelDetector(1633, SampleRate, SamplesCountForGoertzel);

        /// <summary>
        /// The constructor loads settings from HKLM, writing defaults for missing values. It
        /// finishes before InitializeComponent so the localized resources load in the saved
        /// language.
        /// </summary>
        public MainForm()
        {
            // Read key from registry
            RegistryKey rkey = Registry.LocalMachine.OpenSubKey(Properties.Resources.String_RegistryPath);
            // If the key is absent, nothing is read: code stays null, culture stays empty and all
            // three flags stay false.
            if (rkey != null)
            {
                // Null when no code has been stored; MainForm_Load then skips the licence check.
                code = (string)rkey.GetValue(Properties.Resources.String_CodeRegistry);

                culture = (string)rkey.GetValue(Properties.Resources.String_LanguageRegistryKey);
                if (culture != null)
                {
                    // Must be set before InitializeComponent, because ApplyResources picks
                    // resources by CurrentUICulture.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
                }
                else
                {
                    // First run with no language stored: English is saved and used.
                    Registry.LocalMachine.CreateSubKey(Properties.Resources.String_RegistryPath).SetValue(Properties.Resources.String_LanguageRegistryKey, "en");
                    culture = "en";
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
                }

                // Silent mode and AMD default to "false" and Autoplay to "true". The checkbox
                // handlers later store booleans, which are saved as "True" or "False" text;
                // Convert.ToBoolean parses either spelling regardless of case.
                object objSilentMode = rkey.GetValue(Properties.Resources.String_SilentModeRegistryKey);
                if (objSilentMode == null)
                {
                    Registry.LocalMachine.CreateSubKey(Properties.Resources.String_RegistryPath).SetValue(Properties.Resources.String_SilentModeRegistryKey, "false");
                    SilentModeEnabled = false;
                }
                else
                {
                    SilentModeEnabled = Convert.ToBoolean(objSilentMode);
                }

                object objAMD = rkey.GetValue(Properties.Resources.String_AmdRegistryKey);
                if (objAMD == null)
                {
                    Registry.LocalMachine.CreateSubKey(Properties.Resources.String_RegistryPath).SetValue(Properties.Resources.String_AmdRegistryKey, "false");
                    AmdEnabled = false;
                }
                else
                {
                    AmdEnabled = Convert.ToBoolean(objAMD);
                }

                object objAutoplay = rkey.GetValue(Properties.Resources.String_AutoplayRegistryKey);
                if (objAutoplay == null)
                {
                    Registry.LocalMachine.CreateSubKey(Properties.Resources.String_RegistryPath).SetValue(Properties.Resources.String_AutoplayRegistryKey, "true");
                    AutoplayEnabled = true;
                }
                else
                {
                    AutoplayEnabled = Convert.ToBoolean(objAutoplay);
                }

                rkey.Close();
            }

            // Runs only after the UI culture is set, so controls get their texts in the chosen
            // language.
            InitializeComponent();
        }

        /// <summary>
        /// Converts in two lame passes: first to mono MP3 resampled to 16 kHz, then decoded to WAV
        /// at OutputFile. The sample format this yields is the one AudioLength's divide-by-32
        /// assumes.
        /// </summary>
        public static void BackgroundWork(string InputFile, string OutputFile)
        {
            // GetTempFileName creates an empty placeholder file, and the .mp3 name is built on top
            // of it. For a placeholder X.tmp the intermediate file is X.tmp.mp3.
            string tmp = Path.GetTempFileName() + ".mp3";
            ConvertWithLame(InputFile, tmp, "-m m --resample 16");
            ConvertWithLame(tmp, OutputFile, "--decode");
            
            // Clean up
            File.Delete(tmp);
            // Removing the four characters of ".mp3" gives back the placeholder name, so this
            // deletes the empty file GetTempFileName created.
            File.Delete(tmp.Remove(tmp.Length - 4)); // wav
        }

        /// <summary>
        /// Runs lame.exe from the Lame folder beside the executable and blocks until it exits.
        /// Paths are quoted so names containing spaces reach lame as single arguments.
        /// </summary>
        private static void ConvertWithLame(string InputFile, string OutputFile, string Params)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Lame", "lame.exe");
            startInfo.Arguments = "\"" + InputFile + "\" \"" + OutputFile + "\" " + Params;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // Publishes the process so MainForm_FormClosing can kill it; it is reset to null after
            // the wait.
            p = Process.Start(startInfo);
            p.WaitForExit();
            p = null;
        }

        /// <summary>
        /// Runs on a pool thread and reads the static file names as they stand when the work
        /// begins.
        /// </summary>
        private void bgworker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWork(InputFileName, AudioFileName);
        }

        /// <summary>
        /// Raised on the UI thread. An exception thrown during conversion, for example when
        /// lame.exe cannot be started, arrives in e.Error and closes the form after it is shown.
        /// </summary>
        private void bgworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
                this.Close();
                return;
            }
 
            if (!e.Cancelled)
            {
                Converting.Visible = false;
                OpenFileButton.Visible = true;
 
                // Getting size of output file
                try
                {
                    FileInfo fileinfo = new FileInfo(AudioFileName);
                    // An empty output means lame produced nothing usable.
                    if (fileinfo.Length > 0)
                    {
                        mediaStatus.Text = Properties.Resources.String_OK;
                        mediaStatus.BackColor = Color.LightGreen;
                        // 16000 samples a second at two bytes each is 32000 bytes a second, or 32
                        // bytes per millisecond. A 320000-byte WAV gives 10000 ms.
                        AudioLength = Convert.ToInt32(fileinfo.Length / 32);
                        FinishCall.Interval = AudioLength;
                    }
                    else
                    {
                        mediaStatus.Text = Properties.Resources.String_FileError;
                        mediaStatus.BackColor = Color.White;
                        // With no usable audio, the timer that PlayAudio starts hangs up on its
                        // first tick.
                        FinishCall.Interval = 1;
                    }
                }
                catch
                {
                    mediaStatus.Text = Properties.Resources.String_FileError;
                    mediaStatus.BackColor = Color.White;
                    FinishCall.Interval = 1;
                }
            }
        }

        /// <summary>
        /// Both Skype status events only refresh the status labels and the button through
        /// SkypeStatus.
        /// </summary>
        private void skype_AttachmentStatus(TAttachmentStatus Status)
        {
            SkypeStatus();
        }

        private void skype_ConnectionStatus(TConnectionStatus Status)
        {
            SkypeStatus();
        }

        /// <summary>
        /// Subscribed in MainForm_Load; errors reported through the Skype API are not acted on
        /// here.
        /// </summary>
        private void skype_Error(Command pCommand, int Number, string Description)
        {

        }

        /// <summary>
        /// Runs on an I/O thread when Skype connects to the loopback listener, and starts the first
        /// receive into the StateObject buffer.
        /// </summary>
        public void AcceptCallback(IAsyncResult ar)
        {
            // The listener comes from AsyncState, which MainForm_Load and ReadCallback both set to
            // the listener itself.
            listener = (Socket)ar.AsyncState;
            handler = listener.EndAccept(ar);

            StateObject state = new StateObject();
            state.workSocket = handler;
            handler.BeginReceive(state.buffer, 0, state.buffer.Length, SocketFlags.None, new AsyncCallback(ReadCallback), state);
        }

        /// <summary>
        /// Each completed receive appends samples to data, runs the analysis and re-arms the
        /// receive. A receive of zero bytes, or one that throws, ends this connection.
        /// </summary>
        public void ReadCallback(IAsyncResult ar)
        {
            StateObject state = (StateObject)ar.AsyncState;
            int bytesRead = 0;
            try
            {
                bytesRead = state.workSocket.EndReceive(ar);
            }
            catch
            {
            }

            // The call's sound ended: wait for the next call
            if (bytesRead == 0)
            {
                // The stream ended with the call's sound: drop this connection and accept the one
                // for the next call.
                handler.Close();
                listener.BeginAccept(new AsyncCallback(AcceptCallback), listener);
                return;
            }

            // Index of the first new sample, so AnalyseSamples can start at the block that
            // contains it.
            int from = data.Count;
            // Each pair of bytes becomes one 16-bit sample in machine byte order. An odd last byte
            // of a receive is not added.
            for (int i = 0; i + 1 < bytesRead; i += 2)
            {
                data.Add(BitConverter.ToUInt16(state.buffer, i));
            }
            // Runs on the socket thread; AnalyseSamples reaches UI members only through
            // BeginInvoke.
            AnalyseSamples(from);

            // Reuses the same buffer for the next chunk, which is safe because the samples were
            // already copied into data.
            state.workSocket.BeginReceive(state.buffer, 0, state.buffer.Length, SocketFlags.None, new AsyncCallback(ReadCallback), state);
        }

        /// <summary>
        /// Called from skype_CallStatus just before the call's output is routed to the socket, so
        /// positions count from zero for each call.
        /// </summary>
        public static void ResetDetection()
        {
            data.Clear();
            RaisingEdgeDetected = VoiceDetected = SilenceDetected = HumanDetected = false;
            AnsweringMachineDetected = ReadyToPlay = ToneDetected = false;
            RaisingEdge = VoiceDetectedPosition = startAnalysisPeriod = stopAnalysisPeriod = 0;
            startWaitingForTone = startPlayingPosition = 0;
            SumOfSilencePeriod = SumOfValidSpeechTime = 0;
        }

        // Answering machine detection on the blocks of SamplesCountForGoertzel samples that the
        // samples from 'from' on complete. A block is voice from VoiceBorder on, silence below
        // SilenceBorder (mean absolute amplitude); positions count samples from the answer.
        public void AnalyseSamples(int from)
        {
            // Rounds the start down to a block boundary. With N 400 and from 1000, pos starts at
            // 800, and block 800–1199 is analysed once it is complete. A block is never complete
            // before its last sample arrives, so each one is analysed exactly once.
            int N = SamplesCountForGoertzel;
            for (int pos = from / N * N; (pos + N <= data.Count) && !ReadyToPlay; pos += N)
            {
                int end = pos + N;
                long sum = 0;
                for (int i = pos; i < end; i++)
                {
                    // The cast to short reads the unsigned value as a signed sample, so 65535
                    // counts as -1 with a magnitude of 1.
                    sum += Math.Abs((int)(short)data[i]);
                }
                // Compares the sum against the border times N instead of dividing. With N 400,
                // voice needs a sum of at least 320000 and silence a sum below 28000.
                bool voice = sum >= (long)VoiceBorder * N;
                bool silence = sum < (long)SilenceBorder * N;

                // First phase: wait for the first voice block, which opens the analysis window.
                if (!RaisingEdgeDetected)
                {
                    if (voice)
                    {
                        // The window runs AnalysisPeriod samples from this block. With voice at
                        // 4000, the decision falls at the block ending at or after 44000.
                        RaisingEdgeDetected = VoiceDetected = true;
                        RaisingEdge = VoiceDetectedPosition = startAnalysisPeriod = pos;
                        stopAnalysisPeriod = pos + AnalysisPeriod;
                    }
                    else if (end >= MaxTimeAnalysis)
                    {
                        // Nobody speaks: a person picked up and waits
                        HumanDetected = true;
                    }
                }
                else if (!AnsweringMachineDetected)
                {
                    // Second phase: track speech stretches and silence inside the window. Any
                    // voice block restarts the silence count.
                    if (voice)
                    {
                        SumOfSilencePeriod = 0;
                        if (!VoiceDetected)
                        {
                            VoiceDetected = true;
                            VoiceDetectedPosition = pos;
                        }
                    }
                    else
                    {
                        // A stretch counts only if it spans at least 1792 samples. With 400-sample
                        // blocks that means five voice blocks (2000); four blocks (1600) are
                        // ignored.
                        if (VoiceDetected && (pos - VoiceDetectedPosition >= MinimumValidSpeechTime))
                        {
                            SumOfValidSpeechTime += pos - VoiceDetectedPosition;
                        }
                        VoiceDetected = false;

                        // A short greeting and a pause: a person
                        if (silence)
                        {
                            // Only truly silent blocks add to the total. Blocks between the two
                            // borders neither add nor reset it.
                            SumOfSilencePeriod += N;
                            // A person is decided when some valid speech was followed by at least
                            // 10000 samples of silence.
                            SilenceDetected = HumanDetected = (SumOfValidSpeechTime > 0) && (SumOfSilencePeriod >= MinSilencePeriod);
                        }
                    }

                    // Speech still going at the end of the analysis: a recorded greeting
                    if (!HumanDetected && (end >= stopAnalysisPeriod))
                    {
                        // At the window's end, only a callee with no valid speech and no voice in
                        // progress counts as a person. Speech still going, or speech without the
                        // long pause, means a machine.
                        HumanDetected = !VoiceDetected && (SumOfValidSpeechTime == 0);
                        AnsweringMachineDetected = !HumanDetected;
                        if (AnsweringMachineDetected)
                        {
                            // The tone search is timed from the block where the machine was
                            // decided.
                            startWaitingForTone = end;
                            // BeginInvoke because AddToLog writes to form controls and this runs
                            // on the socket thread.
                            BeginInvoke(new Action<string>(AddToLog), Properties.Resources.String_MachineDetected);
                        }
                    }
                }
                else if (!ToneDetected)
                {
                    // Third phase: look for a tone in each non-silent block. The first detector to
                    // fire schedules playback MessageDelay samples after that block's start.
                    foreach (GoertzelDetector detector in new GoertzelDetector[] { detector697, detector735, detector770, detector800, detector852, detector941, detector1000, detector1209, detector1336, detector1477, detector1633 })
                    {
                        if (!silence && detector.Detect(data, pos))
                        {
                            ToneDetected = true;
                            startPlayingPosition = pos + MessageDelay;
                            BeginInvoke(new Action<string>(AddToLog), Properties.Resources.String_ToneDetected);
                            break;
                        }
                    }

                    // No tone within 160000 samples of startWaitingForTone: play anyway.
                    if (!ToneDetected && (end >= startWaitingForTone + MaxTermToneAnalysis))
                    {
                        BeginInvoke(new Action<string>(AddToLog), Properties.Resources.String_NoTone);
                        // StartPlaying sets ReadyToPlay, which ends this loop and any later
                        // analysis of the call.
                        StartPlaying(end);
                    }
                }
                else if (end >= startPlayingPosition)
                {
                    // Last phase: after the tone, wait until the scheduled position before
                    // playing.
                    StartPlaying(end);
                }

                // Checked after every phase, so a person found in the first phase (three silent
                // seconds) or the second starts playback at once. It is logged only once, because
                // ReadyToPlay stops the loop.
                if (HumanDetected)
                {
                    BeginInvoke(new Action<string>(AddToLog), Properties.Resources.String_HumanDetected);
                    StartPlaying(end);
                }
            }
        }

        /// <summary>
        /// Marks the call as decided and hands playback to the UI thread, where _Call and the
        /// FinishCall timer are used.
        /// </summary>
        private void StartPlaying(int position)
        {
            ReadyToPlay = true;
            startPlayingPosition = position;
            BeginInvoke(new MethodInvoker(PlayAudio));
        }

        /// <summary>
        /// Offers "All" followed by the bookmarked chats in ImportForm. After the dialog, it
        /// returns contact handles filtered by the static GroupNumber, ImportOnline and
        /// ImportPhoneNumbers. It returns null when the dialog does not end with OK, and an empty
        /// list when GroupNumber is -1.
        /// </summary>
        public static List<string> ImportSkypeContacts(Skype _sk)
        {
            List<string> listGroups = new List<string>();
            listGroups.Add(Properties.Resources.String_All);
            foreach (Chat c in _sk.BookmarkedChats)
            {
                listGroups.Add(c.FriendlyName);
            }

            // Shown modally, so the static import options are read only after the user has
            // finished with it.
            Form import = new ImportForm(listGroups);
            import.ShowInTaskbar = false;
            import.ShowDialog();

            if (import.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                List<string> contacts = new List<string>();
                if (GroupNumber == -1)
                {
                    return contacts;
                }

                UserCollection group;
                if (GroupNumber == 0)
                {
                    group = _sk.Friends;
                }
                else
                {
                    // Any other value is used directly as the index into BookmarkedChats. The
                    // dialog list put All at 0, ahead of the chats in their collection order.
                    group = _Skype.BookmarkedChats[GroupNumber].Members;
                }

                foreach (User u in group)
                {
                    // The user's own account is never imported.
                    if (u.Handle != _Skype.CurrentUserHandle)
                    {
                        // Contacts whose handle is a phone number are added only when phone
                        // numbers were requested.
                        if (u.IsSkypeOutContact)
                        {
                            if (ImportPhoneNumbers)
                            {
                                contacts.Add(u.Handle);
                            }
                        }
                        else
                        {
                            if ((u.Handle.IndexOf("xmpp:") >= 0) || (u.Handle.IndexOf("@chat.facebook.com") >= 0))
                            {
                                // Do not import Facebook contacts - we can not work with them
                            }
                            else
                            {
                                // With ImportOnline, only contacts whose status is not offline are
                                // kept.
                                if (!ImportOnline)
                                {
                                    contacts.Add(u.Handle);
                                }
                                else
                                {
                                    if (u.OnlineStatus != TOnlineStatus.olsOffline)
                                    {
                                        contacts.Add(u.Handle);
                                    }
                                }
                            }
                        }
                    }
                }
                return contacts;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Must run on the UI thread, since it writes to Messages. Each entry goes to the screen,
        /// to the running task's log, and to General.log with a timestamp formatted in the saved
        /// culture.
        /// </summary>
        private void AddToLog(string text)
        {
            Messages.Text += text + "\n";

            if (TaskInProgress)
            {
                TaskList[ActiveTaskIndex].AddToLog(text);
            }

            // Write string to log file
            string CommonApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            string dir = CommonApplicationData + "\\Skype Call and Play";

            // Creates the folder if it is missing, since AppendText needs it to exist.
            Directory.CreateDirectory(dir);
            using (StreamWriter outputFile = File.AppendText(file))
            {
                // WriteLine adds its own line break after the "\n", so each entry is followed by a
                // blank line.
                outputFile.WriteLine("[" + DateTime.Now.ToString(new CultureInfo(culture)) + "] " + text + "\n");
            }
        }

        /// <summary>
        /// Starts one call to the next usable line from CallCounter on; nothing happens while a
        /// call is active or when CallCounter has passed the last line. Lines that parse as a
        /// number, with an optional leading '+', are dialled without a status check. Other lines
        /// are treated as user names, and offline users are logged and skipped.
        /// </summary>
        private void PlaceCall()
        {
            if (_Call == null)
            {
                if (numberToCall.Text == String.Empty)
                {
                    AddToLog(Properties.Resources.String_InvalidCallNumber);
                    ChangeControls(true);
                    return;
                }

                // Checking for Skype connection status
                if (_Skype.ConnectionStatus != TConnectionStatus.conOnline)
                {
                    AddToLog(Properties.Resources.String_SkypeNotOnline);
                    ChangeControls(true);
                    return;
                }

                // CallCounter at or past the line count means the run was cancelled or finished,
                // so nothing is dialled.
                if (CallCounter < numberToCall.Lines.Length)
                {
                    try
                    {
                        Int64 result;
                        string number = String.Empty;

                        // Looking for first non-blank line
                        for (int i = CallCounter; i < numberToCall.Lines.Length; i++)
                        {
                            if (numberToCall.Lines[i] != String.Empty)
                            {
                                number = numberToCall.Lines[i];
                                // The line is non-empty here, so number[0] exists. "+4412" and
                                // "4412" are both taken as numbers.
                                if ((Int64.TryParse(number, out result)) || ((number[0] == '+') && (Int64.TryParse(number.Substring(1), out result))))
                                {
                                    CallCounter = i;
                                    break;
                                }

                                // Example: with lines "user1", "" and "+123", where user1 is
                                // offline, user1 is logged and skipped, the blank line is passed
                                // over, and the number on the third line is dialled with
                                // CallCounter 2.
                                if (_Skype.get_User(number).OnlineStatus == TOnlineStatus.olsOffline)
                                {
                                    AddToLog(String.Format(Properties.Resources.String_UserOffline, number));
                                    number = String.Empty;
                                    continue;
                                }

                                CallCounter = i;
                                break;
                            }
                        }

                        // If there are no valid numbers remaining, finish the task
                        if (number != String.Empty)
                        {
                            // The call's progress comes back through skype_CallStatus, which moves
                            // to the next line when the call ends.
                            _Call = _Skype.PlaceCall(number, "", "", "");
                        }
                        else
                        {
                            _Call = null;
                            // Every remaining line was blank or an offline user, so the run ends
                            // here.
                            EndRun();
                        }
                    }
                    catch (Exception e)
                    {
                        // Any failure, for example when the Skype API rejects a handle, is logged
                        // and the controls are re-enabled.
                        AddToLog(Properties.Resources.String_CallError + " " + e.Message);
                        _Call = null;
                        ChangeControls(true);
                    }
                }
            }
        }

        /// <summary>
        /// Sends a raw API command, and only when the Skype client is attached; otherwise it does
        /// nothing.
        /// </summary>
        public static void SetSilentMode(Skype _s, bool enabled)
        {
            if ((_s != null) && (_s.AttachmentStatus == TAttachmentStatus.apiAttachSuccess))
            {
                // "SET SILENT_MODE ON"
                Command command = new Command();

                if (enabled)
                {
                    command.Command = "SET SILENT_MODE ON";
                }
                else
                {
                    command.Command = "SET SILENT_MODE OFF";
                }
                _s.SendCommand(command);
            }
        }

        /// <summary>
        /// Sends one message to the line at CallCounter, or to the first non-blank line after it,
        /// moving CallCounter to that line. DelayBtwCalls_Tick advances to the next line and calls
        /// this again.
        /// </summary>
        private void SendMessage()
        {
            if (numberToCall.Text == String.Empty)
            {
                AddToLog(Properties.Resources.String_InvalidCallNumber);
                ChangeControls(true);
                return;
            }

            // Checking for Skype connection status
            if (_Skype.ConnectionStatus != TConnectionStatus.conOnline)
            {
                AddToLog(Properties.Resources.String_SkypeNotOnline);
                ChangeControls(true);
                return;
            }

            if (CallCounter < numberToCall.Lines.Length)
            {
                try
                {
                    string number = String.Empty;

                    // Looking for first non-blank line
                    int i;
                    for (i = CallCounter; i < numberToCall.Lines.Length; i++)
                    {
                        if (numberToCall.Lines[i] != String.Empty)
                        {
                            number = numberToCall.Lines[i];
                            CallCounter = i;
                            break;
                        }
                    }

                    // If there are no valid numbers remaining, finish the task
                    if (number != String.Empty)
                    {
                        Int64 result;
                        // Numeric lines, with an optional leading '+', go out as SMS through
                        // Skype; anything else is sent as a chat message to that user name.
                        if ((Int64.TryParse(number, out result)) || ((number[0] == '+') && (Int64.TryParse(number.Substring(1), out result))))
                        {
                            ISmsMessage Sms = _Skype.CreateSms(TSmsMessageType.smsMessageTypeOutgoing, number);
                            Sms.Body = Message.Text;
                            Sms.Send();
                        }
                        else
                        {
                            _Skype.SendMessage(number, Message.Text);                            
                        }
                        
                        AddToLog(Properties.Resources.String_MessageSent + " " + number);
                    }
                    else
                    {
                        // No non-blank line remained, so the inputs are given back.
                        ChangeControls(true);
                    }

                    // Hide Skype window
                    Command command = new Command();
                    // Hides the Skype window after every attempt, whether or not a message was
                    // sent.
                    command.Command = "SET WINDOWSTATE HIDDEN";
                    _Skype.SendCommand(command);
                }
                catch (Exception e)
                {
                    AddToLog(Properties.Resources.String_ErrorSendingMessage + " " + e.Message);
                    ChangeControls(true);
                }
            }
        }

        /// <summary>
        /// Enables or disables the run inputs. OpenFileButton and Message follow only while their
        /// checkbox is ticked, so an unticked option stays disabled. The main button is never
        /// disabled here; it switches to a cancel label and works as cancel while a run is busy.
        /// </summary>
        private void ChangeControls(bool Enabled)
        {
            numberToCall.Enabled = Enabled;
            OpenTextNumber.Enabled = Enabled;
            ImportNumbers.Enabled = Enabled;
            checkBoxAudioFile.Enabled = Enabled;
            checkBoxMessage.Enabled = Enabled;

            if (checkBoxAudioFile.Checked)
                OpenFileButton.Enabled = Enabled;

            if (checkBoxMessage.Checked)
                Message.Enabled = Enabled;
            
            if (Enabled)
            {
                CallAndPlayButton.Text = Properties.Resources.String_CallAndPlay;
            }
            else
            {
                if (TaskInProgress)
                {
                    CallAndPlayButton.Text = Properties.Resources.String_CancelTask;
                }
                else
                {
                    CallAndPlayButton.Text = Properties.Resources.String_Cancel;
                }
            }
        }

        /// <summary>
        /// Saves the language and switches the thread's UI culture. Controls already built keep
        /// their texts; only resource strings looked up afterwards use the new language.
        /// </summary>
        private void ChangeUiLanguage(string _culture)
        {
            RegistryKey rkey = Registry.LocalMachine.CreateSubKey(Properties.Resources.String_RegistryPath); //try to create key if it is not exist
            rkey.SetValue(Properties.Resources.String_LanguageRegistryKey, _culture);
            rkey.Close();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(_culture);
            MessageBox.Show(Properties.Resources.String_LanguageChanged);
        }

        /// <summary>
        /// Mirrors the Skype attachment and connection state in the two status labels. The call
        /// button works only while attached.
        /// </summary>
        private void SkypeStatus()
        {
            // checking attachment status
            if (_Skype.AttachmentStatus == TAttachmentStatus.apiAttachSuccess)
            {
                CallAndPlayButton.Enabled = true;
                attachStatus.Text = Properties.Resources.String_OK;
                attachStatus.BackColor = Color.LightGreen;
                conStatus.BackColor = Color.White;

                // cheking connection status
                switch (_Skype.ConnectionStatus)
                {
                    case TConnectionStatus.conOnline:
                        conStatus.Text = Properties.Resources.String_OK;
                        conStatus.BackColor = Color.LightGreen;
                        break;

                    case TConnectionStatus.conOffline:
                        conStatus.Text = Properties.Resources.String_Offline;
                        break;

                    case TConnectionStatus.conUnknown:
                        conStatus.Text = Properties.Resources.String_Unknown;
                        break;

                    case TConnectionStatus.conConnecting:
                        conStatus.Text = Properties.Resources.String_Connecting;
                        break;

                    case TConnectionStatus.conPausing:
                        conStatus.Text = Properties.Resources.String_Pausing;
                        break;
                }
            }
            else
            {
                CallAndPlayButton.Enabled = false;
                attachStatus.BackColor = Color.White;
                switch (_Skype.AttachmentStatus)
                {
                    case TAttachmentStatus.apiAttachPendingAuthorization:
                        attachStatus.Text = Properties.Resources.String_PendingAuthorization;
                        break;

                    case TAttachmentStatus.apiAttachRefused:
                        attachStatus.Text = Properties.Resources.String_SkypeAuthorizationRefused;
                        break;

                    case TAttachmentStatus.apiAttachUnknown:
                        attachStatus.Text = Properties.Resources.String_Unknown;
                        // An unknown attachment state is logged as Skype not being started.
                        AddToLog(Properties.Resources.String_SkypeNotStarted);
                        break;
                }
            }
        }

        /// <summary>
        /// Lays out the form for one of three editions, using pixel positions. Pro shows every
        /// option. The standard edition (version only) keeps the number list and its import
        /// buttons. The basic edition has a single-line number field. Runs from MainForm_Shown,
        /// after MainForm_Load has set pro and version.
        /// </summary>
        private void TuneGUI()
        {
            if (pro)
            {
                linkUpgrade.Visible = false;

                OpenTextNumber.Visible = true;
                ImportNumbers.Visible = true;
                checkBoxAudioFile.Visible = true;
                checkBoxMessage.Visible = true;
                checkBoxSilentMode.Visible = true;
                checkBoxAMD.Visible = true;
                checkBoxAutoplay.Visible = true;
                Message.Visible = true;

                label6.Visible = false;

                // Pro makes the number list a 100-pixel multiline box at y 245 and the form 646
                // pixels tall.
                numberToCall.SetBounds(numberToCall.Location.X, 245, numberToCall.Size.Width, 100);
                numberToCall.Multiline = true;
                buttonEnterCode.SetBounds(buttonEnterCode.Location.X, 134, buttonEnterCode.Size.Width, buttonEnterCode.Size.Height);

                this.SetBounds(this.Location.X, this.Location.Y, this.Size.Width, 646);
            }
            else
            {
                OpenTextNumber.Visible = false;
                ImportNumbers.Visible = false;
                checkBoxAudioFile.Visible = false;
                checkBoxMessage.Visible = false;
                checkBoxSilentMode.Visible = false;
                checkBoxAMD.Visible = false;
                Message.Visible = false;

                // set default values
                AmdEnabled = false;
                SilentModeEnabled = false;

                label6.Visible = true;
                buttonEnterCode.SetBounds(buttonEnterCode.Location.X, 70, buttonEnterCode.Size.Width, buttonEnterCode.Size.Height);

                if (version)
                {
                    OpenTextNumber.Visible = true;
                    ImportNumbers.Visible = true;
                    // The hidden Message box frees its height plus 21 pixels, and the controls
                    // below move up by that much. For a Message 60 pixels tall, numberToCall moves
                    // to 164 and the form becomes 565 pixels tall.
                    ImportNumbers.SetBounds(ImportNumbers.Location.X, 243-Message.Size.Height-21, ImportNumbers.Size.Width, ImportNumbers.Size.Height);
                    OpenTextNumber.SetBounds(OpenTextNumber.Location.X, 274 - Message.Size.Height - 21, OpenTextNumber.Size.Width, OpenTextNumber.Size.Height);
                    label5.SetBounds(label5.Location.X, 245 - Message.Size.Height - 21, label5.Size.Width, label5.Size.Height);
                    numberToCall.SetBounds(numberToCall.Location.X, 245 - Message.Size.Height - 21, numberToCall.Size.Width, 100);
                    numberToCall.Multiline = true;
                    this.SetBounds(this.Location.X, this.Location.Y, this.Size.Width, 646 - Message.Size.Height - 21);
                }
                else
                {
                    label5.SetBounds(label5.Location.X, 245 - Message.Size.Height - 21, label5.Size.Width, label5.Size.Height);
                    // Basic edition: a single 20-pixel number line and a shorter form.
                    numberToCall.SetBounds(numberToCall.Location.X, 245 - Message.Size.Height - 21, numberToCall.Size.Width, 20);
                    this.SetBounds(this.Location.X, this.Location.Y, this.Size.Width, 566 - Message.Size.Height - 21);
                }
            }
        }

        /// <summary>
        /// Returns the MD5 of the input as 32 lowercase hex digits. Encoding.Default is the
        /// system's ANSI code page, so for non-ASCII input the hashed bytes depend on the machine's
        /// settings.
        /// </summary>
        string getMd5Hash(string input)
        {
            // Create a new instance of the MD5 object.
            MD5 md5Hash = MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hash.ComputeHash(System.Text.Encoding.Default.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" writes each byte as two lowercase hex digits, padding with a leading zero.
                sBuilder.Append(data[i].ToString("x2"));
            }

            // Return the hexadecimal string.
            return sBuilder.ToString();
        }

        // Verify a hash against a string.
        bool verifyMd5Hash(string input, string hash)
        {
            // Hash the input.
            string hashOfInput = getMd5Hash(input);

            // Create a StringComparer an compare the hashes.
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;

            // Case is ignored, so a reply in uppercase hex still matches.
            if (comparer.Compare(hashOfInput, hash) == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // 0 - error
        // 1 - pro
        // 2 - standard
        int CheckPermission(string input)
        {
            // gettings UUID
            List<string> UUID = new List<string>();
            // Reads the machine UUID through WMI; any failure leaves the list empty, and the
            // method then returns 0.
            try
            {
                ManagementObjectSearcher mosProcessor = new ManagementObjectSearcher("root\\CIMV2", "SELECT UUID FROM Win32_ComputerSystemProduct");

                foreach (ManagementObject moProcessor in mosProcessor.Get())
                {
                    UUID.Add(moProcessor["UUID"].ToString());
                }
            }
            catch
            {
            }

            // Queries three editions in turn with the code and the first UUID. An edition is
            // granted when the server's reply equals the MD5 of the code followed by that UUID.
            // The results are 3, 2 or 1 for the first edition that matches, and 0 when none does;
            // MainForm_Load treats 3 like 1.
            if (UUID.Count > 0)
            {
                // checking disposable-master edition
                WebRequest request = WebRequest.Create(String.Format(Properties.Resources.String_VerificationRequest, input, "14", UUID[0]));
                // Network errors are not caught here; they propagate to MainForm_Load, which
                // leaves pro and version false.
                WebResponse response = request.GetResponse();
                Stream stream = response.GetResponseStream();
                StreamReader reader = new StreamReader(stream);

                if (verifyMd5Hash(input + UUID[0], reader.ReadToEnd()))
                {
                    return 3;
                }
                else
                {
                    request = WebRequest.Create(String.Format(Properties.Resources.String_VerificationRequest, input, "13", UUID[0]));
                    response = request.GetResponse();
                    stream = response.GetResponseStream();
                    reader = new StreamReader(stream);

                    if (verifyMd5Hash(input + UUID[0], reader.ReadToEnd()))
                    {
                        return 2;
                    }
                    else
                    {
                        request = WebRequest.Create(String.Format(Properties.Resources.String_VerificationRequest, input, "12", UUID[0]));
                        response = request.GetResponse();
                        stream = response.GetResponseStream();
                        reader = new StreamReader(stream);

                        if (verifyMd5Hash(input + UUID[0], reader.ReadToEnd()))
                        {
                            return 1;
                        }
                    }

                }
            }

            return 0;
        }

        /// <summary>
        /// Asks once if any task is still active; answering No keeps the form open. Answering Yes
        /// deletes the audio file of every task whose Audio flag is set. The form then turns off
        /// silent mode, ends the call and removes temp files.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // if tasks are still in progress, ask for confirmation to close
            for (int i = 0; i < TaskList.Count; i++)
            {
                if (TaskList[i].State == 0)
                {
                    if (MessageBox.Show(Properties.Resources.String_BeforeClosingQuestion, String.Empty, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        // Delete audio files related to canceled tasks
                        for (int j = 0; j < TaskList.Count; j++)
                        {
                            if (TaskList[j].Audio)
                            {
                                File.Delete(TaskList[j].AudioFile);
                            }
                        }
                    }

                    // One confirmation covers all active tasks.
                    break;
                }
            }

            if (!e.Cancel)
            {
                // Disable silent mode, in which Skype functions
                SetSilentMode(_Skype, false);

                // To prevent "System.InvalidCastException" after closing
                if (_Call != null)
                {
                    _Call.Finish();
                }
                // Dropping the reference after Finish lets the close go ahead without further use
                // of the COM object from this form.
                _Skype = null;

                // Cleaning up at exit
                if (AudioFileName != String.Empty)
                {
                    // Also deletes the empty GetTempFileName placeholder, whose name is the WAV
                    // name without its last four characters.
                    File.Delete(AudioFileName);
                    File.Delete(AudioFileName.Remove(AudioFileName.Length - 4)); // wav
                }

                if (MicFileName != String.Empty)
                {
                    File.Delete(MicFileName);
                }

                // Meanwhile the conversion may end and its thread clear p
                Process converting = p;
                if (converting != null)
                {
                    try
                    {
                        // Kill throws InvalidOperationException when the process has already
                        // exited between the null check and this call.
                        converting.Kill();
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// With a call active the button cancels the run; otherwise it starts calling or messaging
        /// from the first line. Audio takes precedence: messages are sent only when the audio
        /// option is off.
        /// </summary>
        private void CallAndPlayButton_Click(object sender, EventArgs e)
        {
            // Setting CallCounter to the line count leaves PlaceCall nothing to dial. Clearing
            // both flags keeps skype_CallStatus from moving on when the finished status arrives.
            if (_Call != null)
            {
                // Cancel call
                CallCounter = numberToCall.Lines.Length;
                ChangeControls(true);
                _Call.Finish();

                if (TaskInProgress)
                {
                    TaskList[ActiveTaskIndex].State = 1;
                }

                CallInProgress = false;
                TaskInProgress = false;
            }
            else
            {
                // Place a call
                CallCounter = 0;
                // Starts the on-screen log fresh for each run.
                Messages.Text = String.Empty;

                if (checkBoxAudioFile.Checked)
                {
                    // Silent mode is applied to Skype for calls only.
                    SetSilentMode(_Skype, SilentModeEnabled);
                    ChangeControls(false);
                    PlaceCall();
                }

                if ((!checkBoxAudioFile.Checked) && (checkBoxMessage.Checked))
                {
                    ChangeControls(false);
                    SendMessage();
                    // The first message goes out now; DelayBtwCalls then sends the next one after
                    // its 2-second interval.
                    DelayBtwCalls.Enabled = true;
                }

                CallInProgress = true;
            }
        }

        private void OpenFileButton_Click(object sender, EventArgs e)
        {
            OpenMedia.ShowDialog();
        }

        /// <summary>
        /// Takes the chosen media file, removes the previously converted WAV and its placeholder,
        /// and starts converting into a new temp WAV. OpenFileButton stays hidden until
        /// bgworker_RunWorkerCompleted shows it again, so only one conversion runs at a time.
        /// </summary>
        private void OpenMedia_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OpenFileButton.Visible = false;
            InputFileName = OpenMedia.FileName;
            textBoxFileName.Text = InputFileName;

            // Cleaning up at media converting
            if (AudioFileName != String.Empty)
            {
                File.Delete(AudioFileName);
                File.Delete(AudioFileName.Remove(AudioFileName.Length - 4)); // wav
            }

            // getting temp dir
            AudioFileName = Path.GetTempFileName() + ".wav";

            mediaStatus.Text = Properties.Resources.String_Loading;
            mediaStatus.BackColor = Color.White;
            Converting.Visible = true;

            if (bgworker == null)
            {
                bgworker = new BackgroundWorker();
                bgworker.DoWork += new DoWorkEventHandler(bgworker_DoWork);
                bgworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgworker_RunWorkerCompleted);
            }
            bgworker.RunWorkerAsync();
        }

        /// <summary>
        /// One-shot timer started by PlayAudio with AudioLength as its interval, so it hangs up
        /// once the audio has played.
        /// </summary>
        private void FinishCall_Tick(object sender, EventArgs e)
        {
            // Finishing call
            if (_Call != null)
            {
                _Call.Finish();
            }
            
            FinishCall.Enabled = false;
        }

        private void OpenTextNumber_Click(object sender, EventArgs e)
        {
            OpenText.ShowDialog();
        }

        /// <summary>
        /// Loads the number list from a file, as RTF when the name ends in "rtf". The test is
        /// case-sensitive: "list.rtf" loads as rich text, while "LIST.RTF" loads as plain text.
        /// </summary>
        private void OpenText_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Determine format of selected file
            RichTextBoxStreamType ft = RichTextBoxStreamType.PlainText;

            if (OpenText.FileName.Substring(OpenText.FileName.Length - 3, 3) == "rtf")
            {
                ft = RichTextBoxStreamType.RichText;
            }

            numberToCall.LoadFile(OpenText.FileName, ft);
        }

        /// <summary>
        /// Fires once, 2 seconds after the call is answered. Setting an empty capture file stops
        /// the recording, and a recording of 46 bytes or less is taken to mean the microphone gave
        /// no sound, so the call is ended.
        /// </summary>
        private void CheckMic_Tick(object sender, EventArgs e)
        {
            if (_Call != null)
            {
                _Call.set_CaptureMicDevice(TCallIoDeviceType.callIoDeviceTypeFile, String.Empty);
                FileInfo fileinfo = new FileInfo(MicFileName);
                
                if (fileinfo.Length <= 46)
                {
                    _Call.Finish();
                    AddToLog(Properties.Resources.String_MicUnplugged);
                }
            }

            CheckMic.Enabled = false;
        }

        /// <summary>
        /// One-shot gap between recipients. For calls, skype_CallStatus has already advanced
        /// CallCounter, so PlaceCall dials the next line. For messages, this handler advances the
        /// counter itself and re-arms the timer.
        /// </summary>
        private void DelayBtwCalls_Tick(object sender, EventArgs e)
        {
            DelayBtwCalls.Enabled = false;

            if (checkBoxAudioFile.Checked)
            {
                PlaceCall();
            }
            
            if ((!checkBoxAudioFile.Checked) && (checkBoxMessage.Checked))
            {
                CallCounter++;

                if (CallCounter > numberToCall.Lines.Length-1)
                {
                    EndRun();
                    return;
                }

                SendMessage();

                DelayBtwCalls.Enabled = true;
            }
        }

        // Opens a web address in the browser: through xdg-open under Mono on Linux
        public static void OpenLink(string url)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", url);
            }
            else
            {
                Process.Start(url);
            }
        }

        private void linkUpgrade_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenLink(Properties.Resources.String_BuyUpgradeLink);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenLink(Properties.Resources.String_BuyLink);
        }

        /// <summary>
        /// Accepts the code only when it equals the resource value, then shows the work panel and
        /// stores the code in the registry. pro and version are not changed here; MainForm_Load
        /// checks the stored code on the next start.
        /// </summary>
        private void buttonSubmit_Click(object sender, EventArgs e)
        {
            if (textBoxCode.Text == Properties.Resources.String_UpgradeCode)
            {
                panelMain.Visible = false;
                // Call And Play form
                WorkPanel.Visible = true;
                // Write key to registry
                RegistryKey rkey = Registry.LocalMachine.CreateSubKey(Properties.Resources.String_RegistryPath); //try to create key if it is not exist
                rkey.SetValue(Properties.Resources.String_CodeRegistry, textBoxCode.Text);
                rkey.Close();
            }
            else
            {
                MessageBox.Show(Properties.Resources.String_WrongCode);
            }
        }

        /// <summary>
        /// Ticking Message while Audio is ticked asks for confirmation. Answering No unticks it,
        /// which re-enters this handler with Checked false and only disables the text. During a
        /// task no prompt appears, because timerTask_Tick sets both boxes from the task.
        /// </summary>
        private void checkBoxMessage_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxMessage.Checked)
            {
                Message.Enabled = true;
            }
            else
            {
                Message.Enabled = false;
            }

            if (checkBoxAudioFile.Checked && checkBoxMessage.Checked && !TaskInProgress)
            {
                if (MessageBox.Show(Properties.Resources.String_ConfirmAudioAndMessage, string.Empty, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    checkBoxMessage.Checked = false;
                }
            }
        }

        /// <summary>
        /// Mirrors checkBoxMessage_CheckedChanged for the audio option and its file button.
        /// </summary>
        private void checkBoxAudioFile_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAudioFile.Checked)
            {
                OpenFileButton.Enabled = true;
            }
            else
            {
                OpenFileButton.Enabled = false;
            }

            if (checkBoxAudioFile.Checked && checkBoxMessage.Checked && !TaskInProgress)
            {
                if (MessageBox.Show(Properties.Resources.String_ConfirmAudioAndMessage, string.Empty, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                {
                    checkBoxAudioFile.Checked = false;
                }
            }
        }

        /// <summary>
        /// Appends imported handles one per line. If the last line has text, a line break goes
        /// first, so "a" plus b and c gives "a\nb\nc\n".
        /// </summary>
        private void ImportNumbers_Click(object sender, EventArgs e)
        {
            if (_Skype.AttachmentStatus != TAttachmentStatus.apiAttachSuccess)
            {
                AddToLog(Properties.Resources.String_PendingAuthorization);
                return;
            }

            List<string> contacts = ImportSkypeContacts(_Skype);
            if (contacts != null)
            {
                if ((numberToCall.Text != String.Empty) && (numberToCall.Lines[numberToCall.Lines.Length - 1] != String.Empty))
                {
                    numberToCall.Text += "\n";
                }

                foreach (string username in contacts)
                {
                    numberToCall.Text += username + "\n";
                }
            }
        }

        /// <summary>
        /// A minimized window leaves the taskbar and is reached again through the tray icon.
        /// </summary>
        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                ShowInTaskbar = false;
                TrayIcon.Visible = true;
            }
        }

        /// <summary>
        /// Restores only a minimized window, and hides the tray icon again.
        /// </summary>
        private void TrayIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
                ShowInTaskbar = true;
                TrayIcon.Visible = false;
            }
        }

        /// <summary>
        /// Every 60 seconds while idle, starts the first active task whose time has passed. Its
        /// settings are copied into the work controls and the normal call or message path is
        /// reused.
        /// </summary>
        private void timerTask_Tick(object sender, EventArgs e)
        {
            if ((!TaskInProgress) && (!CallInProgress))
            {
                for (int i = 0; i < TaskList.Count; i++)
                {
                    if ((TaskList[i].State == 0) && (TaskList[i].CallDateTime < DateTime.Now))
                    {
                        // Set before the checkboxes change, so their CheckedChanged handlers skip
                        // the audio-and-message confirmation.
                        TaskInProgress = true;
                        ChangeControls(false);

                        AudioFileName = TaskList[i].AudioFile;
                        checkBoxAudioFile.Checked = TaskList[i].Audio;
                        Message.Text = TaskList[i].MessageText;
                        checkBoxMessage.Checked = TaskList[i].Message;
                        numberToCall.Lines = TaskList[i].Numbers.ToArray();
                        ActiveTaskIndex = i;
                        CallCounter = 0;
                        Messages.Text = String.Empty;

                        if (checkBoxAudioFile.Checked)
                        {
                            FileInfo fileinfo = new FileInfo(AudioFileName);
                            // Same size-to-milliseconds rule as after a conversion: 32 bytes per
                            // millisecond.
                            AudioLength = Convert.ToInt32(fileinfo.Length / 32);
                            FinishCall.Interval = AudioLength;
                            PlaceCall();
                        }

                        if ((!checkBoxAudioFile.Checked) && (checkBoxMessage.Checked))
                        {
                            SendMessage();
                            DelayBtwCalls.Enabled = true;
                        }

                        break; //exit from 'for' cycle
                    }
                }
            }
        }

        /// <summary>
        /// Only the pro edition opens the task list; other editions get the upgrade dialog.
        /// </summary>
        private void buttonTasks_Click(object sender, EventArgs e)
        {
            if (pro)
            {
                panelTasks.Visible = true;
                WorkPanel.Visible = false;
                panelLog.Visible = false;
                panelSettings.Visible = false;
            }
            else
            {
                UpgradePopupForm upgradeForm = new UpgradePopupForm();
                upgradeForm.ShowDialog();
            }
        }

        /// <summary>
        /// Rebuilds every grid row from TaskList each time the panel is shown. Column order is
        /// date, numbers, state, audio flag, audio file, message flag, message text and log. When
        /// TaskList is empty the grid is left as it was.
        /// </summary>
        private void panelTasks_VisibleChanged(object sender, EventArgs e)
        {
            if (panelTasks.Visible)
            {
                if (TaskList.Count > 0)
                {
                    dataGridViewTasks.RowCount = TaskList.Count;

                    for (int i = 0; i < TaskList.Count; i++)
                    {
                        CultureInfo _culture = new CultureInfo(culture);
                        dataGridViewTasks[0, i].Value = TaskList[i].CallDateTime.ToString(_culture);
                        string numbers = String.Empty;

                        foreach (string number in TaskList[i].Numbers)
                        {
                            // Numbers are joined with "; " after each one, so two numbers show as
                            // "n1; n2; ".
                            numbers += number + "; ";
                        }
                        dataGridViewTasks[1, i].Value = numbers;

                        switch (TaskList[i].State)
                        {
                            case 0:
                                dataGridViewTasks[2, i].Value = Properties.Resources.String_Active;
                                break;

                            case 1:
                                dataGridViewTasks[2, i].Value = Properties.Resources.String_Canceled;
                                break;

                            case 2:
                                dataGridViewTasks[2, i].Value = Properties.Resources.String_Completed;
                                break;
                        }

                        dataGridViewTasks[3, i].Value = TaskList[i].Audio;
                        dataGridViewTasks[4, i].Value = TaskList[i].AudioFile;
                        dataGridViewTasks[5, i].Value = TaskList[i].Message;
                        dataGridViewTasks[6, i].Value = TaskList[i].MessageText;
                        dataGridViewTasks[7, i].Value = TaskList[i].Log;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the task details for the selected row from grid columns 3 to 7, and keeps the main
        /// form disabled until that window closes. Casts that fail, for example on cells that hold
        /// no values, are ignored and nothing opens.
        /// </summary>
        private void dataGridViewTasks_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                Form task = new SavedTaskForm
                    (
                    (bool)(dataGridViewTasks[3, dataGridViewTasks.CurrentCell.RowIndex].Value),
                    (string)(dataGridViewTasks[4, dataGridViewTasks.CurrentCell.RowIndex].Value),
                    (bool)(dataGridViewTasks[5, dataGridViewTasks.CurrentCell.RowIndex].Value),
                    (string)(dataGridViewTasks[6, dataGridViewTasks.CurrentCell.RowIndex].Value),
                    (string)(dataGridViewTasks[7, dataGridViewTasks.CurrentCell.RowIndex].Value)
                    );

                task.ShowInTaskbar = false;
                this.Enabled = false;
                task.FormClosed += new FormClosedEventHandler(task_FormClosed);
                task.Show();
            }
            catch
            {
                
            }
        }

        private void task_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Enabled = true;
        }

        /// <summary>
        /// Opens the scheduler without blocking; the main form stays disabled until
        /// schedule_form_FormClosed runs.
        /// </summary>
        private void buttonNewTask_Click(object sender, EventArgs e)
        {
            Form task = new ScheduleForm();
            task.ShowInTaskbar = false;
            this.Enabled = false;
            WorkPanel.Visible = false;
            task.FormClosed += new FormClosedEventHandler(schedule_form_FormClosed);
            task.Show();
        }

        /// <summary>
        /// Re-enables the form and toggles the panel so VisibleChanged fires and the grid picks up
        /// any new task.
        /// </summary>
        private void schedule_form_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Enabled = true;
            panelTasks.Visible = false;
            panelTasks.Visible = true; // if there are no change, the event will not fire
        }

        private void buttonHome_Click(object sender, EventArgs e)
        {
            WorkPanel.Visible = true;
            panelTasks.Visible = false;
            panelLog.Visible = false;
            panelSettings.Visible = false;
        }

        /// <summary>
        /// Reloads the log file each time the panel is shown; a file that cannot be read leaves the
        /// box unchanged.
        /// </summary>
        private void panelLog_VisibleChanged(object sender, EventArgs e)
        {
            if (panelLog.Visible)
            {
                try
                {
                    richTextBoxLog.Text = File.ReadAllText(file, System.Text.Encoding.UTF8);
                }
                catch
                {
                }
            }
        }

        private void buttonLog_Click(object sender, EventArgs e)
        {
            panelLog.Visible = true;
            WorkPanel.Visible = false;
            panelTasks.Visible = false;
            panelSettings.Visible = false;
        }

        /// <summary>
        /// Rebinds the language list on each show and selects the saved culture, falling back to
        /// the first entry.
        /// </summary>
        private void panelSettings_VisibleChanged(object sender, EventArgs e)
        {
            if (panelSettings.Visible)
            {
                List<Language> languages = new List<Language>();
                languages.Add(new Language("English", "en"));
                languages.Add(new Language("Philippines", "fil-PH"));
                languages.Add(new Language("Russian", "ru"));
                comboBoxLanguage.DataSource = languages;
                comboBoxLanguage.DisplayMember = "LongName";
                comboBoxLanguage.ValueMember = "ShortName";

                int index = 0;
                for (int i = 0; i < languages.Count; i++)
                    if (languages[i].ShortName == culture)
                    {
                        index = i;
                        break;
                    }
                comboBoxLanguage.SelectedIndex = index;
            }
        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            panelSettings.Visible = true;
            WorkPanel.Visible = false;
            panelLog.Visible = false;
            panelTasks.Visible = false;
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user's choice, so setting SelectedIndex in
        /// panelSettings_VisibleChanged does not save the language again.
        /// </summary>
        private void comboBoxLanguage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChangeUiLanguage(comboBoxLanguage.SelectedValue.ToString());
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            OpenLink(Properties.Resources.String_SupportLink);
        }

        /// <summary>
        /// SaveFile with only a path writes the log box as rich text.
        /// </summary>
        private void saveFileDialogLog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            richTextBoxLog.SaveFile(saveFileDialogLog.FileName);
        }

        private void buttonSaveLog_Click(object sender, EventArgs e)
        {
            saveFileDialogLog.ShowDialog();
        }

        /// <summary>
        /// Clears the box and deletes the log file after confirmation; a failed delete is ignored.
        /// </summary>
        private void buttonClearLog_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Properties.Resources.String_ClearLog, string.Empty, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    richTextBoxLog.Clear();
                    File.Delete(file);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// SetValue stores the boolean as "True" or "False" text, which the constructor reads back
        /// with Convert.ToBoolean.
        /// </summary>
        private void checkBoxSilentMode_CheckedChanged(object sender, EventArgs e)
        {
            SilentModeEnabled = checkBoxSilentMode.Checked;

            RegistryKey rkey = Registry.LocalMachine.CreateSubKey(Properties.Resources.String_RegistryPath); //try to create key if it is not exist
            rkey.SetValue(Properties.Resources.String_SilentModeRegistryKey, SilentModeEnabled);
            rkey.Close();
        }

        /// <summary>
        /// AMD requires autoplay, so turning it on ticks Autoplay. That raises
        /// checkBoxAutoplay_CheckedChanged, which saves the autoplay value. The two handlers do not
        /// loop, because setting Checked to its current value raises no event.
        /// </summary>
        private void checkBoxAMD_CheckedChanged(object sender, EventArgs e)
        {
            AmdEnabled = checkBoxAMD.Checked;

            if (AmdEnabled)
            {
                AutoplayEnabled = true;
                checkBoxAutoplay.Checked = AutoplayEnabled;
            }

            RegistryKey rkey = Registry.LocalMachine.CreateSubKey(Properties.Resources.String_RegistryPath); //try to create key if it is not exist
            rkey.SetValue(Properties.Resources.String_AmdRegistryKey, AmdEnabled);
            rkey.Close();
        }

        /// <summary>
        /// Runs after MainForm_Load, so the edition flags are known when the layout is chosen.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            TuneGUI();
        }

        /// <summary>
        /// Opens the code-entry panel in its upgrade form, with a back button and an upgrade link.
        /// </summary>
        private void buttonEnterCode_Click(object sender, EventArgs e)
        {
            panelSettings.Visible = false;
            panelConnecting.Visible = false;
            panelMain.Visible = true;

            label4.Visible = false;
            buttonBack.Visible = true;

            label8.Visible = true;
            label9.Visible = true;
            linkLabel2.Visible = true;
        }

        private void linkLabel2_Click(object sender, EventArgs e)
        {
            OpenLink(Properties.Resources.String_BuyUpgradeLink);
        }

        /// <summary>
        /// Leaves code entry and returns to the settings panel.
        /// </summary>
        private void buttonBack_Click(object sender, EventArgs e)
        {
            panelConnecting.Visible = false;
            panelMain.Visible = false;
            panelSettings.Visible = true;
        }

        /// <summary>
        /// Applies the loaded settings to the checkboxes and checks the stored code online. It then
        /// attaches to Skype and starts the loopback listener. Setting checkBoxAMD raises its
        /// handler, which can tick Autoplay and write both values back.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            checkBoxAudioFile.Checked = true;
            checkBoxSilentMode.Checked = SilentModeEnabled;
            checkBoxAutoplay.Checked = AutoplayEnabled;
            checkBoxAMD.Checked = AmdEnabled;
            buttonPlayNow.Visible = !AutoplayEnabled;

            // Licence check of the stored code
            if (code != null)
            {
                // Any failure of the online check leaves pro and version false, which selects the
                // basic layout.
                try
                {
                    switch (CheckPermission(code))
                    {
                        case 1:
                        case 3:
                            pro = true;
                            version = true;
                            break;

                        case 2:
                            version = true;
                            break;
                    }
                }
                catch
                {
                }
            }

            // Handlers are attached before Attach so that no status change is missed. Attach is
            // not waited on here, so the status arrives later through AttachmentStatus;
            // SkypeStatus shows the state at this moment.
            _Skype = new Skype();
            ((_ISkypeEvents_Event)_Skype).AttachmentStatus += new _ISkypeEvents_AttachmentStatusEventHandler(skype_AttachmentStatus);
            ((_ISkypeEvents_Event)_Skype).ConnectionStatus += new _ISkypeEvents_ConnectionStatusEventHandler(skype_ConnectionStatus);
            ((_ISkypeEvents_Event)_Skype).Error += new _ISkypeEvents_ErrorEventHandler(skype_Error);
            ((_ISkypeEvents_Event)_Skype).CallStatus += new _ISkypeEvents_CallStatusEventHandler(skype_CallStatus);
            _Skype.Attach(8, false);
            SkypeStatus();

            // The callee's sound comes here for answering machine detection
            listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // Bound to loopback only, with a backlog of one. Skype connects here when a call's
            // output is routed to PortNumber.
            listener.Bind(new IPEndPoint(IPAddress.Loopback, PortNumber));
            listener.Listen(1);
            listener.BeginAccept(new AsyncCallback(AcceptCallback), listener);
        }

        /// <summary>
        /// Handles status changes for the current call only; events for any other call are ignored.
        /// </summary>
        private void skype_CallStatus(Call pCall, TCallStatus Status)
        {
            if (pCall != _Call)
            {
                return;
            }

            switch (Status)
            {
                case TCallStatus.clsInProgress:
                    AddToLog(String.Format(Properties.Resources.String_CallAnswered, pCall.PartnerHandle));

                    // Check that the microphone gives sound
                    MicFileName = Path.Combine(Path.GetTempPath(), "CallAndPlayMic.wav");
                    // Records the microphone to a file for 2 seconds, after which CheckMic_Tick
                    // checks it.
                    _Call.set_CaptureMicDevice(TCallIoDeviceType.callIoDeviceTypeFile, MicFileName);
                    CheckMic.Enabled = true;

                    if (AmdEnabled)
                    {
                        ResetDetection();
                        // With AMD on, the callee's sound is streamed to the listener, and
                        // AnalyseSamples decides when PlayAudio runs.
                        _Call.set_OutputDevice(TCallIoDeviceType.callIoDeviceTypePort, PortNumber.ToString());
                    }
                    else if (AutoplayEnabled)
                    {
                        // Without autoplay nothing plays until the Play now button is pressed.
                        PlayAudio();
                    }
                    break;

                case TCallStatus.clsFinished:
                case TCallStatus.clsMissed:
                case TCallStatus.clsBusy:
                case TCallStatus.clsFailed:
                case TCallStatus.clsRefused:
                case TCallStatus.clsCancelled:
                    AddToLog(String.Format(Properties.Resources.String_CallEnded, pCall.PartnerHandle, Status));
                    // Both timers are stopped so that a late tick cannot act on the next call.
                    FinishCall.Enabled = false;
                    CheckMic.Enabled = false;
                    _Call = null;

                    // Next number, or the end of the run
                    if (CallInProgress || TaskInProgress)
                    {
                        if (CallCounter < numberToCall.Lines.Length - 1)
                        {
                            CallCounter++;
                            DelayBtwCalls.Enabled = true;
                        }
                        else
                        {
                            EndRun();
                        }
                    }
                    break;
            }
        }

        // Plays the audio file into the answered call; FinishCall hangs up when it is over
        private void PlayAudio()
        {
            // Plays only into a call that is in progress. Setting the input device to the WAV
            // sends it to the callee, and FinishCall hangs up after AudioLength milliseconds.
            if ((_Call != null) && (_Call.Status == TCallStatus.clsInProgress))
            {
                _Call.set_InputDevice(TCallIoDeviceType.callIoDeviceTypeFile, AudioFileName);
                FinishCall.Enabled = true;
            }
        }

        private void buttonPlayNow_Click(object sender, EventArgs e)
        {
            PlayAudio();
        }

        // Ends a run of calls or messages; a running task is completed
        private void EndRun()
        {
            // A task that ran to its end is marked completed (State 2).
            if (TaskInProgress)
            {
                TaskList[ActiveTaskIndex].State = 2;
            }

            CallInProgress = false;
            TaskInProgress = false;
            ChangeControls(true);
        }

        /// <summary>
        /// The Play now button is shown only while autoplay is off. Turning autoplay off also
        /// clears AMD, which raises checkBoxAMD_CheckedChanged to save that change.
        /// </summary>
        private void checkBoxAutoplay_CheckedChanged(object sender, EventArgs e)
        {
            AutoplayEnabled = checkBoxAutoplay.Checked;

            if (!AutoplayEnabled)
            {
                // amd enabled only in autoplay mode
                AmdEnabled = false;
                checkBoxAMD.Checked = AmdEnabled;
            }
            buttonPlayNow.Visible = !AutoplayEnabled;

            RegistryKey rkey = Registry.LocalMachine.CreateSubKey(Properties.Resources.String_RegistryPath); //try to create key if it is not exist
            rkey.SetValue(Properties.Resources.String_AutoplayRegistryKey, AutoplayEnabled);
            rkey.Close();
        }
    }
}
