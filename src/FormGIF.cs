/*
 * A dialog that shows the saved GIF_Colors in a number box bounded from 2 to 256 and stores the
 * value only when OK is clicked.
 */
using System;
using System.Windows.Forms;

namespace _1AVMP3Converter
{
	/// <summary>
	/// The number of colours of the GIF output.
	/// </summary>
	public class FormGIF : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public FormGIF()
		{
			InitializeComponent();
		}

		private void FormGIF_Load(object sender, EventArgs e)
		{
			this.Text = "GIF options";
			// Setting Value outside the control's Minimum and Maximum throws
			// ArgumentOutOfRangeException, so GIF_Colors must already lie between 2 and 256.
			numericUpDown1.Value = Properties.Settings.Default.GIF_Colors;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			Properties.Settings.Default.GIF_Colors = (int)numericUpDown1.Value;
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
			this.label1.Text = "Colours (2-256):";
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
			this.numericUpDown1.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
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
			// FormGIF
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
			this.Name = "FormGIF";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.FormGIF_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
