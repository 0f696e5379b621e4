using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CallAndPlayForSkype.Properties;
using Xunit;

namespace CallAndPlayForSkype.Tests
{
    public class AmdTests
    {
        // Hands the samples to the detection as ReadCallback does, after a reset as at an answer
        static void Analyse(Ui ui, IEnumerable<short> samples)
        {
            // Analysis begins at the first appended sample, while samples from earlier Analyse
            // calls in the same test stay in the buffer.
            int from = MainForm.data.Count;
            // The cast keeps the bit pattern of each signed sample, so -1 becomes 65535.
            MainForm.data.AddRange(samples.Select(x => (ushort)x));
            ui.Form.AnalyseSamples(from);
            Ui.Pump(() => false, 100);
        }

        static Ui Start()
        {
            Ui ui = new Ui();
            ui.Start("");
            // Detection state is static, so it is cleared here. Without this, flags and samples
            // from an earlier test would carry into the next one.
            MainForm.ResetDetection();
            return ui;
        }

        [Fact]
        public void DetectorFiresOnItsFrequencyOnly()
        {
            // Tests the detector alone: a 25 ms tone at 1000 Hz must fire, while a 300 Hz tone and
            // silence of the same length must not.
            GoertzelDetector detector = new GoertzelDetector(1000, 16000, 400);
            Assert.True(detector.Detect(Wav.Tone(0.025, 1000).Select(x => (ushort)x).ToList(), 0));
            Assert.False(detector.Detect(Wav.Tone(0.025, 300).Select(x => (ushort)x).ToList(), 0));
            Assert.False(detector.Detect(Wav.Silence(0.025).Select(x => (ushort)x).ToList(), 0));
        }

        [Fact]
        public void ShortGreetingAndAPauseIsAPerson()
        {
            using (Ui ui = Start())
            {
                Analyse(ui, Wav.Voice(0.4).Concat(Wav.Silence(1)));
                Assert.True(MainForm.HumanDetected && MainForm.SilenceDetected && MainForm.ReadyToPlay);
                Assert.False(MainForm.AnsweringMachineDetected);
                // 0.4 s of voice is 6400 samples. Playback must start once MinSilencePeriod of the
                // following silence has passed, with up to 400 samples of slack.
                Assert.InRange(MainForm.startPlayingPosition, 6400 + MainForm.MinSilencePeriod, 6400 + MainForm.MinSilencePeriod + 400);
                Assert.Contains(Resources.String_HumanDetected, ui.Get<RichTextBox>("Messages").Text);
            }
        }

        [Fact]
        public void LongGreetingIsAMachinePlayedHalfASecondAfterTheBeep()
        {
            using (Ui ui = Start())
            {
                Analyse(ui, Wav.Voice(3).Concat(Wav.Tone(0.3, 1000)));
                Assert.True(MainForm.AnsweringMachineDetected && MainForm.ToneDetected);
                Assert.False(MainForm.ReadyToPlay);
                // The beep starts after 3 s of voice, at sample 48000, and playback is set
                // MessageDelay later. It is not ready yet, because the buffer has not reached that
                // position.
                Assert.Equal(48000 + MainForm.MessageDelay, MainForm.startPlayingPosition);
                // A further 0.5 s of silence carries the buffer past the start position.
                // ReadyToPlay turns true while the position stays unchanged.
                Analyse(ui, Wav.Silence(0.5));
                Assert.True(MainForm.ReadyToPlay);
                Assert.Equal(48000 + MainForm.MessageDelay, MainForm.startPlayingPosition);
                string log = ui.Get<RichTextBox>("Messages").Text;
                Assert.Contains(Resources.String_MachineDetected, log);
                Assert.Contains(Resources.String_ToneDetected, log);
            }
        }

        [Fact]
        public void MachineWithoutBeepPlaysAtTheToneLimit()
        {
            using (Ui ui = Start())
            {
                Analyse(ui, Wav.Voice(3).Concat(Wav.Silence(10)));
                Assert.True(MainForm.AnsweringMachineDetected && MainForm.ReadyToPlay);
                Assert.False(MainForm.ToneDetected);
                // With no beep, the start is the end of AnalysisPeriod plus MaxTermToneAnalysis,
                // and the 10 s of silence must reach it.
                Assert.Equal(MainForm.AnalysisPeriod + MainForm.MaxTermToneAnalysis, MainForm.startPlayingPosition);
                Assert.Contains(Resources.String_NoTone, ui.Get<RichTextBox>("Messages").Text);
            }
        }

        [Fact]
        public void SilenceIsAPersonAtMaxTimeAnalysis()
        {
            using (Ui ui = Start())
            {
                // 2.9 s of silence is not yet enough to decide. The next 0.2 s crosses
                // MaxTimeAnalysis, where silence counts as a person and playback starts exactly at
                // that limit.
                Analyse(ui, Wav.Silence(2.9));
                Assert.False(MainForm.ReadyToPlay);
                Analyse(ui, Wav.Silence(0.2));
                Assert.True(MainForm.HumanDetected && MainForm.ReadyToPlay);
                Assert.Equal(MainForm.MaxTimeAnalysis, MainForm.startPlayingPosition);
            }
        }

        [Fact]
        public void CallToAnAnsweringMachinePlaysAfterTheBeep()
        {
            using (Ui ui = new Ui())
            {
                Wav.Write(Path.Combine(ui.Dir, "greeting.wav"), Wav.Voice(3).Concat(Wav.Tone(0.4, 1000)));
                // Bob answers with the greeting file, so the samples reaching the detection come
                // from the call itself rather than from Analyse.
                ui.Start("user bob online\nanswer bob greeting.wav\n", true);
                // Checking AMD switches autoplay on, which the next assertion relies on.
                ui.Get<CheckBox>("checkBoxAMD").Checked = true;
                Assert.True(ui.Get<CheckBox>("checkBoxAutoplay").Checked);
                Ui.Set(typeof(MainForm), "AudioFileName", Wav.Write(Path.Combine(ui.Dir, "audio.wav"), Wav.Voice(0.3)));
                ui.Get<RichTextBox>("numberToCall").Text = "bob";
                ui.Click("CallAndPlayButton");
                Assert.True(Ui.Pump(() => ui.Printed("skype: play"), 20000));
                Assert.True(ui.Printed("skype: stream bob to port " + MainForm.PortNumber));
                Assert.True(MainForm.ToneDetected);
                Assert.Contains(Resources.String_ToneDetected, ui.Get<RichTextBox>("Messages").Text);
                // When play begins, the buffer must hold at least the beep start plus MessageDelay
                // and at most 80000 samples (5 s), which bounds how late playback may start.
                Assert.InRange(MainForm.data.Count, 48000 + MainForm.MessageDelay, 80000);
                Assert.True(Ui.Pump(() => !MainForm.CallInProgress));
            }
        }
    }
}
