/*
 * Schedules an automated call: the form collects a date and time, the numbers to dial, an optional
 * audio file and an optional text message, and then adds a Task to MainForm.TaskList. Picking an
 * audio file starts a BackgroundWorker that converts it into a temporary .wav through
 * MainForm.BackgroundWork. The completion handler then checks the result and turns mediaStatus
 * light green on success. buttonSave_Click reads that colour as the sign that the audio is ready.
 * AudioFileName and AudioLength are static, so every instance of this form shares them, and the
 * last conversion wins.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace CallAndPlayForSkype
{
    public class ScheduleForm : Form
    {
        //Class for task list windows
        static string AudioFileName = string.Empty;
        /// <summary>
        /// Reset to 1 whenever the converted file is empty or cannot be read.
        /// </summary>
        static int AudioLength = 1;
        #region form code
		private System.ComponentModel.IContainer components;		
		private System.Windows.Forms.Button OpenFileButton;		
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button ImportNumbers;
		private System.Windows.Forms.Button OpenTextNumber;		
		private System.Windows.Forms.RichTextBox Message;
		private System.Windows.Forms.CheckBox checkBoxMessage;
		private System.Windows.Forms.CheckBox checkBoxAudioFile;
		private System.Windows.Forms.RichTextBox numberToCall;
		private System.Windows.Forms.Label mediaStatus;		
		private System.Windows.Forms.PictureBox Converting;
		private System.Windows.Forms.TextBox textBoxFileName;		
		private System.Windows.Forms.DateTimePicker calendarTime;
		private System.Windows.Forms.MonthCalendar calendarDate;
		private System.Windows.Forms.CheckBox checkBoxRecall;
		private System.Windows.Forms.NumericUpDown RecallHours;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.OpenFileDialog OpenMedia;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.OpenFileDialog OpenText;

		public ScheduleForm()
		{
			InitializeComponent();
		}
        #endregion form
        
        #region FileOpen
		private void OpenFileButton_Click(object sender, EventArgs e)
		{
			OpenMedia.ShowDialog();			
		}

		private void OpenMedia_FileOk(object sender, CancelEventArgs e)
		{
			OpenFileButton.Visible = false;
			textBoxFileName.Text = OpenMedia.FileName;
			// GetTempFileName creates an empty temp file, and ".wav" is appended to its path,
			// giving a second, distinct path for the converter's output; for example "tmpA1.tmp"
			// becomes "tmpA1.tmp.wav".
			AudioFileName = Path.GetTempFileName() + ".wav";
			mediaStatus.Text = Properties.Resources.String_Loading;
			mediaStatus.BackColor = Color.White;
			// The open button stays hidden and the loader image stays shown until the worker
			// completes, so no second conversion can start meanwhile.
			Converting.Visible = true;			
			BackgroundWorker bgworker = new BackgroundWorker();
			bgworker.DoWork += new DoWorkEventHandler(bgworker_DoWork);
			bgworker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgworker_RunWorkerCompleted);
			bgworker.RunWorkerAsync();
		}
		private void bgworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{						
			// A conversion error shows its message and closes the whole form, which drops any
			// schedule entered so far.
			if (e.Error != null)
			{
				MessageBox.Show(e.Error.Message);
				this.Close();
			}
			else if (!e.Cancelled)
			{			
				Converting.Visible = false;
				OpenFileButton.Visible = true;
				try
				{					
					// Removing the last four characters (".wav") gives back the empty file made by
					// GetTempFileName, so that placeholder is deleted and only the converted .wav
					// remains.
					File.Delete(AudioFileName.Remove(AudioFileName.Length - 4));
					FileInfo Wave = new FileInfo(AudioFileName);
					if (Wave.Length > 0)
					{
						mediaStatus.Text = Properties.Resources.String_OK;
						mediaStatus.BackColor = Color.LightGreen;
						// Integer division of the byte length; a 64000-byte wave gives 2000.
						AudioLength = Convert.ToInt32(Wave.Length / 32);						
					}
					else
					{
						mediaStatus.Text = Properties.Resources.String_FileError;
						mediaStatus.BackColor = Color.White;
						AudioLength = 1;
					}
				}
				catch
				{
					mediaStatus.Text = Properties.Resources.String_FileError;
					mediaStatus.BackColor = Color.White;
					AudioLength = 1;
				}
			}			
		}
		private void bgworker_DoWork(object sender, DoWorkEventArgs e)
		{			
			// Runs on the worker thread, converting the path chosen in the dialog into
			// AudioFileName.
			MainForm.BackgroundWork(textBoxFileName.Text, AudioFileName);
		}
        #endregion fileOpen

        #region Checkbox code
		private void checkBoxAudioFile_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxAudioFile.Checked == true)
			{
				OpenFileButton.Enabled = true;
			}
			else
			{
				OpenFileButton.Enabled = false;
			}
			// If both the audio and message boxes are ticked, the user must confirm; answering No
			// unticks the box just ticked, which re-runs this handler with Checked false and only
			// disables the button.
			if (checkBoxAudioFile.Checked == true && checkBoxMessage.Checked == true)
			{
				if (MessageBox.Show(Properties.Resources.String_ConfirmAudioAndMessage, string.Empty, MessageBoxButtons.YesNo) == DialogResult.No)
				{
					checkBoxAudioFile.Checked = false;
				}
			}			
		}

		private void checkBoxMessage_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxMessage.Checked == true)
			{
				Message.Enabled = true;
			}
			else
			{
				Message.Enabled = false;
			}
			if (checkBoxAudioFile.Checked == true && checkBoxMessage.Checked == true)
			{
				if (MessageBox.Show(Properties.Resources.String_ConfirmAudioAndMessage, string.Empty, MessageBoxButtons.YesNo) == DialogResult.No)
				{
					checkBoxMessage.Checked = false;
				}
			}			
		}
        #endregion

        #region Form_Load code
		private void ScheduleForm_Load(object sender, EventArgs e)
		{								
			checkBoxAudioFile.Checked = true;
			// When MainForm.version is true, the import buttons are shown and the number box grows
			// to five times its height. With a 20-pixel box, the form and the Save button move
			// down 80 pixels and the box becomes 100 pixels tall.
			if (MainForm.version == true)
			{
				OpenTextNumber.Visible = true;
				ImportNumbers.Visible = true;
				this.SetBounds(this.Location.X, this.Location.Y, this.Size.Width, this.Size.Height + numberToCall.Size.Height * 4);
				buttonSave.SetBounds(buttonSave.Location.X, buttonSave.Location.Y + numberToCall.Size.Height * 4, buttonSave.Size.Width, buttonSave.Size.Height);
				numberToCall.SetBounds(numberToCall.Location.X, numberToCall.Location.Y, numberToCall.Size.Width, numberToCall.Size.Height * 5);
				numberToCall.Multiline = true;
			}			
		}
        #endregion Form_Load
        
        #region Import
		private void OpenTextNumber_Click(object sender, EventArgs e)
		{
			OpenText.ShowDialog();
		}

		private void OpenText_FileOk(object sender, CancelEventArgs e)
		{
            RichTextBoxStreamType stream = RichTextBoxStreamType.PlainText;
			// Only a path ending in lowercase "rtf" is loaded as rich text; anything else loads as
			// plain text.
			if (OpenText.FileName.Substring(OpenText.FileName.Length - 3, 3) == "rtf")
			{				
                stream = RichTextBoxStreamType.RichText;
			}
            numberToCall.LoadFile(OpenText.FileName, stream);
		}

		private void ImportNumbers_Click(object sender, EventArgs e)
		{
			// Contacts can only be imported once Skype has granted attachment; otherwise a
			// pending-authorization message is shown.
			if (MainForm._Skype.AttachmentStatus != SKYPE4COMLib.TAttachmentStatus.apiAttachSuccess)
			{
				MessageBox.Show(Properties.Resources.String_PendingAuthorization);
				return;
			}
			List<string> numbers = MainForm.ImportSkypeContacts(MainForm._Skype);
			if (numbers != null)
			{
				// Adds a line break when the last line holds text, so the imported numbers start
				// on a fresh line; each number ends with "\n".
				if (numberToCall.Text != string.Empty && numberToCall.Lines[numberToCall.Lines.GetUpperBound(0)] != string.Empty)
				{
					numberToCall.Text += "\n";
				}
				foreach (string number in numbers)
				{
					numberToCall.Text += number + "\n";
				}
			}
		}
        #endregion Import
        
        #region ButtonSave
		private void buttonSave_Click(object sender, EventArgs e)
		{
			DateTime TimeModify = calendarDate.SelectionRange.Start;
			// Joins the day chosen in the calendar with the hour, minute and second from the time
			// picker.
			TimeModify = new DateTime(TimeModify.Year, TimeModify.Month, TimeModify.Day, calendarTime.Value.Hour, calendarTime.Value.Minute, calendarTime.Value.Second);
			if (TimeModify < DateTime.Now)
			{
				MessageBox.Show(Properties.Resources.String_WrongDate);
				return;
			}
			// Audio counts as ready only when the completion handler set mediaStatus to
			// LightGreen.
			if (checkBoxAudioFile.Checked == true && mediaStatus.BackColor != Color.LightGreen)
			{
				MessageBox.Show(Properties.Resources.String_AudioNotSelected);
				return;
			}
			if (checkBoxMessage.Checked == true && Message.Text == string.Empty)
			{
				MessageBox.Show(Properties.Resources.String_MessageIsEmpty);
				return;
			}
			if (numberToCall.Text == string.Empty)
			{
				MessageBox.Show(Properties.Resources.String_InvalidCallNumber);
				return;
			}
			List<string> Numbers = new List<string>();
			// Every line is copied as is, including blank ones such as the empty line left after
			// an import.
			foreach (string number in numberToCall.Lines)
			{
				Numbers.Add(number);
			}
			
			// The static AudioFileName passed here is the path of the most recent conversion made
			// by any instance of this form.
			MainForm.TaskList.Add(new Task(TimeModify, checkBoxRecall.Checked, Convert.ToInt32(RecallHours.Value), checkBoxAudioFile.Checked, AudioFileName, checkBoxMessage.Checked, Message.Text, Numbers,MainForm.culture));
			MainForm.SetSilentMode(MainForm._Skype, MainForm.SilentModeEnabled);
			this.Close();
		}

		private void checkBoxRecall_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxRecall.Checked == true)
			{
				RecallHours.Enabled = true;
			}
			else
			{
				RecallHours.Enabled = false;
			}
		}
        #endregion ButtonSave
        
        #region Initialize
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CallAndPlayForSkype.ScheduleForm));
			this.ImportNumbers = new System.Windows.Forms.Button();
			this.Message = new System.Windows.Forms.RichTextBox();
			this.checkBoxMessage = new System.Windows.Forms.CheckBox();
			this.checkBoxAudioFile = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.OpenTextNumber = new System.Windows.Forms.Button();
			this.numberToCall = new System.Windows.Forms.RichTextBox();
			this.mediaStatus = new System.Windows.Forms.Label();
			this.Converting = new System.Windows.Forms.PictureBox();
			this.textBoxFileName = new System.Windows.Forms.TextBox();
			this.OpenFileButton = new System.Windows.Forms.Button();
			this.calendarTime = new System.Windows.Forms.DateTimePicker();
			this.calendarDate = new System.Windows.Forms.MonthCalendar();
			this.checkBoxRecall = new System.Windows.Forms.CheckBox();
			this.RecallHours = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.OpenMedia = new System.Windows.Forms.OpenFileDialog();
			this.buttonSave = new System.Windows.Forms.Button();
			this.OpenText = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.Converting)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RecallHours)).BeginInit();
			this.SuspendLayout();
			//
			// Import
			//
			resources.ApplyResources(this.ImportNumbers, "ImportNumbers");
			this.ImportNumbers.Name = "ImportNumbers";
			this.ImportNumbers.UseVisualStyleBackColor = true;
			this.ImportNumbers.Click += new System.EventHandler(this.ImportNumbers_Click);
			//
			// Message
			//
            resources.ApplyResources(this.Message, "Message");
			this.Message.Name = "Message";
			//
			// checkBoxMessage
			//
            resources.ApplyResources(this.checkBoxMessage, "checkBoxMessage");
			this.checkBoxMessage.Name = "checkBoxMessage";
			this.checkBoxMessage.UseVisualStyleBackColor = true;
			this.checkBoxMessage.CheckedChanged += new System.EventHandler(this.checkBoxMessage_CheckedChanged);
			//
			// checkBoxAudioFile
			//
            resources.ApplyResources(this.checkBoxAudioFile, "checkBoxAudioFile");
			this.checkBoxAudioFile.Name = "checkBoxAudioFile";
			this.checkBoxAudioFile.UseVisualStyleBackColor = true;
			this.checkBoxAudioFile.CheckedChanged += new System.EventHandler(this.checkBoxAudioFile_CheckedChanged);
			//
			// label5
			//
            resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			//
			// OpenTextNumber
			//
            resources.ApplyResources(this.OpenTextNumber, "OpenTextNumber");
			this.OpenTextNumber.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.OpenTextNumber.Name = "OpenTextNumber";
			this.OpenTextNumber.UseVisualStyleBackColor = true;
			this.OpenTextNumber.Click += new System.EventHandler(this.OpenTextNumber_Click);
			//
			// numberToCall
			//
            resources.ApplyResources(this.numberToCall, "numberToCall");
			this.numberToCall.Name = "numberToCall";
			//
			// mediaStatus
			//
            resources.ApplyResources(this.mediaStatus, "mediaStatus");
			this.mediaStatus.BackColor = System.Drawing.Color.White;
			this.mediaStatus.Name = "mediaStatus";
			//
			// Converting
			//
            resources.ApplyResources(this.Converting, "Converting");
			this.Converting.BackColor = System.Drawing.Color.White;
            this.Converting.Image = global::CallAndPlayForSkype.Properties.Resources.loader;
			this.Converting.Name = "Converting";
			this.Converting.TabStop = false;
			//
			// textBoxFileName
			//
            resources.ApplyResources(this.textBoxFileName, "textBoxFileName");
			this.textBoxFileName.Name = "textBoxFileName";
			this.textBoxFileName.ReadOnly = true;
			this.textBoxFileName.TabStop = false;
			//
			// OpenFileButton
			//
            resources.ApplyResources(this.OpenFileButton, "OpenFileButton");
			this.OpenFileButton.Name = "OpenFileButton";
			this.OpenFileButton.UseVisualStyleBackColor = true;
			this.OpenFileButton.Click += new System.EventHandler(this.OpenFileButton_Click);
			//
			// calendarTime
			//
            resources.ApplyResources(this.calendarTime, "calendarTime");
			this.calendarTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.calendarTime.Name = "calendarTime";
			this.calendarTime.ShowUpDown = true;
			//
			// calendarDate
			//
            resources.ApplyResources(this.calendarDate, "calendarDate");
			this.calendarDate.MaxSelectionCount = 1;
			this.calendarDate.Name = "calendarDate";
			this.calendarDate.ShowTodayCircle = false;
			//
			// checkBoxRecall
			//
            resources.ApplyResources(this.checkBoxRecall, "checkBoxRecall");
			this.checkBoxRecall.Name = "checkBoxRecall";
			this.checkBoxRecall.UseVisualStyleBackColor = true;
			this.checkBoxRecall.CheckedChanged += new System.EventHandler(this.checkBoxRecall_CheckedChanged);
			//
			// RecallHours
			//
            resources.ApplyResources(this.RecallHours, "RecallHours");
			this.RecallHours.Maximum = new decimal(new int[] {
			24,
			0,
			0,
			0});
			this.RecallHours.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.RecallHours.Name = "RecallHours";
			this.RecallHours.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			//
			// label1
			//
            resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			//
			// OpenMedia
			//
            resources.ApplyResources(this.OpenMedia, "OpenMedia");
			this.OpenMedia.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenMedia_FileOk);
			//
			// buttonSave
			//
            resources.ApplyResources(this.buttonSave, "buttonSave");
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			//
			// OpenText
			//
            resources.ApplyResources(this.OpenText, "OpenText");
			this.OpenText.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenText_FileOk);
			//
			// ScheduleForm
			//
            resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.RecallHours);
			this.Controls.Add(this.checkBoxRecall);
			this.Controls.Add(this.calendarDate);
			this.Controls.Add(this.calendarTime);
			this.Controls.Add(this.ImportNumbers);
			this.Controls.Add(this.Message);
			this.Controls.Add(this.checkBoxMessage);
			this.Controls.Add(this.checkBoxAudioFile);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.OpenTextNumber);
			this.Controls.Add(this.numberToCall);
			this.Controls.Add(this.mediaStatus);
			this.Controls.Add(this.Converting);
			this.Controls.Add(this.textBoxFileName);
			this.Controls.Add(this.OpenFileButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScheduleForm";
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.ScheduleForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.Converting)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RecallHours)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();	
        }
        #endregion
    }
}
