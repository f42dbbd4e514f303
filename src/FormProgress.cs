/*
 * Runs the conversion as soon as the window is shown. It picks the range of list rows, builds one
 * argument string from the effects and the format's option, then calls FormMain.ExecuteMagick for
 * each row and advances the progress bar. The caller must set listView1, iImageFormat,
 * bSelectedFileOnly and iSelectedItem before showing the form, because Shown reads them at once.
 * iImageFormat indexes both sExtensions and the switch in Format_Option. The loop runs on the UI
 * thread, and Close is enabled only after it ends.
 */
using System;
using System.Windows.Forms;

namespace _1AVMP3Converter
{
	/// <summary>
	/// Converts the row at iSelectedItem alone, or every row in the list's current order, to the
	/// format iImageFormat with FormMain.ExecuteMagick, adding the effects and the option of that
	/// format from the settings. A file counts as converted when magick exits with 0.
	/// </summary>
	public class FormProgress : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelFile;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Button buttonClose;

		public System.Windows.Forms.ListView listView1;
		public int iImageFormat;
		public bool bSelectedFileOnly;
		public int iSelectedItem;

		// The extensions in the order of comboBoxOutputFormat in FormMain, so the format code
		// indexes them.
		private static readonly string[] sExtensions = {
			".aai", ".art", ".arw", ".avs", ".bmp", ".bpg", ".brf", ".cals", ".cgm", ".cin", ".cmyk", ".cmyka",
			".cr2", ".crw", ".cut", ".dcm", ".dcr", ".dcx", ".dds", ".djvu", ".dng", ".dpx", ".emf", ".epdf",
			".epi", ".eps", ".eps2", ".eps3", ".epsf", ".epsi", ".ept", ".exr", ".fax", ".fig", ".fits", ".fpx",
			".gif", ".gplt", ".gray", ".hdr", ".hpgl", ".hrz", ".ico", ".j2c", ".j2k", ".jbig", ".jng", ".jp2",
			".jpg", ".jpeg", ".man", ".mat", ".miff", ".mng", ".mrw", ".mtv", ".mvg", ".nef", ".orf", ".otb",
			".p7", ".palm", ".pam", ".pbm", ".pcx", ".pdf", ".pgm", ".pict", ".pix", ".png", ".pnm", ".ppm",
			".psd", ".ptif", ".pwp", ".rad", ".raf", ".rgb", ".rgba", ".rfg", ".rla", ".rle", ".sct", ".sgi",
			".sfw", ".sun", ".svg", ".tga", ".tif", ".tiff", ".tim", ".uyvy", ".vicar", ".viff", ".wbmp", ".webp",
			".wmf", ".wpg", ".xbm", ".xcf", ".xpm", ".yuv" };

		public FormProgress()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The argument that the option dialog of the format asks for, or "" for a format without
		/// a dialog. The BMP version goes into the output name's prefix instead.
		/// </summary>
		private string Format_Option()
		{
			Properties.Settings s = Properties.Settings.Default;
			switch (iImageFormat)
			{
				// Each case turns a format code into one ImageMagick argument. For example, code
				// 48 is ".jpg" in sExtensions, so a saved JPG_Quality of 85 gives "-quality 85".
				// Codes 10/11 and 77/78 share one setting.
				case 48: return "-quality " + s.JPG_Quality;
				case 49: return "-quality " + s.JPEG_Quality;
				case 5: return "-quality " + s.BPG_Quality;
				case 43: return "-quality " + s.J2C_Quality;
				case 44: return "-quality " + s.J2K_Quality;
				case 47: return "-quality " + s.JP2_Quality;
				case 95: return "-quality " + s.WEBP_Quality;
				case 88: return "-depth " + s.TIF_Depth;
				case 89: return "-depth " + s.TIFF_Depth;
				case 69: return "-depth " + s.PNG_Depth;
				case 9: return "-depth " + s.CIN_Depth;
				case 21: return "-depth " + s.DPX_Depth;
				case 10:
				case 11: return "-depth " + s.CMYK_Depth;
				case 38: return "-depth " + s.GRAY_Depth;
				case 52: return "-depth " + s.MIFF_Depth;
				case 77:
				case 78: return "-depth " + s.RGB_Depth;
				case 65: return "-compress " + s.PDF_Compression;
				case 18: return "-define dds:compression=" + s.DDS_Compression;
				case 31: return "-define exr:color-type=" + s.EXR_ColorType;
				case 36: return "-colors " + s.GIF_Colors;
			}
			return "";
		}

		/// <summary>
		/// The arguments of the effects chosen in FormEffects, each followed by a space.
		/// </summary>
		private string Effects()
		{
			Properties.Settings s = Properties.Settings.Default;
			string sEffects = "";
			// Effects come first and each ends with a space. Rotate 90 plus grayscale gives
			// "-rotate 90 -colorspace Gray ", and the format option follows directly.
			if (s.Effect_Rotate != 0)
				sEffects = sEffects + "-rotate " + s.Effect_Rotate + " ";
			if (s.Effect_Flip)
				sEffects = sEffects + "-flip ";
			if (s.Effect_Flop)
				sEffects = sEffects + "-flop ";
			if (s.Effect_Grayscale)
				sEffects = sEffects + "-colorspace Gray ";
			return sEffects;
		}

		private void FormProgress_Shown(object sender, EventArgs e)
		{
			int iFirst = 0;
			// On an empty list iLast is -1 and iTotal is 0, so the loop never runs and the label
			// reads "0 of 0 files converted".
			int iLast = listView1.Items.Count - 1;
			if (bSelectedFileOnly == true)
			{
				iFirst = iSelectedItem;
				iLast = iSelectedItem;
			}
			int iTotal = iLast - iFirst + 1;
			int iConverted = 0;

			string sPrefix = "";
			// The BMP version goes in as an ImageMagick format prefix inside the quoted output
			// name, e.g. "BMP3:" before the path, not as an argument.
			if (iImageFormat == 4 && Properties.Settings.Default.BMP_Version == 1)
				sPrefix = "BMP3:";
			if (iImageFormat == 4 && Properties.Settings.Default.BMP_Version == 2)
				sPrefix = "BMP2:";
			string sOptions = Effects() + Format_Option();

			progressBar1.Maximum = iTotal;
			for (int i = iFirst; i <= iLast; i++)
			{
				ListViewItem item = listView1.Items[i];
				labelFile.Text = "Converting " + item.Text + " ...";
				// Refresh repaints the label now, because the loop blocks the message loop and the
				// label would otherwise not redraw until the end.
				labelFile.Refresh();

				// Row text holds the name without extension and Tag holds the full source path.
				// For code 69 the output is the folder, then wide + ".png".
				string sOutput = Properties.Settings.Default.s_Output_Folder + "\\" + item.Text + sExtensions[iImageFormat];
				if (FormMain.ExecuteMagick("convert \"" + item.Tag.ToString() + "\" " + sOptions + " \"" + sPrefix + sOutput + "\"") == 0)
					iConverted = iConverted + 1;

				// Counts rows done from the start of the range, so Value reaches Maximum (iTotal)
				// on the last row whether or not that file converted.
				progressBar1.Value = i - iFirst + 1;
			}

			labelFile.Text = iConverted + " of " + iTotal + " files converted";
			buttonClose.Enabled = true;
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.labelFile = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.buttonClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelFile
			// 
			this.labelFile.Location = new System.Drawing.Point(12, 12);
			this.labelFile.Name = "labelFile";
			this.labelFile.Size = new System.Drawing.Size(360, 20);
			this.labelFile.Text = "Converting ...";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(12, 38);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(360, 23);
			// 
			// buttonClose
			// 
			this.buttonClose.Enabled = false;
			this.buttonClose.Location = new System.Drawing.Point(297, 70);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// FormProgress
			// 
			this.ClientSize = new System.Drawing.Size(384, 105);
			this.Controls.Add(this.labelFile);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormProgress";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DORLAREL Image Converter";
			this.Shown += new System.EventHandler(this.FormProgress_Shown);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
