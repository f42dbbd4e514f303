/*
 * A fixed-size about dialog that fills its caption, product label and version label from the
 * AppTitleBar and AppVersion settings when it loads. The OK button is also the accept button and
 * closes the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace _1AVMP3Converter
{
	/// <summary>
	/// Shows the product name, its version and its maker.
	/// </summary>
	public class AboutBox1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelProductName;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Label labelCompanyName;
		private System.Windows.Forms.Button okButton;

		public AboutBox1()
		{
			InitializeComponent();
		}

		private void AboutBox1_Load(object sender, EventArgs e)
		{
			// The caption and the product label both use AppTitleBar, so this one setting names
			// the product in both places.
			this.Text = "About " + Properties.Settings.Default.AppTitleBar;
			labelProductName.Text = Properties.Settings.Default.AppTitleBar;
			labelVersion.Text = "Version " + Properties.Settings.Default.AppVersion;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelProductName = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.labelCompanyName = new System.Windows.Forms.Label();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelProductName
			// 
			this.labelProductName.AutoSize = true;
			this.labelProductName.Location = new System.Drawing.Point(12, 12);
			this.labelProductName.Name = "labelProductName";
			// 
			// labelVersion
			// 
			this.labelVersion.AutoSize = true;
			this.labelVersion.Location = new System.Drawing.Point(12, 36);
			this.labelVersion.Name = "labelVersion";
			// 
			// labelCompanyName
			// 
			this.labelCompanyName.AutoSize = true;
			this.labelCompanyName.Location = new System.Drawing.Point(12, 60);
			this.labelCompanyName.Name = "labelCompanyName";
			this.labelCompanyName.Text = "DralaNex Software";
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(177, 90);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.Text = "OK";
			// 
			// AboutBox1
			// 
			this.AcceptButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(264, 125);
			this.Controls.Add(this.labelProductName);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.labelCompanyName);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.AboutBox1_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
