/*
 * Checks settings that outlive a form: the language, the log file, and the AMD and autoplay
 * choices. It also covers the code screen and the upgrade link. Tests that store settings clear
 * them before starting and again in a finally block, so a failed assertion cannot leak stored
 * choices into later tests. The thread culture is reset for the same reason. A stored setting is
 * proven by starting a new form after the first is disposed and reading what it starts with.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using CallAndPlayForSkype.Properties;
using Xunit;

namespace CallAndPlayForSkype.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ChosenLanguageAppliesAtTheNextStart()
        {
            Ui.ClearSettings();
            try
            {
                using (Ui ui = new Ui())
                {
                    ui.Start("");
                    ui.Click("buttonSettings");
                    ComboBox languages = ui.Get<ComboBox>("comboBoxLanguage");
                    languages.SelectedValue = "ru";
                    Func<string> shown = Ui.AnswerMessageBox(DialogResult.OK);
                    // The handler is called directly, as committing a choice in the combo box
                    // would call it.
                    Ui.Call(ui.Form, "comboBoxLanguage_SelectionChangeCommitted", languages, EventArgs.Empty);
                    // The change is only announced here, because the language takes effect at the
                    // next start.
                    Assert.Equal(Resources.String_LanguageChanged, shown());
                }
                // The culture is reset so that the Russian text below can only come from the
                // stored choice, not from this thread.
                Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
                using (Ui ui = new Ui())
                {
                    ui.Start("");
                    Assert.Equal("ru", MainForm.culture);
                    Assert.Equal("Позвонить и проиграть", Resources.String_CallAndPlay);
                    Assert.Equal("Главная", ui.Get<Button>("buttonHome").Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
                Ui.ClearSettings();
            }
        }

        [Fact]
        public void LogIsWrittenShownSavedAndCleared()
        {
            using (Ui ui = new Ui())
            {
                ui.Start("");
                Ui.Call(ui.Form, "AddToLog", "a line for the log");
                // AddToLog writes to the log file at once, before the log screen is opened.
                Assert.Contains("a line for the log", File.ReadAllText(MainForm.file));
                ui.Click("buttonLog");
                RichTextBox log = ui.Get<RichTextBox>("richTextBoxLog");
                Assert.Contains("a line for the log", log.Text);

                ui.Get<SaveFileDialog>("saveFileDialogLog").FileName = Path.Combine(ui.Dir, "log.rtf");
                Ui.Call(ui.Form, "saveFileDialogLog_FileOk", null, new CancelEventArgs());
                Assert.Contains("a line for the log", File.ReadAllText(Path.Combine(ui.Dir, "log.rtf")));

                // Clearing asks first. Answering Yes empties the shown log and deletes the file.
                Func<string> shown = Ui.AnswerMessageBox(DialogResult.Yes);
                ui.Click("buttonClearLog");
                Assert.Equal(Resources.String_ClearLog, shown());
                Assert.Equal("", log.Text);
                Assert.False(File.Exists(MainForm.file));
            }
        }

        [Fact]
        public void WrongCodeIsRefusedAndTheCodeScreenStays()
        {
            using (Ui ui = new Ui())
            {
                ui.Start("");
                ui.Click("buttonSettings");
                ui.Click("buttonEnterCode");
                // The code screen is shown inside panelMain, with label8 among its parts.
                Assert.True(ui.Get<Panel>("panelMain").Visible && ui.Get<Label>("label8").Visible);
                ui.Get<TextBox>("textBoxCode").Text = "1234-5678";
                Func<string> shown = Ui.AnswerMessageBox(DialogResult.OK);
                ui.Click("buttonSubmit");
                Assert.Equal(Resources.String_WrongCode, shown());
                Assert.True(ui.Get<Panel>("panelMain").Visible);
                // A wrong code leaves both edition flags off.
                Assert.False(MainForm.pro || MainForm.version);
                ui.Click("buttonBack");
                // Back returns to the settings panel, not to the main one.
                Assert.False(ui.Get<Panel>("panelMain").Visible);
                Assert.True(ui.Get<Panel>("panelSettings").Visible);
            }
        }

        [Fact]
        public void UpgradeLinkOpensTheBrowser()
        {
            using (Ui ui = new Ui())
            {
                string browser = Path.Combine(ui.Dir, "browser"), opened = Path.Combine(ui.Dir, "opened.txt");
                // A shell script stands in for the browser and writes the link it receives to a
                // file. chmod makes it executable, so this test needs a Unix-like system, and it
                // expects the link to be opened through the program named in BROWSER.
                File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" > " + opened + "\n");
                System.Diagnostics.Process.Start("chmod", "+x " + browser).WaitForExit();
                Environment.SetEnvironmentVariable("BROWSER", browser);
                try
                {
                    ui.Start("");
                    Ui.Call(ui.Form, "linkUpgrade_LinkClicked", null, null);
                    Assert.True(Ui.Pump(() => File.Exists(opened) && File.ReadAllText(opened).Trim() == Resources.String_BuyUpgradeLink));
                }
                finally
                {
                    // The variable is cleared even on failure, so later tests do not launch the
                    // script.
                    Environment.SetEnvironmentVariable("BROWSER", null);
                }
            }
        }

        [Fact]
        public void AnsweringMachineAndAutoplayAreCoupledAndKept()
        {
            Ui.ClearSettings();
            // The registry key is created first so that the choices can be kept between the starts
            // below.
            Registry.LocalMachine.CreateSubKey(Resources.String_RegistryPath).Close();
            try
            {
                using (Ui ui = new Ui())
                {
                    ui.Start("", true);
                    ui.Get<CheckBox>("checkBoxAutoplay").Checked = false;
                    ui.Get<CheckBox>("checkBoxAMD").Checked = true;
                    // Turning AMD on forces autoplay on.
                    Assert.True(ui.Get<CheckBox>("checkBoxAutoplay").Checked);
                }
                using (Ui ui = new Ui())
                {
                    ui.Start("", true);
                    // Both choices come back at the next start, and with autoplay on the Play now
                    // button is hidden.
                    Assert.True(ui.Get<CheckBox>("checkBoxAMD").Checked && ui.Get<CheckBox>("checkBoxAutoplay").Checked);
                    Assert.False(ui.Get<Button>("buttonPlayNow").Visible);
                    ui.Get<CheckBox>("checkBoxAutoplay").Checked = false;
                    // Turning autoplay off also turns AMD off, and Play now reappears.
                    Assert.False(ui.Get<CheckBox>("checkBoxAMD").Checked);
                    Assert.True(ui.Get<Button>("buttonPlayNow").Visible);
                }
                using (Ui ui = new Ui())
                {
                    ui.Start("", true);
                    // The third start sees both off, so the changes from the second form were
                    // stored too.
                    Assert.False(MainForm.AmdEnabled || MainForm.AutoplayEnabled);
                }
            }
            finally
            {
                Ui.ClearSettings();
            }
        }
    }
}
