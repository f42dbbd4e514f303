/*
 * A dialog that copies four effect settings into a rotate list and three check boxes on load. OK
 * copies them back and saves once, while Cancel closes the dialog without touching the settings.
 */
using System;
using System.Windows.Forms;

namespace _1AVMP3Converter
{
	/// <summary>
	/// The effects that FormProgress applies to every conversion: rotation, flip (upside down),
	/// mirror (left to right) and grayscale.
	/// </summary>
	public class FormEffects : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBoxRotate;
		private System.Windows.Forms.CheckBox checkBoxFlip;
		/// <summary>
		/// Bound to Effect_Flop, which the label calls the left-to-right mirror. checkBoxFlip is
		/// the upside-down one.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxFlop;
		private System.Windows.Forms.CheckBox checkBoxGrayscale;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public FormEffects()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The rotate choices are none, 90, 180 and 270, so the index times 90 is the angle.
		/// </summary>
		private void FormEffects_Load(object sender, EventArgs e)
		{
			// For example, a stored 270 gives 270 / 90 = 3, which selects "270", and a stored 0
			// selects "none".
			comboBoxRotate.SelectedIndex = Properties.Settings.Default.Effect_Rotate / 90;
			checkBoxFlip.Checked = Properties.Settings.Default.Effect_Flip;
			checkBoxFlop.Checked = Properties.Settings.Default.Effect_Flop;
			checkBoxGrayscale.Checked = Properties.Settings.Default.Effect_Grayscale;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Index 2 ("180") is saved as 180, so the setting holds degrees, not the list
			// position.
			Properties.Settings.Default.Effect_Rotate = comboBoxRotate.SelectedIndex * 90;
			Properties.Settings.Default.Effect_Flip = checkBoxFlip.Checked;
			Properties.Settings.Default.Effect_Flop = checkBoxFlop.Checked;
			Properties.Settings.Default.Effect_Grayscale = checkBoxGrayscale.Checked;
			// All four values are assigned before a single Save, so they are persisted together.
			Properties.Settings.Default.Save();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.comboBoxRotate = new System.Windows.Forms.ComboBox();
			this.checkBoxFlip = new System.Windows.Forms.CheckBox();
			this.checkBoxFlop = new System.Windows.Forms.CheckBox();
			this.checkBoxGrayscale = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Text = "Rotate:";
			// 
			// comboBoxRotate
			// 
			this.comboBoxRotate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxRotate.Items.AddRange(new object[] {
				"none", "90", "180", "270"});
			this.comboBoxRotate.Location = new System.Drawing.Point(150, 12);
			this.comboBoxRotate.Name = "comboBoxRotate";
			this.comboBoxRotate.Size = new System.Drawing.Size(90, 21);
			// 
			// checkBoxFlip
			// 
			this.checkBoxFlip.AutoSize = true;
			this.checkBoxFlip.Location = new System.Drawing.Point(12, 42);
			this.checkBoxFlip.Name = "checkBoxFlip";
			this.checkBoxFlip.Text = "Flip (upside down)";
			// 
			// checkBoxFlop
			// 
			this.checkBoxFlop.AutoSize = true;
			this.checkBoxFlop.Location = new System.Drawing.Point(12, 66);
			this.checkBoxFlop.Name = "checkBoxFlop";
			this.checkBoxFlop.Text = "Mirror (left to right)";
			// 
			// checkBoxGrayscale
			// 
			this.checkBoxGrayscale.AutoSize = true;
			this.checkBoxGrayscale.Location = new System.Drawing.Point(12, 90);
			this.checkBoxGrayscale.Name = "checkBoxGrayscale";
			this.checkBoxGrayscale.Text = "Grayscale";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(84, 120);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(165, 120);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			// 
			// FormEffects
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(254, 155);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBoxRotate);
			this.Controls.Add(this.checkBoxFlip);
			this.Controls.Add(this.checkBoxFlop);
			this.Controls.Add(this.checkBoxGrayscale);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormEffects";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Effects";
			this.Load += new System.EventHandler(this.FormEffects_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
