using System.Windows.Forms;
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
                Assert.True(Ui.Pump(() => ui.Get<Label>("conStatus").Text == Resources.String_OK));
                Assert.Equal(Resources.String_OK, ui.Get<Label>("attachStatus").Text);
                Assert.True(ui.Get<Button>("CallAndPlayButton").Enabled);
                Assert.True(ui.Printed("skype: attach apiAttachSuccess"));
                Assert.False(ui.Get<RichTextBox>("numberToCall").Multiline);
            }
        }
    }
}
