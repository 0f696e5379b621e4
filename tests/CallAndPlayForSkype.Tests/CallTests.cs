using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using CallAndPlayForSkype.Properties;
using Xunit;

namespace CallAndPlayForSkype.Tests
{
    public class CallTests
    {
        // Starts the full edition on the world with an audio file of 0.3 s and autoplay as given
        static Ui Start(string world, bool autoplay)
        {
            Ui ui = new Ui();
            ui.Start(world, true);
            ui.Get<CheckBox>("checkBoxAutoplay").Checked = autoplay;
            Ui.Set(typeof(MainForm), "AudioFileName", Wav.Write(Path.Combine(ui.Dir, "audio.wav"), Wav.Voice(0.3)));
            // The conversion test below shows that this interval is normally set from the loaded
            // file's size; shortening it keeps each test call brief.
            ui.Get<Timer>("FinishCall").Interval = 300;
            return ui;
        }

        static void Call(Ui ui, string numbers)
        {
            ui.Get<RichTextBox>("numberToCall").Text = numbers;
            ui.Click("CallAndPlayButton");
        }

        static bool RunEnded(Ui ui)
        {
            // A run counts as ended only when the flag is off, no call object remains and the
            // button shows its starting text again.
            return !MainForm.CallInProgress && MainForm._Call == null && ui.Get<Button>("CallAndPlayButton").Text == Resources.String_CallAndPlay;
        }

        [Fact]
        public void CallsEachLinePlaysHangsUpAndGivesTheControlsBack()
        {
            using (Ui ui = Start("user bob online\nanswer +15550001\nanswer bob\n", true))
            {
                Call(ui, "+15550001\nbob");
                // While a run is going, the same button turns into Cancel.
                Assert.Equal(Resources.String_Cancel, ui.Get<Button>("CallAndPlayButton").Text);
                Assert.True(Ui.Pump(() => ui.Printed("skype: finish bob") && RunEnded(ui)));
                string output = ui.Out.ToString();
                // Each expected line is searched from where the previous one was found, so the
                // loop checks their order as well as their presence.
                int at = 0;
                foreach (string line in new[] { "call +15550001", "play " + Path.Combine(ui.Dir, "audio.wav"), "finish +15550001", "call bob", "play ", "finish bob" })
                {
                    at = output.IndexOf("skype: " + line, at);
                    Assert.True(at >= 0, line);
                }
                // Controls locked during the run are given back, as the enabled number box shows.
                Assert.True(ui.Get<RichTextBox>("numberToCall").Enabled);
            }
        }

        [Fact]
        public void CancelDuringACallEndsTheRun()
        {
            using (Ui ui = Start("user bob online\nanswer bob\n", false))
            {
                // bob is listed twice, so a second call would follow if Cancel ended only the
                // current call instead of the whole run.
                Call(ui, "bob\nbob");
                Assert.True(Ui.Pump(() => ui.Printed("skype: status bob clsInProgress")));
                ui.Click("CallAndPlayButton");
                Assert.True(Ui.Pump(() => RunEnded(ui)));
                // This extra wait gives a second call the chance to start before the count, which
                // must find exactly one call to bob.
                Ui.Pump(() => false, 2500);
                Assert.Single(ui.Out.ToString().Split('\n'), l => l.StartsWith("skype: call bob"));
            }
        }

        [Fact]
        public void OfflineNamesAreSkippedAndBlankLinesEndTheRun()
        {
            using (Ui ui = Start("user bob online\nanswer bob\n", true))
            {
                // dave is not listed in the world, so he is reported offline and skipped with a
                // message. The empty lines after bob must not stop the run from ending normally.
                Call(ui, "dave\nbob\n\n");
                Assert.True(Ui.Pump(() => ui.Printed("skype: finish bob") && RunEnded(ui)));
                Assert.Contains(String.Format(Resources.String_UserOffline, "dave"), ui.Get<RichTextBox>("Messages").Text);
                Assert.False(ui.Printed("skype: call dave"));
            }
        }

        [Fact]
        public void SilentMicrophoneEndsTheCall()
        {
            // With the microphone off, the call must end without playing and log
            // String_MicUnplugged.
            using (Ui ui = Start("mic off\nuser bob online\nanswer bob\n", false))
            {
                Call(ui, "bob");
                Assert.True(Ui.Pump(() => RunEnded(ui)));
                Assert.Contains(Resources.String_MicUnplugged, ui.Get<RichTextBox>("Messages").Text);
                Assert.False(ui.Printed("skype: play"));
            }
        }

        [Fact]
        public void PlayNowPlaysWhenAutoplayIsOff()
        {
            using (Ui ui = Start("user bob online\nanswer bob\n", false))
            {
                // With autoplay off, the Play now button is shown, and nothing plays until it is
                // clicked.
                Assert.True(ui.Get<Button>("buttonPlayNow").Visible);
                Call(ui, "bob");
                Assert.True(Ui.Pump(() => ui.Printed("skype: status bob clsInProgress")));
                Assert.False(ui.Printed("skype: play"));
                ui.Click("buttonPlayNow");
                // This check comes straight after the click without waiting, so the play must
                // happen within the click handler itself.
                Assert.True(ui.Printed("skype: play"));
                Assert.True(Ui.Pump(() => RunEnded(ui)));
            }
        }

        [Fact]
        public void ConvertsAudioTo16kHzMonoOrShowsAFileError()
        {
            using (Ui ui = new Ui())
            {
                ui.Start("");
                // The program runs Lame/lame.exe beside its exe: under the test host, the host's
                string lame = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Lame");
                Directory.CreateDirectory(lame);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lame", "lame.exe"), Path.Combine(lame, "lame.exe"), true);
                OpenFileDialog dialog = ui.Get<OpenFileDialog>("OpenMedia");
                Label status = ui.Get<Label>("mediaStatus");

                // The input is a 1 s, 440 Hz tone at 22050 Hz, so the program has to resample it.
                dialog.FileName = Wav.Write(Path.Combine(ui.Dir, "in.wav"), Wav.Tone(1, 440, 22050), 22050);
                // The handler is called directly with a null sender, as the dialog would call it
                // after a choice.
                Ui.Call(ui.Form, "OpenMedia_FileOk", null, new CancelEventArgs());
                Assert.True(Ui.Pump(() => status.Text != Resources.String_Loading));
                Assert.Equal(Resources.String_OK, status.Text);
                string wav = (string)Ui.Get(typeof(MainForm), "AudioFileName");
                byte[] header = File.ReadAllBytes(wav);
                // In a WAV header, the 2-byte field at offset 22 is the channel count and the
                // 4-byte field at offset 24 is the sample rate, so these read mono and 16000.
                Assert.Equal(1, BitConverter.ToInt16(header, 22));
                Assert.Equal(16000, BitConverter.ToInt32(header, 24));
                // The interval is the file size divided by 32. For 1 s of 16 kHz mono at two bytes
                // a sample, that is about 32000 / 32 = 1000 ms, inside the 900–1200 range checked
                // next.
                Assert.Equal(header.Length / 32, ui.Get<Timer>("FinishCall").Interval);
                Assert.InRange(ui.Get<Timer>("FinishCall").Interval, 900, 1200);

                // A text file named .mp3 must make the conversion fail and show String_FileError
                // instead of OK.
                File.WriteAllText(Path.Combine(ui.Dir, "bad.mp3"), "not audio");
                dialog.FileName = Path.Combine(ui.Dir, "bad.mp3");
                Ui.Call(ui.Form, "OpenMedia_FileOk", null, new CancelEventArgs());
                Assert.True(Ui.Pump(() => status.Text != Resources.String_Loading));
                Assert.Equal(Resources.String_FileError, status.Text);
            }
        }
    }
}
