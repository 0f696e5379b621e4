/*
 * Goertzel filter for one frequency over blocks of N samples: says whether that frequency holds
 * most of the block's energy, as a tone does.
 */
using System;
using System.Collections.Generic;

namespace CallAndPlayForSkype
{
    public class GoertzelDetector
    {
        private double coefficient;
        private int N;

        public GoertzelDetector(double frequency, int sampleRate, int N)
        {
            this.coefficient = 2 * Math.Cos(2 * Math.PI * frequency / sampleRate);
            this.N = N;
        }

        // Checks the N samples from start (16-bit signed, as stored in MainForm.data)
        public bool Detect(List<UInt16> samples, int start)
        {
            double s1 = 0, s2 = 0, energy = 0;
            for (int i = start; i < start + N; i++)
            {
                double x = (short)samples[i];
                double s0 = x + coefficient * s1 - s2;
                s2 = s1;
                s1 = s0;
                energy += x * x;
            }

            double power = s1 * s1 + s2 * s2 - coefficient * s1 * s2;
            return (energy > 0) && (2 * power / (N * energy) >= 0.5);
        }
    }
}
