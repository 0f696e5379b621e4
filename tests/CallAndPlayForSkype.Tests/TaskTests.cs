/*
 * Covers scheduled tasks: saving one through ScheduleForm, running a due one from the timer tick,
 * showing its log, and the recall rule that moves a finished task forward once. Tasks live in the
 * static MainForm.TaskList, which both the save and the tick use. State 2 is shown as completed in
 * the task grid. Without the full edition, the task screen is replaced by an upgrade popup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CallAndPlayForSkype.Properties;
using Xunit;

namespace CallAndPlayForSkype.Tests
{
    public class TaskTests
    {
        [Fact]
        public void SaveRefusesEachMissingPieceThenAddsTheTask()
        {
            using (Ui ui = new Ui())
            {
                ui.Start("user bob online\n", true);
                ScheduleForm schedule = new ScheduleForm();
                schedule.Show();
                Button save = (Button)Ui.Get(schedule, "buttonSave");
                ((MonthCalendar)Ui.Get(schedule, "calendarDate")).SetDate(DateTime.Today.AddDays(-1));
                // The refusals come in this order. Each pass fixes only the piece just refused, so
                // every message must appear before the next check is reached, and no task may be
                // added in the meantime.
                foreach (string refusal in new[] { Resources.String_WrongDate, Resources.String_AudioNotSelected, Resources.String_MessageIsEmpty, Resources.String_InvalidCallNumber })
                {
                    Func<string> shown = Ui.AnswerMessageBox(DialogResult.OK);
                    save.PerformClick();
                    Assert.True(Ui.Pump(() => shown() != null, 5000));
                    Assert.Equal(refusal, shown());
                    Assert.Empty(MainForm.TaskList);
                    if (refusal == Resources.String_WrongDate)
                    {
                        ((MonthCalendar)Ui.Get(schedule, "calendarDate")).SetDate(DateTime.Today.AddDays(1));
                    }
                    if (refusal == Resources.String_AudioNotSelected)
                    {
                        ((CheckBox)Ui.Get(schedule, "checkBoxAudioFile")).Checked = false;
                        ((CheckBox)Ui.Get(schedule, "checkBoxMessage")).Checked = true;
                    }
                    if (refusal == Resources.String_MessageIsEmpty)
                    {
                        ((RichTextBox)Ui.Get(schedule, "Message")).Text = "hi";
                    }
                }
                ((RichTextBox)Ui.Get(schedule, "numberToCall")).Text = "bob";
                save.PerformClick();
                Task task = Assert.Single(MainForm.TaskList);
                Assert.True(task.Message && !task.Audio && task.CallDateTime > DateTime.Now);
                Assert.Equal(new[] { "bob" }, task.Numbers);
                // A successful save closes and disposes the form.
                Assert.True(schedule.IsDisposed);
            }
        }

        [Fact]
        public void DueTaskRunsToCompletedAndShowsItsLog()
        {
            using (Ui ui = new Ui())
            {
                ui.Start("user bob online\nanswer bob\n", true);
                ui.Get<CheckBox>("checkBoxAutoplay").Checked = true;
                string audio = Wav.Write(Path.Combine(ui.Dir, "task.wav"), Wav.Voice(0.3));
                // The task was due a minute ago, so the next tick must start it.
                Task task = new Task(DateTime.Now.AddMinutes(-1), false, 1, true, audio, false, "", new List<string> { "bob" }, "en");
                MainForm.TaskList.Add(task);
                // The tick handler is called directly instead of waiting for the timer.
                Ui.Call(ui.Form, "timerTask_Tick", null, EventArgs.Empty);
                // While a task runs, the main button offers to cancel the task.
                Assert.Equal(Resources.String_CancelTask, ui.Get<Button>("CallAndPlayButton").Text);
                Assert.True(Ui.Pump(() => task.State == 2));
                Assert.True(ui.Printed("skype: play " + audio));
                Assert.Contains(String.Format(Resources.String_CallAnswered, "bob"), task.Log);
                Assert.False(MainForm.TaskInProgress);

                ui.Click("buttonTasks");
                DataGridView grid = ui.Get<DataGridView>("dataGridViewTasks");
                Assert.Equal(Resources.String_Completed, grid[2, 0].Value);
                grid.CurrentCell = grid[0, 0];
                // Double-clicking a row opens the saved task window. The main form stays disabled
                // until that window is closed.
                Ui.Call(ui.Form, "dataGridViewTasks_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, 0));
                Form saved = Application.OpenForms.OfType<SavedTaskForm>().Single();
                Assert.False(ui.Form.Enabled);
                Assert.Contains(task.Log.Split('\n')[0], ((TextBox)Ui.Get(saved, "textBoxLog")).Text);
                saved.Close();
                Assert.True(ui.Form.Enabled);
            }
        }

        [Fact]
        public void RecallRunsOnceMoreThenStaysCompleted()
        {
            // With recall on and 2 given, the first move to state 2 puts the task back to 0 and
            // sets it about two hours ahead. The second move to 2 stays, and 1 is kept as given.
            Task task = new Task(DateTime.Now, true, 2, false, "", true, "hi", new List<string> { "bob" }, "en");
            task.State = 2;
            Assert.Equal(0, task.State);
            // The new time must fall within the minute before now plus two hours.
            Assert.InRange(task.CallDateTime, DateTime.Now.AddHours(2).AddMinutes(-1), DateTime.Now.AddHours(2));
            task.State = 2;
            Assert.Equal(2, task.State);
            task.State = 1;
            Assert.Equal(1, task.State);
        }

        [Fact]
        public void FreeEditionShowsTheUpgradePopup()
        {
            using (Ui ui = new Ui())
            {
                ui.Start("");
                // In the free edition, Tasks must show UpgradePopupForm instead of the task
                // screen, and the work panel stays visible.
                Func<string> shown = Ui.Answer(form => form is UpgradePopupForm && Ui.Call(form, "Close") == null);
                ui.Click("buttonTasks");
                Assert.NotNull(shown());
                Assert.True(ui.Get<Panel>("WorkPanel").Visible);
            }
        }
    }
}
