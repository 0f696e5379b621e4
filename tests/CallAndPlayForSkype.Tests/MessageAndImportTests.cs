/*
 * Covers sending text instead of audio, and filling the number list from Skype contacts or from
 * files. The shared World makes alice the signed-in user. It lists online friend bob, offline
 * carol, a SkypeOut number and an xmpp: contact, plus a chat Team holding carol and the number.
 * The import expectations below depend on each of these entries. Import answers the ImportForm
 * with the given choices, then returns what ImportSkypeContacts gives.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using CallAndPlayForSkype.Properties;
using Xunit;

namespace CallAndPlayForSkype.Tests
{
    public class MessageAndImportTests
    {
        const string World = "me alice\nuser bob online friend\nuser carol offline friend\nuser +15550001 online friend skypeout\n"
            + "user xmpp:zed online friend\nuser alice online friend\nchat Team carol +15550001\n";

        [Fact]
        public void SendsAnSmsToANumberAndAChatMessageToASkypeName()
        {
            using (Ui ui = new Ui())
            {
                ui.Start(World, true);
                ui.Get<CheckBox>("checkBoxAudioFile").Checked = false;
                ui.Get<CheckBox>("checkBoxMessage").Checked = true;
                ui.Get<RichTextBox>("Message").Text = "hi";
                Assert.True(ui.Get<RichTextBox>("numberToCall").Multiline);
                ui.Get<RichTextBox>("numberToCall").Text = "+15550001\nbob";
                ui.Click("CallAndPlayButton");
                Assert.True(Ui.Pump(() => !MainForm.CallInProgress));
                // A phone number gets an SMS and a Skype name gets a chat message, so the two
                // lines of one run take different routes.
                Assert.True(ui.Printed("skype: sms +15550001: hi"));
                Assert.True(ui.Printed("skype: chat bob: hi"));
                Assert.Contains(Resources.String_MessageSent + " bob", ui.Get<RichTextBox>("Messages").Text);
                Assert.Equal(Resources.String_CallAndPlay, ui.Get<Button>("CallAndPlayButton").Text);
            }
        }

        // Imports through ImportForm, answered with the group, "online only" and "phone numbers"
        static List<string> Import(int group, bool online, bool numbers, bool ok = true)
        {
            // The answer is prepared before the call that shows the dialog.
            Choose(group, online, numbers, ok);
            return MainForm.ImportSkypeContacts(MainForm._Skype);
        }

        static void Choose(int group, bool online, bool numbers, bool ok)
        {
            Ui.Answer(form =>
            {
                if (!(form is ImportForm))
                {
                    return false;
                }
                ((ComboBox)Ui.Get(form, "comboBoxGroups")).SelectedIndex = group;
                ((CheckBox)Ui.Get(form, "checkBoxOnline")).Checked = online;
                ((CheckBox)Ui.Get(form, "checkBoxNumbers")).Checked = numbers;
                ((Button)Ui.Get(form, ok ? "button1" : "buttonCancel")).PerformClick();
                return true;
            });
        }

        [Fact]
        public void ImportsFriendsOrAChatsMembersAsChosen()
        {
            using (Ui ui = new Ui())
            {
                ui.Start(World, true);
                // Group 0 holds friends. alice is left out as the signed-in user, the SkypeOut
                // number appears only when phone numbers are asked for, offline carol is dropped
                // by "online only", and xmpp:zed appears in none of these results.
                Assert.Equal(new[] { "bob", "carol" }, Import(0, false, false));
                Assert.Equal(new[] { "bob", "+15550001" }, Import(0, true, true));
                // Group 1 is the Team chat, giving its members carol and the number. With "online
                // only" and no numbers, nothing is left.
                Assert.Equal(new[] { "carol", "+15550001" }, Import(1, false, true));
                Assert.Empty(Import(1, true, false));
                // Cancelling gives null rather than an empty list.
                Assert.Null(Import(0, false, false, false));

                ui.Get<RichTextBox>("numberToCall").Text = "dave";
                Choose(0, false, false, true);
                Assert.True(ui.Get<Button>("ImportNumbers").Visible);
                ui.Click("ImportNumbers");
                // Imported names are appended after the existing dave, and the text ends with an
                // empty line.
                Assert.Equal(new[] { "dave", "bob", "carol", "" }, ui.Get<RichTextBox>("numberToCall").Lines);
            }
        }

        [Fact]
        public void LoadsNumbersFromTextAndRtfFiles()
        {
            using (Ui ui = new Ui())
            {
                ui.Start(World, true);
                OpenFileDialog dialog = ui.Get<OpenFileDialog>("OpenText");
                foreach (string file in new[] { "numbers.txt", "numbers.rtf" })
                {
                    dialog.FileName = Path.Combine(ui.Dir, file);
                    // The RTF file must give the same lines as the plain text, so \par becomes a
                    // line break and the control words are dropped.
                    File.WriteAllText(dialog.FileName, file.EndsWith("rtf") ? "{\\rtf1\\ansi +15550001\\par bob}" : "+15550001\nbob");
                    Ui.Call(ui.Form, "OpenText_FileOk", null, new CancelEventArgs());
                    Assert.Equal(new[] { "+15550001", "bob" }, ui.Get<RichTextBox>("numberToCall").Lines);
                }
            }
        }
    }
}
