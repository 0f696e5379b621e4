/*
 * Lets the user choose a Skype contact group to import from, filled with the group names passed to
 * the constructor. OK stores the group's combo-box index and the online and phone-number flags in
 * MainForm's static fields, then closes. Cancel closes without changing them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CallAndPlayForSkype
{
    //Window for import skype numbers from skype phonebook
    public class ImportForm : Form
    {
        #region form code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonCancel;        
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ComboBox comboBoxGroups;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox checkBoxOnline;
        private System.Windows.Forms.CheckBox checkBoxNumbers;		

		public ImportForm(List<string> Groups)
			
		{
            InitializeComponent();
			foreach (string group in Groups)
			{
				this.comboBoxGroups.Items.Add(group);
			}
		}
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		private void button1_Click(object sender, EventArgs e)
		{			
			// SelectedIndex is -1 when no group was picked, and that value is stored as is.
			MainForm.GroupNumber = this.comboBoxGroups.SelectedIndex;
			MainForm.ImportOnline = checkBoxOnline.Checked;
            MainForm.ImportPhoneNumbers = checkBoxNumbers.Checked;
			this.Close();
		}
        #endregion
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CallAndPlayForSkype.ImportForm));
			this.buttonCancel = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.comboBoxGroups = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.checkBoxOnline = new System.Windows.Forms.CheckBox();
			this.checkBoxNumbers = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			//
			// buttonCancel
			//
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			//
			// button1
			//
            resources.ApplyResources(this.button1, "button1");
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			//
			// comboBoxGroups
			//
            resources.ApplyResources(this.comboBoxGroups, "comboBoxGroups");
			this.comboBoxGroups.FormattingEnabled = true;
			this.comboBoxGroups.Name = "comboBoxGroups";
			//
			// label1
			//
            resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			//
			// checkBoxOnline
			//
            resources.ApplyResources(this.checkBoxOnline, "checkBoxOnline");
			this.checkBoxOnline.Name = "checkBoxOnline";
			this.checkBoxOnline.UseVisualStyleBackColor = true;
			//
			// checkBoxNumbers
			//
            resources.ApplyResources(this.checkBoxNumbers, "checkBoxNumbers");
			this.checkBoxNumbers.Name = "checkBoxNumbers";
			this.checkBoxNumbers.UseVisualStyleBackColor = true;
			//
			// ImportForm
			//
            resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.checkBoxNumbers);
			this.Controls.Add(this.checkBoxOnline);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBoxGroups);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportForm";
			this.ResumeLayout(false);
			this.PerformLayout();
        }
        #endregion
    }
}
