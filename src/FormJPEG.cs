/*
 * One dialog serves three quality settings. The caller sets iImageFormat before showing it,
 * Format_Name maps that to a setting prefix, Load reads the value into a 1 to 100 number box, and
 * OK writes it back and saves. Cancel saves nothing.
 */
using System;
using System.Windows.Forms;

namespace _1AVMP3Converter
{
	/// <summary>
	/// The quality of the JPG, JPEG and BPG output. FormMain tells which of them through
	/// iImageFormat (48, 49 or 5), and each keeps its own setting.
	/// </summary>
	public class FormJPEG : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Read only through Format_Name. 49 gives JPEG and 5 gives BPG, while 48 and any other
		/// value fall through to JPG.
		/// </summary>
		public int iImageFormat;

		public FormJPEG()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The format that iImageFormat names, which is also the start of its setting's name.
		/// </summary>
		private string Format_Name()
		{
			switch (iImageFormat)
			{
				case 49: return "JPEG";
				case 5: return "BPG";
			}
			return "JPG";
		}

		private void FormJPEG_Load(object sender, EventArgs e)
		{
			this.Text = Format_Name() + " options";
			// For example, iImageFormat 5 reads BPG_Quality. The stored int must lie between 1 and
			// 100, or assigning Value throws.
			numericUpDown1.Value = (int)Properties.Settings.Default[Format_Name() + "_Quality"];
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The decimal Value is cast to int and stored under the same key that Load read.
			Properties.Settings.Default[Format_Name() + "_Quality"] = (int)numericUpDown1.Value;
			Properties.Settings.Default.Save();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "Quality (1-100):";
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numericUpDown1.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.numericUpDown1.Location = new System.Drawing.Point(150, 12);
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(90, 21);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(84, 50);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(165, 50);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			// 
			// FormJPEG
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(254, 85);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.numericUpDown1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormJPEG";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.FormJPEG_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
