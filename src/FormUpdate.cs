/*
 * Shows AppVersion from the settings on load, and on the updates button starts a shell open of
 * s_Update_URL.
 */
using System;
using System.Windows.Forms;

namespace _1AVMP3Converter
{
	/// <summary>
	/// Shows the installed version and opens the updates page, s_Update_URL, through the shell.
	/// </summary>
	public class FormUpdate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Button buttonUpdates;
		private System.Windows.Forms.Button buttonClose;

		public FormUpdate()
		{
			InitializeComponent();
		}

		private void FormUpdate_Load(object sender, EventArgs e)
		{
			labelVersion.Text = "Installed version: " + Properties.Settings.Default.AppVersion;
		}

		private void buttonUpdates_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process p = new System.Diagnostics.Process();
			p.StartInfo.UseShellExecute = true;
			p.StartInfo.FileName = Properties.Settings.Default.s_Update_URL;
			// The start info is handed to Program.Name_Desktop_Opener before Start.
			Program.Name_Desktop_Opener(p.StartInfo);
			p.Start();
			// Dispose frees only this Process object; the opened program keeps running.
			p.Dispose();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelVersion = new System.Windows.Forms.Label();
			this.buttonUpdates = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelVersion
			// 
			this.labelVersion.AutoSize = true;
			this.labelVersion.Location = new System.Drawing.Point(12, 15);
			this.labelVersion.Name = "labelVersion";
			// 
			// buttonUpdates
			// 
			this.buttonUpdates.Location = new System.Drawing.Point(12, 45);
			this.buttonUpdates.Name = "buttonUpdates";
			this.buttonUpdates.Size = new System.Drawing.Size(150, 23);
			this.buttonUpdates.Text = "Check for updates";
			this.buttonUpdates.Click += new System.EventHandler(this.buttonUpdates_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(177, 45);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.Text = "Close";
			// 
			// FormUpdate
			// 
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(264, 80);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.buttonUpdates);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormUpdate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Updates";
			this.Load += new System.EventHandler(this.FormUpdate_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
