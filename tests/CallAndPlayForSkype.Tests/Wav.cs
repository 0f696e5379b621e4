// Makes the 16-bit mono wav files and samples that the tests play, convert and analyse.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CallAndPlayForSkype.Tests
{
    public static class Wav
    {
        public static IEnumerable<short> Voice(double seconds, int rate = 16000)
        {
            // Seed 1 gives the same noise on every call; values run from -4000 to 3999 because the
            // upper bound of Next is exclusive.
            Random random = new Random(1);
            // The sample count is seconds times rate, truncated: 0.5 s at 16000 gives 8000
            // samples.
            return Enumerable.Range(0, (int)(seconds * rate)).Select(i => (short)random.Next(-4000, 4000));
        }

        public static IEnumerable<short> Silence(double seconds, int rate = 16000)
        {
            return Enumerable.Repeat((short)0, (int)(seconds * rate));
        }

        public static IEnumerable<short> Tone(double seconds, double frequency, int rate = 16000)
        {
            // Amplitude 8000 fits well inside the short range; 1000 Hz at 16000 gives 16 samples
            // per cycle.
            return Enumerable.Range(0, (int)(seconds * rate)).Select(i => (short)(8000 * Math.Sin(2 * Math.PI * frequency * i / rate)));
        }

        public static string Write(string path, IEnumerable<short> samples, int rate = 16000)
        {
            short[] s = samples.ToArray();
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                // Writing a char array puts the raw ASCII bytes in the file, whereas Write(string)
                // would add a length prefix.
                w.Write("RIFF".ToCharArray());
                // The RIFF size counts the 36 header bytes after this field plus 2 bytes per
                // sample: 8000 samples give 16036.
                w.Write(36 + s.Length * 2);
                w.Write("WAVEfmt ".ToCharArray());
                w.Write(16);
                // Format 1 (PCM), 1 channel, then the rate, a byte rate of rate*2, block align 2
                // and 16 bits per sample.
                w.Write((short)1);
                w.Write((short)1);
                w.Write(rate);
                w.Write(rate * 2);
                w.Write((short)2);
                w.Write((short)16);
                w.Write("data".ToCharArray());
                w.Write(s.Length * 2);
                foreach (short x in s)
                {
                    w.Write(x);
                }
            }
            return path;
        }
    }
}
