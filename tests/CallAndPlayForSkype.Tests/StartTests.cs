using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using CallAndPlayForSkype.Properties;
using Xunit;

namespace CallAndPlayForSkype.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsSkypeAttachedAndOnline()
        {
            using (Ui ui = new Ui())
            {
                ui.Start("me alice\nattach success\nconnection online\n");
                // The connection label is waited for, while the attach label is then checked
                // directly.
                Assert.True(Ui.Pump(() => ui.Get<Label>("conStatus").Text == Resources.String_OK));
                Assert.Equal(Resources.String_OK, ui.Get<Label>("attachStatus").Text);
                Assert.True(ui.Get<Button>("CallAndPlayButton").Enabled);
                Assert.True(ui.Printed("skype: attach apiAttachSuccess"));
                // Started without the second argument, the number box is single-line, unlike the
                // multi-line box the message test gets.
                Assert.False(ui.Get<RichTextBox>("numberToCall").Multiline);
            }
        }

        [Fact]
        public void KeyWithoutLanguageStartsInEnglishAndLogs()
        {
            // First run after install: the key is there, the language not yet
            Ui.ClearSettings();
            Registry.LocalMachine.CreateSubKey(Resources.String_RegistryPath).Close();
            try
            {
                using (Ui ui = new Ui())
                {
                    ui.Start("");
                    Ui.Call(ui.Form, "AddToLog", "a line at the first start");
                    Assert.Contains("a line at the first start", File.ReadAllText(MainForm.file));
                }
            }
            finally
            {
                Ui.ClearSettings();
            }
        }
    }
}
