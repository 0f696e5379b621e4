namespace CallAndPlayForSkype
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.OpenMedia = new System.Windows.Forms.OpenFileDialog();
            this.FinishCall = new System.Windows.Forms.Timer(this.components);
            this.OpenText = new System.Windows.Forms.OpenFileDialog();
            this.CheckMic = new System.Windows.Forms.Timer(this.components);
            this.DelayBtwCalls = new System.Windows.Forms.Timer(this.components);
            this.WorkPanel = new System.Windows.Forms.Panel();
            this.buttonPlayNow = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.attachStatus = new System.Windows.Forms.Label();
            this.ImportNumbers = new System.Windows.Forms.Button();
            this.Message = new System.Windows.Forms.RichTextBox();
            this.checkBoxMessage = new System.Windows.Forms.CheckBox();
            this.checkBoxAudioFile = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.OpenTextNumber = new System.Windows.Forms.Button();
            this.linkUpgrade = new System.Windows.Forms.LinkLabel();
            this.numberToCall = new System.Windows.Forms.RichTextBox();
            this.CallAndPlayButton = new System.Windows.Forms.Button();
            this.mediaStatus = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Messages = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.conStatus = new System.Windows.Forms.Label();
            this.Converting = new System.Windows.Forms.PictureBox();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.OpenFileButton = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelMain = new System.Windows.Forms.Panel();
            this.buttonBack = new System.Windows.Forms.Button();
            this.panelConnecting = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.buttonSubmit = new System.Windows.Forms.Button();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.TrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.timerTask = new System.Windows.Forms.Timer(this.components);
            this.buttonSettings = new System.Windows.Forms.Button();
            this.buttonHome = new System.Windows.Forms.Button();
            this.buttonLog = new System.Windows.Forms.Button();
            this.buttonTasks = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.panelMenuButtons = new System.Windows.Forms.Panel();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.checkBoxAutoplay = new System.Windows.Forms.CheckBox();
            this.buttonEnterCode = new System.Windows.Forms.Button();
            this.checkBoxSilentMode = new System.Windows.Forms.CheckBox();
            this.checkBoxAMD = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panelLog = new System.Windows.Forms.Panel();
            this.buttonClearLog = new System.Windows.Forms.Button();
            this.buttonSaveLog = new System.Windows.Forms.Button();
            this.richTextBoxLog = new System.Windows.Forms.RichTextBox();
            this.panelTasks = new System.Windows.Forms.Panel();
            this.buttonNewTask = new System.Windows.Forms.Button();
            this.dataGridViewTasks = new System.Windows.Forms.DataGridView();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Numbers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Audio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AudioFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MessageEn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Log = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saveFileDialogLog = new System.Windows.Forms.SaveFileDialog();
            this.WorkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Converting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelMain.SuspendLayout();
            this.panelConnecting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelMenuButtons.SuspendLayout();
            this.panelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panelLog.SuspendLayout();
            this.panelTasks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTasks)).BeginInit();
            this.SuspendLayout();
            // 
            // OpenMedia
            // 
            resources.ApplyResources(this.OpenMedia, "OpenMedia");
            this.OpenMedia.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenMedia_FileOk);
            // 
            // FinishCall
            // 
            this.FinishCall.Interval = 1;
            this.FinishCall.Tick += new System.EventHandler(this.FinishCall_Tick);
            // 
            // OpenText
            // 
            resources.ApplyResources(this.OpenText, "OpenText");
            this.OpenText.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenText_FileOk);
            // 
            // CheckMic
            // 
            this.CheckMic.Interval = 2000;
            this.CheckMic.Tick += new System.EventHandler(this.CheckMic_Tick);
            // 
            // DelayBtwCalls
            // 
            this.DelayBtwCalls.Interval = 2000;
            this.DelayBtwCalls.Tick += new System.EventHandler(this.DelayBtwCalls_Tick);
            // 
            // WorkPanel
            // 
            resources.ApplyResources(this.WorkPanel, "WorkPanel");
            this.WorkPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.WorkPanel.Controls.Add(this.buttonPlayNow);
            this.WorkPanel.Controls.Add(this.label6);
            this.WorkPanel.Controls.Add(this.attachStatus);
            this.WorkPanel.Controls.Add(this.ImportNumbers);
            this.WorkPanel.Controls.Add(this.Message);
            this.WorkPanel.Controls.Add(this.checkBoxMessage);
            this.WorkPanel.Controls.Add(this.checkBoxAudioFile);
            this.WorkPanel.Controls.Add(this.label5);
            this.WorkPanel.Controls.Add(this.OpenTextNumber);
            this.WorkPanel.Controls.Add(this.linkUpgrade);
            this.WorkPanel.Controls.Add(this.numberToCall);
            this.WorkPanel.Controls.Add(this.CallAndPlayButton);
            this.WorkPanel.Controls.Add(this.mediaStatus);
            this.WorkPanel.Controls.Add(this.label1);
            this.WorkPanel.Controls.Add(this.Messages);
            this.WorkPanel.Controls.Add(this.label3);
            this.WorkPanel.Controls.Add(this.conStatus);
            this.WorkPanel.Controls.Add(this.Converting);
            this.WorkPanel.Controls.Add(this.textBoxFileName);
            this.WorkPanel.Controls.Add(this.OpenFileButton);
            this.WorkPanel.Controls.Add(this.pictureBox1);
            this.WorkPanel.Name = "WorkPanel";
            // 
            // buttonPlayNow
            // 
            resources.ApplyResources(this.buttonPlayNow, "buttonPlayNow");
            this.buttonPlayNow.Name = "buttonPlayNow";
            this.buttonPlayNow.UseVisualStyleBackColor = true;
            this.buttonPlayNow.Click += new System.EventHandler(this.buttonPlayNow_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // attachStatus
            // 
            resources.ApplyResources(this.attachStatus, "attachStatus");
            this.attachStatus.BackColor = System.Drawing.Color.White;
            this.attachStatus.Name = "attachStatus";
            // 
            // ImportNumbers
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
            this.OpenTextNumber.Name = "OpenTextNumber";
            this.OpenTextNumber.UseVisualStyleBackColor = true;
            this.OpenTextNumber.Click += new System.EventHandler(this.OpenTextNumber_Click);
            // 
            // linkUpgrade
            // 
            resources.ApplyResources(this.linkUpgrade, "linkUpgrade");
            this.linkUpgrade.Name = "linkUpgrade";
            this.linkUpgrade.TabStop = true;
            this.linkUpgrade.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkUpgrade_LinkClicked);
            // 
            // numberToCall
            // 
            this.numberToCall.DetectUrls = false;
            resources.ApplyResources(this.numberToCall, "numberToCall");
            this.numberToCall.Name = "numberToCall";
            // 
            // CallAndPlayButton
            // 
            resources.ApplyResources(this.CallAndPlayButton, "CallAndPlayButton");
            this.CallAndPlayButton.Name = "CallAndPlayButton";
            this.CallAndPlayButton.UseVisualStyleBackColor = true;
            this.CallAndPlayButton.Click += new System.EventHandler(this.CallAndPlayButton_Click);
            // 
            // mediaStatus
            // 
            resources.ApplyResources(this.mediaStatus, "mediaStatus");
            this.mediaStatus.BackColor = System.Drawing.Color.White;
            this.mediaStatus.Name = "mediaStatus";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Messages
            // 
            resources.ApplyResources(this.Messages, "Messages");
            this.Messages.BackColor = System.Drawing.SystemColors.Control;
            this.Messages.Name = "Messages";
            this.Messages.ReadOnly = true;
            this.Messages.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // conStatus
            // 
            resources.ApplyResources(this.conStatus, "conStatus");
            this.conStatus.BackColor = System.Drawing.Color.White;
            this.conStatus.Name = "conStatus";
            // 
            // Converting
            // 
            this.Converting.BackColor = System.Drawing.Color.White;
            this.Converting.Image = global::CallAndPlayForSkype.Properties.Resources.loader;
            resources.ApplyResources(this.Converting, "Converting");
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
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::CallAndPlayForSkype.Properties.Resources.logo;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // panelMain
            // 
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Controls.Add(this.buttonBack);
            this.panelMain.Controls.Add(this.panelConnecting);
            this.panelMain.Controls.Add(this.linkLabel2);
            this.panelMain.Controls.Add(this.label8);
            this.panelMain.Controls.Add(this.label9);
            this.panelMain.Controls.Add(this.label4);
            this.panelMain.Controls.Add(this.linkLabel1);
            this.panelMain.Controls.Add(this.buttonSubmit);
            this.panelMain.Controls.Add(this.textBoxCode);
            this.panelMain.Controls.Add(this.pictureBox2);
            this.panelMain.Name = "panelMain";
            // 
            // buttonBack
            // 
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // panelConnecting
            // 
            resources.ApplyResources(this.panelConnecting, "panelConnecting");
            this.panelConnecting.Controls.Add(this.label7);
            this.panelConnecting.Name = "panelConnecting";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // linkLabel2
            // 
            resources.ApplyResources(this.linkLabel2, "linkLabel2");
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Click += new System.EventHandler(this.linkLabel2_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // buttonSubmit
            // 
            resources.ApplyResources(this.buttonSubmit, "buttonSubmit");
            this.buttonSubmit.Name = "buttonSubmit";
            this.buttonSubmit.UseVisualStyleBackColor = true;
            this.buttonSubmit.Click += new System.EventHandler(this.buttonSubmit_Click);
            // 
            // textBoxCode
            // 
            resources.ApplyResources(this.textBoxCode, "textBoxCode");
            this.textBoxCode.Name = "textBoxCode";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::CallAndPlayForSkype.Properties.Resources.logo;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // TrayIcon
            // 
            resources.ApplyResources(this.TrayIcon, "TrayIcon");
            this.TrayIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.TrayIcon_MouseClick);
            // 
            // timerTask
            // 
            this.timerTask.Enabled = true;
            this.timerTask.Interval = 60000;
            this.timerTask.Tick += new System.EventHandler(this.timerTask_Tick);
            // 
            // buttonSettings
            // 
            this.buttonSettings.Image = global::CallAndPlayForSkype.Properties.Resources.gear;
            resources.ApplyResources(this.buttonSettings, "buttonSettings");
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.UseCompatibleTextRendering = true;
            this.buttonSettings.UseVisualStyleBackColor = false;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // buttonHome
            // 
            this.buttonHome.Image = global::CallAndPlayForSkype.Properties.Resources.home;
            resources.ApplyResources(this.buttonHome, "buttonHome");
            this.buttonHome.Name = "buttonHome";
            this.buttonHome.UseCompatibleTextRendering = true;
            this.buttonHome.UseVisualStyleBackColor = false;
            this.buttonHome.Click += new System.EventHandler(this.buttonHome_Click);
            // 
            // buttonLog
            // 
            this.buttonLog.Image = global::CallAndPlayForSkype.Properties.Resources.notepad;
            resources.ApplyResources(this.buttonLog, "buttonLog");
            this.buttonLog.Name = "buttonLog";
            this.buttonLog.UseCompatibleTextRendering = true;
            this.buttonLog.UseVisualStyleBackColor = false;
            this.buttonLog.Click += new System.EventHandler(this.buttonLog_Click);
            // 
            // buttonTasks
            // 
            this.buttonTasks.Image = global::CallAndPlayForSkype.Properties.Resources.calendar;
            resources.ApplyResources(this.buttonTasks, "buttonTasks");
            this.buttonTasks.Name = "buttonTasks";
            this.buttonTasks.UseCompatibleTextRendering = true;
            this.buttonTasks.UseVisualStyleBackColor = false;
            this.buttonTasks.Click += new System.EventHandler(this.buttonTasks_Click);
            // 
            // buttonHelp
            // 
            this.buttonHelp.Image = global::CallAndPlayForSkype.Properties.Resources.question_mark;
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseCompatibleTextRendering = true;
            this.buttonHelp.UseVisualStyleBackColor = false;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // panelMenuButtons
            // 
            resources.ApplyResources(this.panelMenuButtons, "panelMenuButtons");
            this.panelMenuButtons.Controls.Add(this.WorkPanel);
            this.panelMenuButtons.Controls.Add(this.panelSettings);
            this.panelMenuButtons.Controls.Add(this.pictureBox3);
            this.panelMenuButtons.Controls.Add(this.panelLog);
            this.panelMenuButtons.Controls.Add(this.panelTasks);
            this.panelMenuButtons.Controls.Add(this.buttonHome);
            this.panelMenuButtons.Controls.Add(this.buttonHelp);
            this.panelMenuButtons.Controls.Add(this.buttonSettings);
            this.panelMenuButtons.Controls.Add(this.buttonTasks);
            this.panelMenuButtons.Controls.Add(this.buttonLog);
            this.panelMenuButtons.Name = "panelMenuButtons";
            // 
            // panelSettings
            // 
            resources.ApplyResources(this.panelSettings, "panelSettings");
            this.panelSettings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSettings.Controls.Add(this.checkBoxAutoplay);
            this.panelSettings.Controls.Add(this.buttonEnterCode);
            this.panelSettings.Controls.Add(this.checkBoxSilentMode);
            this.panelSettings.Controls.Add(this.checkBoxAMD);
            this.panelSettings.Controls.Add(this.label2);
            this.panelSettings.Controls.Add(this.comboBoxLanguage);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.VisibleChanged += new System.EventHandler(this.panelSettings_VisibleChanged);
            // 
            // checkBoxAutoplay
            // 
            resources.ApplyResources(this.checkBoxAutoplay, "checkBoxAutoplay");
            this.checkBoxAutoplay.Name = "checkBoxAutoplay";
            this.checkBoxAutoplay.UseVisualStyleBackColor = true;
            this.checkBoxAutoplay.CheckedChanged += new System.EventHandler(this.checkBoxAutoplay_CheckedChanged);
            // 
            // buttonEnterCode
            // 
            resources.ApplyResources(this.buttonEnterCode, "buttonEnterCode");
            this.buttonEnterCode.Name = "buttonEnterCode";
            this.buttonEnterCode.UseVisualStyleBackColor = true;
            this.buttonEnterCode.Click += new System.EventHandler(this.buttonEnterCode_Click);
            // 
            // checkBoxSilentMode
            // 
            resources.ApplyResources(this.checkBoxSilentMode, "checkBoxSilentMode");
            this.checkBoxSilentMode.Name = "checkBoxSilentMode";
            this.checkBoxSilentMode.UseVisualStyleBackColor = true;
            this.checkBoxSilentMode.CheckedChanged += new System.EventHandler(this.checkBoxSilentMode_CheckedChanged);
            // 
            // checkBoxAMD
            // 
            resources.ApplyResources(this.checkBoxAMD, "checkBoxAMD");
            this.checkBoxAMD.Name = "checkBoxAMD";
            this.checkBoxAMD.UseVisualStyleBackColor = true;
            this.checkBoxAMD.CheckedChanged += new System.EventHandler(this.checkBoxAMD_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.SelectionChangeCommitted += new System.EventHandler(this.comboBoxLanguage_SelectionChangeCommitted);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::CallAndPlayForSkype.Properties.Resources.plugged;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // panelLog
            // 
            resources.ApplyResources(this.panelLog, "panelLog");
            this.panelLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLog.Controls.Add(this.buttonClearLog);
            this.panelLog.Controls.Add(this.buttonSaveLog);
            this.panelLog.Controls.Add(this.richTextBoxLog);
            this.panelLog.Name = "panelLog";
            this.panelLog.VisibleChanged += new System.EventHandler(this.panelLog_VisibleChanged);
            // 
            // buttonClearLog
            // 
            resources.ApplyResources(this.buttonClearLog, "buttonClearLog");
            this.buttonClearLog.Name = "buttonClearLog";
            this.buttonClearLog.UseVisualStyleBackColor = true;
            this.buttonClearLog.Click += new System.EventHandler(this.buttonClearLog_Click);
            // 
            // buttonSaveLog
            // 
            resources.ApplyResources(this.buttonSaveLog, "buttonSaveLog");
            this.buttonSaveLog.Name = "buttonSaveLog";
            this.buttonSaveLog.UseVisualStyleBackColor = true;
            this.buttonSaveLog.Click += new System.EventHandler(this.buttonSaveLog_Click);
            // 
            // richTextBoxLog
            // 
            resources.ApplyResources(this.richTextBoxLog, "richTextBoxLog");
            this.richTextBoxLog.Name = "richTextBoxLog";
            // 
            // panelTasks
            // 
            resources.ApplyResources(this.panelTasks, "panelTasks");
            this.panelTasks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTasks.Controls.Add(this.buttonNewTask);
            this.panelTasks.Controls.Add(this.dataGridViewTasks);
            this.panelTasks.Name = "panelTasks";
            this.panelTasks.VisibleChanged += new System.EventHandler(this.panelTasks_VisibleChanged);
            // 
            // buttonNewTask
            // 
            resources.ApplyResources(this.buttonNewTask, "buttonNewTask");
            this.buttonNewTask.Name = "buttonNewTask";
            this.buttonNewTask.UseVisualStyleBackColor = true;
            this.buttonNewTask.Click += new System.EventHandler(this.buttonNewTask_Click);
            // 
            // dataGridViewTasks
            // 
            this.dataGridViewTasks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTasks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Date,
            this.Numbers,
            this.State,
            this.Audio,
            this.AudioFile,
            this.MessageEn,
            this.dataGridViewTextBoxColumn1,
            this.Log});
            resources.ApplyResources(this.dataGridViewTasks, "dataGridViewTasks");
            this.dataGridViewTasks.Name = "dataGridViewTasks";
            this.dataGridViewTasks.RowHeadersVisible = false;
            this.dataGridViewTasks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTasks.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTasks_CellDoubleClick);
            // 
            // Date
            // 
            this.Date.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.Date, "Date");
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            // 
            // Numbers
            // 
            resources.ApplyResources(this.Numbers, "Numbers");
            this.Numbers.Name = "Numbers";
            this.Numbers.ReadOnly = true;
            // 
            // State
            // 
            resources.ApplyResources(this.State, "State");
            this.State.Name = "State";
            this.State.ReadOnly = true;
            // 
            // Audio
            // 
            resources.ApplyResources(this.Audio, "Audio");
            this.Audio.Name = "Audio";
            // 
            // AudioFile
            // 
            resources.ApplyResources(this.AudioFile, "AudioFile");
            this.AudioFile.Name = "AudioFile";
            // 
            // MessageEn
            // 
            resources.ApplyResources(this.MessageEn, "MessageEn");
            this.MessageEn.Name = "MessageEn";
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // Log
            // 
            resources.ApplyResources(this.Log, "Log");
            this.Log.Name = "Log";
            // 
            // saveFileDialogLog
            // 
            resources.ApplyResources(this.saveFileDialogLog, "saveFileDialogLog");
            this.saveFileDialogLog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialogLog_FileOk);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelMenuButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Deactivate += new System.EventHandler(this.MainForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.WorkPanel.ResumeLayout(false);
            this.WorkPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Converting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.panelConnecting.ResumeLayout(false);
            this.panelConnecting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelMenuButtons.ResumeLayout(false);
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panelLog.ResumeLayout(false);
            this.panelTasks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTasks)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog OpenMedia;
        private System.Windows.Forms.Timer FinishCall;
        private System.Windows.Forms.OpenFileDialog OpenText;
        private System.Windows.Forms.Timer CheckMic;
        private System.Windows.Forms.Timer DelayBtwCalls;
        private System.Windows.Forms.Panel WorkPanel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button OpenTextNumber;
        private System.Windows.Forms.LinkLabel linkUpgrade;
        private System.Windows.Forms.RichTextBox numberToCall;
        private System.Windows.Forms.Button CallAndPlayButton;
        private System.Windows.Forms.Label mediaStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox Messages;
        private System.Windows.Forms.Label attachStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label conStatus;
        private System.Windows.Forms.PictureBox Converting;
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.Button OpenFileButton;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Button buttonSubmit;
        private System.Windows.Forms.TextBox textBoxCode;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.CheckBox checkBoxMessage;
        private System.Windows.Forms.CheckBox checkBoxAudioFile;
        private System.Windows.Forms.RichTextBox Message;
        private System.Windows.Forms.Button ImportNumbers;
        private System.Windows.Forms.NotifyIcon TrayIcon;
        private System.Windows.Forms.Timer timerTask;
        private System.Windows.Forms.Button buttonSettings;
        private System.Windows.Forms.Button buttonHome;
        private System.Windows.Forms.Button buttonLog;
        private System.Windows.Forms.Button buttonTasks;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Panel panelMenuButtons;
        private System.Windows.Forms.Panel panelTasks;
        private System.Windows.Forms.DataGridView dataGridViewTasks;
        private System.Windows.Forms.Button buttonNewTask;
        private System.Windows.Forms.Panel panelLog;
        private System.Windows.Forms.RichTextBox richTextBoxLog;
        private System.Windows.Forms.Panel panelSettings;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxAMD;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Numbers;
        private System.Windows.Forms.DataGridViewTextBoxColumn State;
        private System.Windows.Forms.DataGridViewTextBoxColumn Audio;
        private System.Windows.Forms.DataGridViewTextBoxColumn AudioFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn MessageEn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Log;
        private System.Windows.Forms.Button buttonClearLog;
        private System.Windows.Forms.Button buttonSaveLog;
        private System.Windows.Forms.SaveFileDialog saveFileDialogLog;
        private System.Windows.Forms.CheckBox checkBoxSilentMode;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelConnecting;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonEnterCode;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.CheckBox checkBoxAutoplay;
        private System.Windows.Forms.Button buttonPlayNow;
    }
}
