/*
 * Shows a saved task read-only: its audio and message choices, the audio file, the message text
 * and the task's log. Close closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallAndPlayForSkype
{
    public class SavedTaskForm : Form
    {
        private CheckBox checkBoxAudioFile;
        private TextBox textBoxFileName;
        private CheckBox checkBoxMessage;
        private TextBox Message;
        private Label labelLog;
        private TextBox textBoxLog;
        private Button buttonClose;

        public SavedTaskForm(bool audio, string audioFile, bool message, string messageText, string log)
        {
            InitializeComponent();
            checkBoxAudioFile.Checked = audio;
            textBoxFileName.Text = audioFile;
            checkBoxMessage.Checked = message;
            Message.Text = messageText;
            // Task.AddToLog ends each log line with a bare "\n", and a multiline TextBox does not
            // break lines there, so the log's breaks become Environment.NewLine; a null log throws
            // here, while a Task's Log starts as String.Empty.
            textBoxLog.Text = log.Replace("\n", Environment.NewLine);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The check boxes are disabled and the text boxes read-only, so the form only shows the
        /// task; CancelButton makes Esc press buttonClose and close the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxAudioFile = new CheckBox();
            this.textBoxFileName = new TextBox();
            this.checkBoxMessage = new CheckBox();
            this.Message = new TextBox();
            this.labelLog = new Label();
            this.textBoxLog = new TextBox();
            this.buttonClose = new Button();
            this.SuspendLayout();
            this.checkBoxAudioFile.Text = Properties.Resources.String_AudioFile;
            this.checkBoxAudioFile.Enabled = false;
            this.checkBoxAudioFile.SetBounds(12, 12, 100, 24);
            this.textBoxFileName.ReadOnly = true;
            this.textBoxFileName.SetBounds(116, 14, 300, 20);
            this.checkBoxMessage.Text = Properties.Resources.String_Message;
            this.checkBoxMessage.Enabled = false;
            this.checkBoxMessage.SetBounds(12, 42, 100, 24);
            this.Message.ReadOnly = true;
            this.Message.Multiline = true;
            this.Message.SetBounds(116, 44, 300, 60);
            this.labelLog.Text = Properties.Resources.String_Log;
            this.labelLog.SetBounds(12, 112, 100, 20);
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.Multiline = true;
            this.textBoxLog.ScrollBars = ScrollBars.Vertical;
            this.textBoxLog.SetBounds(12, 134, 404, 160);
            this.buttonClose.Text = Properties.Resources.String_Close;
            this.buttonClose.SetBounds(341, 302, 75, 26);
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.ClientSize = new Size(428, 340);
            this.Controls.AddRange(new Control[] { this.checkBoxAudioFile, this.textBoxFileName, this.checkBoxMessage, this.Message, this.labelLog, this.textBoxLog, this.buttonClose });
            this.CancelButton = this.buttonClose;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = Properties.Resources.String_Task;
            this.ResumeLayout(false);
        }
    }
}
