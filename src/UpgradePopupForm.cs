/*
 * What the free edition shows for Tasks: scheduled tasks belong to the full edition, with a link
 * to buy the upgrade.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CallAndPlayForSkype
{
    public class UpgradePopupForm : Form
    {
        private Label label1;
        private LinkLabel linkUpgrade;
        private Button buttonOK;

        public UpgradePopupForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the buy-upgrade link from the resources through MainForm.OpenLink; the popup
        /// itself stays open.
        /// </summary>
        private void linkUpgrade_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MainForm.OpenLink(Properties.Resources.String_BuyUpgradeLink);
        }

        /// <summary>
        /// buttonOK has no Click handler: its DialogResult closes the form when it is shown with
        /// ShowDialog, and AcceptButton lets Enter press it.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.linkUpgrade = new LinkLabel();
            this.buttonOK = new Button();
            this.SuspendLayout();
            this.label1.Text = Properties.Resources.String_TasksInFullEdition;
            this.label1.SetBounds(12, 12, 300, 20);
            this.linkUpgrade.Text = Properties.Resources.String_GetFullEdition;
            this.linkUpgrade.SetBounds(12, 40, 300, 20);
            this.linkUpgrade.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkUpgrade_LinkClicked);
            this.buttonOK.Text = Properties.Resources.String_OK;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.SetBounds(237, 70, 75, 26);
            this.ClientSize = new Size(324, 108);
            this.Controls.AddRange(new Control[] { this.label1, this.linkUpgrade, this.buttonOK });
            this.AcceptButton = this.buttonOK;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = Properties.Resources.String_Tasks;
            this.ResumeLayout(false);
        }
    }
}
