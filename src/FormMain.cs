/*
 * Main window of an image batch converter. It keeps a list of image files, lets the user choose an
 * output format and folder, shows a JPG preview of the selected file, and hands the list to
 * FormProgress for conversion. Files enter through the Add File(s) and Add Folder handlers, which
 * filter by extension and by full path and store each path in the row's Tag. FormMain_Load writes
 * into Properties.Settings.Default the tool, temp and help paths that ExecuteMagick, the preview
 * timer and the Help handlers read later, so Load must run before them. The output-format combo
 * index is the format key used throughout.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using System.Threading;



namespace _1AVMP3Converter
{
	/// <summary>
	/// InitializeComponent wires every event handler below, so renaming a handler here also means
	/// renaming it in that method.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Sorts rows by the text of one sub-item column using String.Compare, so numbers sort as
        /// text: in the Size(MB) column "10.5" comes before "9.2" in ascending order. Descending
        /// order just swaps the two arguments.
        /// </summary>
        private class ListViewItemComparer : System.Collections.IComparer
        {
            /// <summary>
            /// Sub-item index to compare; 0 is the row's own text, since SubItems[0] mirrors
            /// ListViewItem.Text.
            /// </summary>
            private int col;
            /// <summary>
            /// True sorts A to Z, false sorts Z to A.
            /// </summary>
            private bool bAscendent;
            public ListViewItemComparer()
            {
                // bAscendent keeps its default of false, so this comparer sorts the first column
                // in descending order.
                col = 0;
            }
            public ListViewItemComparer(int column, bool bAsc)
            {
                col = column;
                bAscendent = bAsc;
            }
            /// <summary>
            /// Every row this form adds has four sub-items, one per column, so any clicked column
            /// index is in range.
            /// </summary>
            public int Compare(object x, object y)
            {
                if ( bAscendent )
                    return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
                else
                    return String.Compare(((ListViewItem)y).SubItems[col].Text, ((ListViewItem)x).SubItems[col].Text);
            }
        }
        /// <summary>
        /// Holds the components created with it in InitializeComponent, the preview timer and the
        /// Convert context menu, and Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStrip TSMain;
		private System.Windows.Forms.ToolStripButton toolStripButtonAddFiles;
		private System.Windows.Forms.ToolStripButton toolStripButtonAddFolder;
		private System.Windows.Forms.ToolStrip toolStripManageList;
		private System.Windows.Forms.ToolStripButton toolStripRemoveItem;
		private System.Windows.Forms.ToolStripButton toolStripClearList;
		/// <summary>
		/// The file list. Row text is the name without extension, sub-items are the upper-case
		/// extension, the size in MB and the folder, and Tag holds the full path. The same control
		/// instance is passed to FormProgress.
		/// </summary>
		private System.Windows.Forms.ListView listView1;
		public System.Windows.Forms.ColumnHeader FileHeader;
		public System.Windows.Forms.ColumnHeader ExtensionHeader;
		private System.Windows.Forms.ColumnHeader SizeInMBs;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBoxOutputFormat;
		private System.Windows.Forms.TextBox textBoxOutputFolder;
		private System.Windows.Forms.Button buttonOutputFolderChange;
		private System.Windows.Forms.Button buttonOutputFolderOpen;
		private System.Windows.Forms.Button buttonOutputFormatOptions;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Button buttonConvert;
		private System.Windows.Forms.ToolStripButton toolStripButtonConvert;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton toolStripButtonAbout;
		private System.Windows.Forms.OpenFileDialog openFileDialogAddFiles;
		private System.Windows.Forms.ColumnHeader FileFolder;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton toolStripButtonBuyNow;
		private System.Windows.Forms.PictureBox pictureBoxPreview;
		/// <summary>
		/// Delays the preview after a selection change: listView1_SelectedIndexChanged enables it,
		/// and each tick switches it off again first.
		/// </summary>
		private System.Windows.Forms.Timer timerLoadPreview;
		private System.Windows.Forms.Button buttonEffects;
		private ToolStripStatusLabel toolStripStatusLabel1;
        private MenuStrip menuStrip1;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem exitToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem contentsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem buyNowToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem updatesToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem aboutToolStripMenuItem;
		/// <summary>
		/// Holds the Convert selected file and Convert all files items; both Convert buttons open
		/// it at the mouse position.
		/// </summary>
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem convertSelectedFileToolStripMenuItem;
		private ToolStripMenuItem convertAllFilesToolStripMenuItem;



		public FormMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		private void toolStripStatusLabel1_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Lays out controls against the window's outer Width and Height. The preview sits at the
		/// right edge and grows downward, the list fills the remaining width, and the folder and
		/// format rows stay at fixed distances from the bottom. At the minimum size of 797 by 388,
		/// the list is 609 wide and 145 high, the preview is 168 high, and the folder row's Top is
		/// 268.
		/// </summary>
		private void FormMain_Resize(object sender, System.EventArgs e)
		{
			pictureBoxPreview.Left = this.Width - pictureBoxPreview.Width;
			pictureBoxPreview.Height = this.Height - 220;
			listView1.Width =this.Width -  pictureBoxPreview.Width;
			listView1.Height = this.Height - 243;

			label1.Top = this.Height - 120;
			textBoxOutputFolder.Top = this.Height - 120;
			buttonOutputFolderChange.Top = this.Height - 120;
			buttonOutputFolderOpen.Top = this.Height -120;

			// The 58-high Convert button starts 4 pixels above the folder row.
			buttonConvert.Top = this.Height - 124;

			label2.Top = this.Height - 95;
			comboBoxOutputFormat.Top = this.Height - 95;
			buttonOutputFormatOptions.Top = this.Height - 95;
			buttonEffects.Top = this.Height - 95;

			// Keeps the 63-wide Convert button 85 pixels in from the window's right edge.
			buttonConvert.Left = this.Width - 85;
		}

		/// <summary>
		/// Takes the text after the last dot, upper-cases it and looks it up in a
		/// semicolon-delimited list. Wrapping it as ";EXT;" forces a whole-token match, so "EP" is
		/// not found inside ";EPS;" but "EPS" is. Example: "C:\img\a.Tif" gives "TIF", ";TIF;" is
		/// in the list, and the result is true.
		/// </summary>
		public bool Is_Valid_Image_Extension(string sfile)
		{
			string sExtension;
			string sFileExt;
			string sValidExt;

			int ipos;
			int icount;
			bool bretval = false;

			// Scans backward from the last character. icount counts the characters passed, which
			// equals the extension length once the dot is reached. A path with no dot returns
			// false.
			ipos = sfile.Length - 1;
			icount = 0;
			while (sfile.Substring(ipos,1) != ".")
			{
				ipos = ipos - 1;
				if (ipos == -1)
				{
					return false;
				}
				icount = icount + 1;
			}

			// A name ending in a dot gives an empty extension; ";;" does not occur in the list, so
			// such a file is rejected.
			sExtension = sfile.Substring(ipos+1,icount);
			sFileExt = sExtension.ToUpper();

			// The list must begin with a semicolon and every part must end with one, or the first
			// or last entry could never match.
			sValidExt = ";JPG;PNG;GIF;BMP;TIF;TIFF;ICO;PDF;DPX;J2C;J2K;JP2;PAM;PBM;PCX;PGM;PPM;RAS;RGB;SGI;TGA;WEBP;XBM;YUV;VIFF;WBMP;WMF;WPG;XCF;XPM;";
			sValidExt = sValidExt + "AAI;ART;ARW;AVS;BPG;BRF;CALS;CGM;CIN;CMYK;CMYKA;CR2;CRW;CUT;DCM;DCR;DCX;DDS;DJVU;DNG;EMF;EPDF;EPI;EPS;EPS2;EPS3;EPSF;EPSI;EPT;EXR;FAX;";
			sValidExt = sValidExt + "FIG;FITS;FPX;GPLT;GRAY;HDR;HPGL;HRZ;JBIG;JNG;JPEG;MAN;MAT;MIFF;MNG;MRW;MTV;MVG;NEF;ORF;OTB;P7;PALM;PICT;PIX;PNM;PPM;PSD;PTIF;PWP;RAD;";
			sValidExt = sValidExt + "RAF;RGB;RGBA;RFG;RLA;RLE;SCT;SFW;SUN;SVG;TIM;UYVY;VICAR;";
			
			sExtension =  ";" + sFileExt + ";";
			icount = sValidExt.IndexOf(sExtension);
			if (icount >= 0)
			{
				bretval = true;
			}

		
			return bretval;
		}

		/// <summary>
		/// Linear search of the rows that compares Tag with case-sensitive string equality, so
		/// "C:\A.jpg" and "c:\a.jpg" count as different files. Both add handlers call it once per
		/// candidate, so cost grows with the list length.
		/// </summary>
		public bool Exists_In_The_List_Image(string sfile)
		{
			int ipos;
			bool bretval = false;

			for (ipos = 0;ipos < listView1.Items.Count;ipos++)
			{
				// Both add handlers set Tag to the full path on every row they create, so Tag is
				// set here.
				if (listView1.Items[ipos].Tag.ToString() == sfile)
				{
					bretval = true;
					break;
				}
			}

			return bretval;
		}

		/// <summary>
		/// Returns the text after the last directory separator, or "-1" when there is none. For
		/// "C:\img\photo.jpg" this is "photo.jpg".
		/// </summary>
		public string Get_File_Name_Alone(string sfile)
		{
			string sretval;
			int ipos,icount;
			ipos = sfile.Length - 1;
			icount = 0;
			while (sfile.Substring(ipos,1) != Path.DirectorySeparatorChar.ToString())
			{
				ipos = ipos - 1;
				if (ipos == -1)
				{
					return "-1";
				}
				icount = icount + 1;
			}

			// icount is the number of characters after the separator, so this takes exactly the
			// name part.
			sretval = sfile.Substring(ipos+1,icount);
			return sretval;
		}

		/// <summary>
		/// Same backward scan as Is_Valid_Image_Extension, but returns the upper-case extension,
		/// e.g. "PNG" for "C:\img\a.png", or "-1" when there is no dot. The result is the text
		/// shown in the Format column.
		/// </summary>
		public string Get_File_Extension(string sfile)
		{
			int ipos,icount;
			ipos = sfile.Length - 1;
			icount = 0;
			while (sfile.Substring(ipos,1) != ".")
			{
				ipos = ipos - 1;
				if (ipos == -1)
				{
					return "-1";
				}
				icount = icount + 1;
			}


			string sExtension = sfile.Substring(ipos+1,icount);
			string sretval = sExtension.ToUpper();
			return sretval;
		}

		/// <summary>
		/// Returns everything before the last directory separator, without the separator, or "-1"
		/// when there is none. "C:\img\photo.jpg" gives "C:\img", and a file at a drive root gives
		/// just "C:".
		/// </summary>
		public string Get_File_Path_Alone(string sfile)
		{
			string sretval;
			int ipos,icount;
			ipos = sfile.Length - 1;
			icount = 0;
			while (sfile.Substring(ipos,1) != Path.DirectorySeparatorChar.ToString())
			{
				ipos = ipos - 1;
				if (ipos == -1)
				{
					return "-1";
				}
				icount = icount + 1;
			}
			
			// ipos is the separator's index, so the first ipos characters are the folder without
			// its trailing separator.
			sretval = sfile.Substring(0,ipos);
			return sretval;
		}

		/// <summary>
		/// Divides twice by 1024: 1,048,576 bytes give 1.0, and 3,500,000 bytes give
		/// 3.337860107421875. The divisions run in float and the result is widened to double.
		/// </summary>
		static double ConvertBytesToMegabytes(long bytes)
		{
		 return (bytes / 1024f) / 1024f;
		}


		/// <summary>
		/// Finds the last dot, then the nearest directory separator before it, and returns the text
		/// between them. "C:\img\my.photo.png" gives "my.photo". Returns "-1" if either mark is
		/// missing.
		/// </summary>
		public string Get_File_Name_Alone_Without_Ext(string sfile)
		{
			string sretval;
			int ipos,icount;
			ipos = sfile.Length - 1;
			icount = 0;
			while (sfile.Substring(ipos,1) != ".")
			{
				ipos = ipos - 1;
				if (ipos == -1)
				{
					return "-1";
				}
			}

			// After the first loop, ipos is at the last dot; icount keeps that position while the
			// second loop moves ipos back to the separator.
			icount = ipos;

			// The second scan starts at the dot and moves left, so it stops at the separator
			// nearest the extension.
			while (sfile.Substring(ipos,1) != Path.DirectorySeparatorChar.ToString())
			{
				ipos = ipos - 1;
				if (ipos == -1)
				{
					return "-1";
				}
			}

			// The length is the gap between separator and dot. In the summary's example the
			// separator is at 6 and the dot at 15, so Substring(7, 8) gives "my.photo".
			sretval = sfile.Substring(ipos+1,icount - ipos -1);
			return sretval;
		}

		/// <summary>
		/// Adds each chosen file once, skipping unsupported extensions and paths already on the
		/// list. The dialog filter only narrows what the dialog shows; Is_Valid_Image_Extension
		/// still decides what is accepted.
		/// </summary>
		private void toolStripButtonAddFiles_Click(object sender, System.EventArgs e)
		{
			// The filter string has the form description|patterns, with the patterns joined by
			// semicolons.
			openFileDialogAddFiles.Filter = "Image files (*.jpg,*.png,*.gif,*.bmp,*.tif,*.tiff,*.ico,*.dpx,*.j2c,*.j2k,*.jp2,*.pam,*.pbm,*.pcx,*.pgm,*.ppm,*.rgb,*.sgi,*.tga,*.webp,*.xbm,*.yuv,*.viff,*.wbmp,*.wmf,*.wpg,*.xcf,*.xpm,*.aai,*.art,*.arw,*.avs,*.bpg,*.brf,*.cals,*.cgm,*.cin,*.cmyk,*.cmyka,*.cr2,*.crw,*.cut,*.dcm,*.dcr,*.dcx,*.dds,*.djvu,*.dng,*.emf,*.epdf,*.epi,*.eps,*.eps2,*.eps3,*.epsf,*.epsi,*.ept,*.exr,*.fax,*.fig,*.fits,*.fpx,*.gplt,*.gray,*.hdr,*.hpgl,*.hrz,*.jbig,*.jng,*.jpeg,*.man,*.mat,*.miff,*.mng,*.mrw,*.mtv,*.mvg,*.nef,*.orf,*.otb,*.p7,*.palm,*.pict,*.pix,*.pnm,*.ptif,*.pwp,*.rad,*.raf,*.rgba,*.rfg,*.rla,*.rle,*.sct,*.sfw,*.sun,*.svg,*.tim,*.uyvy,*.vicar)|*.jpg;*.png;*.gif;*.bmp;*.tif;*.tiff;*.ico;*.dpx;*.j2c;*.j2k;*.jp2;*.pam;*.pbm;*.pcx;*.pgm;*.ppm;*.rgb;*.sgi;*.tga;*.webp;*.xbm;*.yuv;*.viff;*.wbmp;*.wmf;*.wpg;*.xcf;*.xpm;*.aai;*.art;*.arw;*.avs;*.bpg;*.brf;*.cals;*.cgm;*.cin;*.cmyk;*.cmyka;*.cr2;*.crw;*.cut;*.dcm;*.dcr;*.dcx;*.dds;*.djvu;*.dng;*.emf;*.epdf;*.epi;*.eps;*.eps2;*.eps3;*.epsf;*.epsi;*.ept;*.exr;*.fax;*.fig;*.fits;*.fpx;*.gplt;*.gray;*.hdr;*.hpgl;*.hrz;*.jbig;*.jng;*.jpeg;*.man;*.mat;*.miff;*.mng;*.mrw;*.mtv;*.mvg;*.nef;*.orf;*.otb;*.p7;*.palm;*.pict;*.pix;*.pnm;*.ptif;*.pwp;*.rad;*.raf;*.rgba;*.rfg;*.rla;*.rle;*.sct;*.sfw;*.sun;*.svg;*.tim;*.uyvy;*.vicar";
			

			DialogResult result = openFileDialogAddFiles.ShowDialog();
			if( result == DialogResult.OK ){

				// FileNames holds every picked file, because the dialog has Multiselect on.
				string[] arrFile = openFileDialogAddFiles.FileNames;
			
			
				int num = arrFile.Length;

				string strExt, strMB, sFile, strpath;
			
				for(int i = 0; i < num; ++i)
				{
					if (Is_Valid_Image_Extension(arrFile[i]) == false )
					{
						continue;
					}
					else
					{
						//File is a valid type
						if ( Exists_In_The_List_Image(arrFile[i]) == true )
						{
							//File is already on the List
							continue;
						}
						else
						{
							long size;
			
							FileInfo oFileInformation = new System.IO.FileInfo(arrFile[i]);
							// The size is read once, when the file is added, and is not refreshed
							// later.
							size = oFileInformation.Length;

							double dsize = ConvertBytesToMegabytes(size);
							
							strExt = Get_File_Extension(arrFile[i]);
							string sSize = dsize.ToString();
							// Keeps at most six characters of the current-culture text, which
							// truncates instead of rounding: 3.337860107421875 becomes "3.3378",
							// and 1 stays "1".
							strMB = sSize.Substring(0, Math.Min(6, sSize.Length));
							strpath = Get_File_Path_Alone(arrFile[i]);

                            System.Windows.Forms.ListViewItem newitem = new System.Windows.Forms.ListViewItem();

							// The row text is the bare name; the full path is kept only in Tag,
							// which the duplicate check and the preview read.
							sFile = Get_File_Name_Alone_Without_Ext(arrFile[i]);
                            newitem.Text = sFile;
                            newitem.SubItems.Add(strExt);
                            newitem.SubItems.Add(strMB);
                            newitem.SubItems.Add(strpath);
                            newitem.Tag = arrFile[i];
                            listView1.Items.Add(newitem);
                            // Clear disables the Convert button; a file in the list enables it again.
                            toolStripButtonConvert.Enabled = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds the supported images found directly inside one chosen folder, using the same checks
		/// and row layout as Add File(s). Directory.GetFiles with no search option does not descend
		/// into subfolders. A cancelled dialog returns before anything is read.
		/// </summary>
		private void toolStripButtonAddFolder_Click(object sender, System.EventArgs e)
		{
			string sPath;

			DialogResult result = folderBrowserDialog1.ShowDialog();
			if( result == DialogResult.OK ){

				sPath = folderBrowserDialog1.SelectedPath;

			}
			else
			{
				return;
			}


			string strExt, strMB, sFile, strpath, strSize;
			

			// Files are taken in the order the file system returns them.
			string[] arrFile = Directory.GetFiles(sPath);
			int num = arrFile.Length;

			for(int i = 0; i < num; ++i)
			{
				if (Is_Valid_Image_Extension(arrFile[i]) == false )
				{
					continue;
				}
				else
				{
					//File is a valid type
					if ( Exists_In_The_List_Image(arrFile[i]) == true )
					{
						//File is already on the List
						continue;
					}
					else
					{
						long size;
			
						FileInfo oFileInformation = new System.IO.FileInfo(arrFile[i]);
						size = oFileInformation.Length;

						double dsize = ConvertBytesToMegabytes(size);
							
						strExt = Get_File_Extension(arrFile[i]);
						strSize = dsize.ToString();
						strMB = strSize.Substring(0, Math.Min(6, strSize.Length));
						strpath = Get_File_Path_Alone(arrFile[i]);

                        System.Windows.Forms.ListViewItem newitem = new System.Windows.Forms.ListViewItem();
							
						sFile = Get_File_Name_Alone_Without_Ext(arrFile[i]);
                        newitem.Text = sFile;
                        newitem.Tag = arrFile[i];
                        newitem.SubItems.Add(strExt);
                        newitem.SubItems.Add(strMB);
                        newitem.SubItems.Add(strpath);
                        listView1.Items.Add(newitem);
                        // Any accepted file turns the toolbar Convert button back on after a
                        // Clear.
                        toolStripButtonConvert.Enabled = true;
						
					}
				}
			}

		}

		/// <summary>
		/// The list allows only one selection, so at most one row is removed. With nothing selected
		/// this does nothing.
		/// </summary>
		private void toolStripRemoveItem_Click(object sender, System.EventArgs e)
		{

			if ( listView1.SelectedItems.Count > 0)
			{
				listView1.SelectedItems[0].Remove();
				listView1.Refresh();
			}
		}

		private void toolStripClearList_Click(object sender, System.EventArgs e)
		{
			listView1.Items.Clear();
			// Only the toolbar Convert button is disabled. buttonConvert stays enabled, and
			// Start_Conversion_Process reports the empty list if it is used. The preview image is
			// left as it was.
			toolStripButtonConvert.Enabled = false;
		}

		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Fires on both selection and deselection. It only starts the timer; the preview is
            // built later in timerLoadPreview_Tick.
            timerLoadPreview.Enabled = true;
		}

		/// <summary>
		/// Runs the executable named in s_ffmpeg_File, which FormMain_Load sets to magick.exe, with
		/// sCmd as the whole argument string and no window. It blocks the calling UI thread until
		/// the process exits, and returns its exit code. Nothing is quoted here, so callers must
		/// quote paths themselves.
		/// </summary>
		public static int ExecuteMagick(string sCmd)
		{
            Process p = new System.Diagnostics.Process();
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.FileName = _1AVMP3Converter.Properties.Settings.Default.s_ffmpeg_File;
			p.StartInfo.WorkingDirectory = _1AVMP3Converter.Properties.Settings.Default.ffmpeg_path;
			p.StartInfo.Arguments = sCmd;
			p.Start();
            p.WaitForExit();

			// The exit code is read before Dispose, which releases the process handle the code
			// comes from.
			int iExitcode = p.ExitCode;
			
			p.Dispose();
			return iExitcode;
		}



        /// <summary>
        /// Sets up paths and settings that other handlers depend on: appPath for the help file, the
        /// tool file and working folder for ExecuteMagick, and the temp folder for previews. It
        /// then restores the saved format and output folder.
        /// </summary>
        private void FormMain_Load(object sender, System.EventArgs e)
        {

            // Licensed builds hide both Buy Now entries and the separators next to them.
            if (_1AVMP3Converter.Properties.Settings.Default.TrialVersion == false)
            {
                this.toolStripButtonBuyNow.Visible = false;
                this.toolStripSeparator3.Visible = false;
                this.buyNowToolStripMenuItem.Visible = false;
                this.toolStripSeparator6.Visible = false;
            }

            _1AVMP3Converter.Properties.Settings.Default.appPath = Path.GetDirectoryName(Application.ExecutablePath);

            // The tool folder is under the user's Documents folder and ends with a separator;
            // ExecuteMagick uses it as the working directory.
            _1AVMP3Converter.Properties.Settings.Default.ffmpeg_path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\DORLAREL Image Converter\\ffmpeg\\";
            _1AVMP3Converter.Properties.Settings.Default.s_ffmpeg_File = String.Format("{0}\\{1}", _1AVMP3Converter.Properties.Settings.Default.ffmpeg_path, "magick.exe");

            _1AVMP3Converter.Properties.Settings.Default.s_Settings_File = String.Format("{0}\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\DORLAREL Image Converter\\runtime\\", "settings.txt");
            // Ends with a separator, so the preview code can append a file name directly.
            _1AVMP3Converter.Properties.Settings.Default.s_Temp_Path = String.Format("{0}", Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\DORLAREL Image Converter\\Temp\\");

            //Now Delete The Temp folder
            string[] sTempFiles;
            // Deletes the files directly inside the temp folder, where earlier runs left their
            // previews. GetFiles throws if the folder is missing, and that stops the rest of Load.
            sTempFiles = System.IO.Directory.GetFiles(_1AVMP3Converter.Properties.Settings.Default.s_Temp_Path);
            foreach (string sTempFile in sTempFiles)
            {
                System.IO.File.Delete(sTempFile);
            }

            // The order of these entries is the format key. The index is saved in
            // APP_Output_Format, passed to FormProgress, and matched by three switches in this
            // form. For example, 4 is bmp, 43 j2c, 48 jpg, 69 png, 88 tif and 95 webp. Inserting
            // or removing an entry shifts every index after it.
            this.comboBoxOutputFormat.Items.Add(".aai (AAI Dune image)");
            this.comboBoxOutputFormat.Items.Add(".art (PFS: 1st Publisher)");
            this.comboBoxOutputFormat.Items.Add(".arw (Sony Digital Camera Alpha Raw Image Format)");
            this.comboBoxOutputFormat.Items.Add(".avs (AVS X image)");
            this.comboBoxOutputFormat.Items.Add(".bmp (Microsoft Windows bitmap)");
            this.comboBoxOutputFormat.Items.Add(".bpg (Better Portable Graphics)");
            this.comboBoxOutputFormat.Items.Add(".brf (Braille Ready Format)");
            this.comboBoxOutputFormat.Items.Add(".cals (Continuous Acquisition and Life-cycle Support Type 1 image)");
            this.comboBoxOutputFormat.Items.Add(".cgm (Computer Graphics Metafile)");
            this.comboBoxOutputFormat.Items.Add(".cin (Kodak Cineon Image Format)");
            this.comboBoxOutputFormat.Items.Add(".cmyk (Raw cyan, magenta, yellow, and black samples)");
            this.comboBoxOutputFormat.Items.Add(".cmyka (Raw cyan, magenta, yellow, black, and alpha samples)");
            this.comboBoxOutputFormat.Items.Add(".cr2 (Canon Digital Camera Raw Image Format)");
            this.comboBoxOutputFormat.Items.Add(".crw (Canon Digital Camera Raw Image Format)");
            this.comboBoxOutputFormat.Items.Add(".cut (DR Halo)");
            this.comboBoxOutputFormat.Items.Add(".dcm (Digital Imaging and Communications in Medicine)");
            this.comboBoxOutputFormat.Items.Add(".dcr (Kodak Digital Camera Raw Image File)");
            this.comboBoxOutputFormat.Items.Add(".dcx (ZSoft IBM PC multi-page Paintbrush image)");
            this.comboBoxOutputFormat.Items.Add(".dds (Microsoft Direct Draw Surface)");
            this.comboBoxOutputFormat.Items.Add(".djvu");
            this.comboBoxOutputFormat.Items.Add(".dng (Digital Negative)");
            this.comboBoxOutputFormat.Items.Add(".dpx (SMPTE Digital Moving Picture Exchange)");
            this.comboBoxOutputFormat.Items.Add(".emf (Microsoft Enhanced Metafile)");
            this.comboBoxOutputFormat.Items.Add(".epdf (Encapsulated Portable Document Format)");
            this.comboBoxOutputFormat.Items.Add(".epi (Adobe Encapsulated PostScript Interchange format)");
            this.comboBoxOutputFormat.Items.Add(".eps (Adobe Encapsulated PostScript)");
            this.comboBoxOutputFormat.Items.Add(".eps2 (Adobe Level II Encapsulated PostScript)");
            this.comboBoxOutputFormat.Items.Add(".eps3 (Adobe Level III Encapsulated PostScript)");
            this.comboBoxOutputFormat.Items.Add(".epsf (Adobe Encapsulated PostScript)");
            this.comboBoxOutputFormat.Items.Add(".epsi (Adobe Encapsulated PostScript Interchange format)");
            this.comboBoxOutputFormat.Items.Add(".ept (Adobe Encapsulated PostScript Interchange format with TIFF preview)");
            this.comboBoxOutputFormat.Items.Add(".exr (High dynamic-range (HDR) file format)");
            this.comboBoxOutputFormat.Items.Add(".fax (Group 3 TIFF)");
            this.comboBoxOutputFormat.Items.Add(".fig (FIG graphics format)");
            this.comboBoxOutputFormat.Items.Add(".fits (Flexible Image Transport System)");
            this.comboBoxOutputFormat.Items.Add(".fpx (FlashPix Format)");
            this.comboBoxOutputFormat.Items.Add(".gif (CompuServe Graphics Interchange Format)");
            this.comboBoxOutputFormat.Items.Add(".gplt (Gnuplot plot files)");
            this.comboBoxOutputFormat.Items.Add(".gray (Raw gray samples)");
            this.comboBoxOutputFormat.Items.Add(".hdr (Radiance RGBE image format)");
            this.comboBoxOutputFormat.Items.Add(".hpgl (HP-GL plotter language)");
            this.comboBoxOutputFormat.Items.Add(".hrz (Slow Scane TeleVision)");
            this.comboBoxOutputFormat.Items.Add(".ico (Microsoft icon)");
            this.comboBoxOutputFormat.Items.Add(".j2c (JPEG-2000 Code)");
            this.comboBoxOutputFormat.Items.Add(".j2k (JPEG-2000 Code)");
            this.comboBoxOutputFormat.Items.Add(".jbig (Joint Bi-level Image experts Group file interchange format)");
            this.comboBoxOutputFormat.Items.Add(".jng (Multiple-image Network Graphics)");
            this.comboBoxOutputFormat.Items.Add(".jp2 (JPEG-2000 JP2 File Format)");
            this.comboBoxOutputFormat.Items.Add(".jpg (Joint Photographic Experts Group)");
            this.comboBoxOutputFormat.Items.Add(".jpeg (Joint Photographic Experts Group JFIF format)");
            this.comboBoxOutputFormat.Items.Add(".man (Unix reference manual pages)");
            this.comboBoxOutputFormat.Items.Add(".mat (MATLAB image format)");
            this.comboBoxOutputFormat.Items.Add(".miff (Magick image file format)");
            this.comboBoxOutputFormat.Items.Add(".mng (Multiple-image Network Graphics)");
            this.comboBoxOutputFormat.Items.Add(".mrw (Sony (Minolta) Raw Image File)");
            this.comboBoxOutputFormat.Items.Add(".mtv (MTV Raytracing image format)");
            this.comboBoxOutputFormat.Items.Add(".mvg (Magick Vector Graphics)");
            this.comboBoxOutputFormat.Items.Add(".nef (Nikon Digital SLR Camera Raw Image File)");
            this.comboBoxOutputFormat.Items.Add(".orf (Olympus Digital Camera Raw Image File)");
            this.comboBoxOutputFormat.Items.Add(".otb (On-the-air Bitmap)");
            this.comboBoxOutputFormat.Items.Add(".p7 (Xv Visual Schnauzer thumbnail format)");
            this.comboBoxOutputFormat.Items.Add(".palm (Palm pixmap)");
            this.comboBoxOutputFormat.Items.Add(".pam (Common 2-dimensional bitmap format)");
            this.comboBoxOutputFormat.Items.Add(".pbm (Portable bitmap format (black and white))");
            this.comboBoxOutputFormat.Items.Add(".pcx (ZSoft IBM PC Paintbrush file)");
            this.comboBoxOutputFormat.Items.Add(".pdf (Portable Document Format)");
            this.comboBoxOutputFormat.Items.Add(".pgm (Portable graymap format (gray scale))");
            this.comboBoxOutputFormat.Items.Add(".pict (Apple Macintosh QuickDraw/PICT file)");
            this.comboBoxOutputFormat.Items.Add(".pix (Alias/Wavefront RLE image format)");
            this.comboBoxOutputFormat.Items.Add(".png (Portable Network Graphics)");
            this.comboBoxOutputFormat.Items.Add(".pnm (Portable anymap)");
            this.comboBoxOutputFormat.Items.Add(".ppm (Portable pixmap format (color))");
            this.comboBoxOutputFormat.Items.Add(".psd (Adobe Photoshop bitmap file)");
            this.comboBoxOutputFormat.Items.Add(".ptif (Pyramid encoded TIFF)");
            this.comboBoxOutputFormat.Items.Add(".pwp (Seattle File Works multi-image file)");
            this.comboBoxOutputFormat.Items.Add(".rad (Radiance image file)");
            this.comboBoxOutputFormat.Items.Add(".raf (Fuji CCD-RAW Graphic File)");
            this.comboBoxOutputFormat.Items.Add(".rgb (Raw red, green, and blue samples)");
            this.comboBoxOutputFormat.Items.Add(".rgba (Raw red, green, blue, and alpha samples)");
            this.comboBoxOutputFormat.Items.Add(".rfg (LEGO Mindstorms EV3 Robot Graphics File)");
            this.comboBoxOutputFormat.Items.Add(".rla (Alias/Wavefront image file)");
            this.comboBoxOutputFormat.Items.Add(".rle (Utah Run length encoded image file)");
            this.comboBoxOutputFormat.Items.Add(".sct (Scitex Continuous Tone Picture)");
            this.comboBoxOutputFormat.Items.Add(".sgi (Irix RGB image)");
            this.comboBoxOutputFormat.Items.Add(".sfw (Seattle File Works image)");
            this.comboBoxOutputFormat.Items.Add(".sun (SUN Rasterfile)");
            this.comboBoxOutputFormat.Items.Add(".svg (Scalable Vector Graphics)");
            this.comboBoxOutputFormat.Items.Add(".tga (Truevision Targa image)");
            this.comboBoxOutputFormat.Items.Add(".tif (Tagged Image File Format)");
            this.comboBoxOutputFormat.Items.Add(".tiff (Tagged Image File Format)");
            this.comboBoxOutputFormat.Items.Add(".tim (PSX TIM file)");
            this.comboBoxOutputFormat.Items.Add(".uyvy (Interleaved YUV raw image)");
            this.comboBoxOutputFormat.Items.Add(".vicar (VICAR rasterfile format)");
            this.comboBoxOutputFormat.Items.Add(".viff (Khoros Visualization Image File Format)");
            this.comboBoxOutputFormat.Items.Add(".wbmp (Wireless bitmap)");
            this.comboBoxOutputFormat.Items.Add(".webp (Weppy image format)");
            this.comboBoxOutputFormat.Items.Add(".wmf (Windows Metafile)");
            this.comboBoxOutputFormat.Items.Add(".wpg (Word Perfect Graphics File)");
            this.comboBoxOutputFormat.Items.Add(".xbm (X Windows system bitmap, black and white)");
            this.comboBoxOutputFormat.Items.Add(".xcf (GIMP image)");
            this.comboBoxOutputFormat.Items.Add(".xpm (X Windows system pixmap)");
            this.comboBoxOutputFormat.Items.Add(".yuv (CCIR 601 4:1:1)");
            // A saved index outside 0 to 101 throws here. Changing SelectedIndex from -1 also
            // raises SelectedIndexChanged, so that handler runs its own switch and saves the
            // setting back.
            this.comboBoxOutputFormat.SelectedIndex = _1AVMP3Converter.Properties.Settings.Default.APP_Output_Format;
            // The button is disabled first, so only the formats listed below turn Options on.
            this.buttonOutputFormatOptions.Enabled = false;

            // Uses the same table as comboBoxOutputFormat_SelectedIndexChanged, and each index
            // that enables the button has a dialog in buttonOutputFormatOptions_Click. Cases that
            // only break leave the button disabled, the same as an unlisted index.
            switch (comboBoxOutputFormat.SelectedIndex)
            {
                case 4:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 5:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 6:
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 10:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 11:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 18:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 21:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 31:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 36:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 37:
                    break;
                case 38:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 43:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 44:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 45:
                    break;
                case 46:
                    break;
                case 47:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 48:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 49:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 50:
                    break;
                case 51:
                    break;
                case 52:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 65:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 69:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 77:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 78:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 88:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 89:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
                case 95:
                    buttonOutputFormatOptions.Enabled = true;
                    break;
            }

            // An empty saved folder falls back to the user's Pictures folder, which is saved at
            // once so later runs keep it.
            string sDest = _1AVMP3Converter.Properties.Settings.Default.s_Output_Folder;
            if (sDest.Length == 0)
            {
                sDest = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                _1AVMP3Converter.Properties.Settings.Default.s_Output_Folder = sDest;
                _1AVMP3Converter.Properties.Settings.Default.Save();
            }

            this.textBoxOutputFolder.Text = _1AVMP3Converter.Properties.Settings.Default.s_Output_Folder;

            // The title and status text come from settings and replace the values set in
            // InitializeComponent.
            this.Text = _1AVMP3Converter.Properties.Settings.Default.AppTitleBar;

            string sAppTitle = "DORLAREL Image Converter v.:";
            sAppTitle = sAppTitle + _1AVMP3Converter.Properties.Settings.Default.AppVersion + " DralaNex Software";

            // Items[0] is toolStripStatusLabel1, the only item on the status strip.
            statusStrip1.Items[0].Text = sAppTitle;
		}

		/// <summary>
		/// Opens the folder picker at the current output folder and saves a new choice at once.
		/// Cancel keeps the old folder.
		/// </summary>
		private void buttonOutputFolderChange_Click(object sender, System.EventArgs e)
		{
			folderBrowserDialog1.SelectedPath = _1AVMP3Converter.Properties.Settings.Default.s_Output_Folder;
			DialogResult result = folderBrowserDialog1.ShowDialog();
			if( result == DialogResult.OK ){
				_1AVMP3Converter.Properties.Settings.Default.s_Output_Folder = folderBrowserDialog1.SelectedPath;
				_1AVMP3Converter.Properties.Settings.Default.Save();
				this.textBoxOutputFolder.Text = _1AVMP3Converter.Properties.Settings.Default.s_Output_Folder;
			}
		}

		/// <summary>
		/// Opens the output folder through shell execution. StartInfo is passed to
		/// Program.Name_Desktop_Opener before Start, so anything that method sets applies to this
		/// launch.
		/// </summary>
		private void buttonOutputFolderOpen_Click(object sender, System.EventArgs e)
		{
            System.Diagnostics.Process p = new System.Diagnostics.Process();
			p.StartInfo.UseShellExecute = true;
            p.StartInfo.FileName = _1AVMP3Converter.Properties.Settings.Default.s_Output_Folder;
			Program.Name_Desktop_Opener(p.StartInfo);
			p.Start();
			p.Dispose();

		}

		private void toolStripButtonAbout_Click(object sender, System.EventArgs e)
		{
            AboutBox1 fm = new AboutBox1();
            fm.ShowDialog();

		}

		private void toolStripButtonHelp_Click(object sender, System.EventArgs e)
		{
			string sHelp;
			// The path is built from appPath, which FormMain_Load sets.
			sHelp = _1AVMP3Converter.Properties.Settings.Default.appPath + "\\DORLAREL-Image-Converter-Help.CHM";
			Help.ShowHelp(this, sHelp);
		}

		/// <summary>
		/// Runs on user changes and once during Load. Its switch must stay in step with the one in
		/// FormMain_Load and with buttonOutputFormatOptions_Click.
		/// </summary>
		private void comboBoxOutputFormat_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.buttonOutputFormatOptions.Enabled = false;
			switch (comboBoxOutputFormat.SelectedIndex)
			{
				case 4:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 5:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 6:
					break;
				case 7:
					break;
				case 8:
					break;
				case 9:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 10:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 11:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 18:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 21:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 31:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 36:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 37:
					break;
				case 38:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 43:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 44:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 45:
					break;
				case 46:
					break;
				case 47:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 48:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 49:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 50:
					break;
				case 51:
					break;
				case 52:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 65:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 69:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 77:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 78:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 88:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 89:
					buttonOutputFormatOptions.Enabled = true;
					break;
				case 95:
					buttonOutputFormatOptions.Enabled = true;
					break;
			}
			// Each change is saved at once, so the next start restores this format.
			_1AVMP3Converter.Properties.Settings.Default.APP_Output_Format = comboBoxOutputFormat.SelectedIndex;
			_1AVMP3Converter.Properties.Settings.Default.Save();

		}


		/// <summary>
		/// Checks the list and the selection, then opens FormProgress modally with the shared
		/// ListView, the format index, the mode flag and the row to convert. An empty list stops
		/// both modes with a message. With bSelectedOnly true and no selection, it shows a message
		/// and opens nothing.
		/// </summary>
		private void Start_Conversion_Process(bool bSelectedOnly)
		{
			if (listView1.Items.Count == 0)
			{
				MessageBox.Show("There are no files on the list.","DORLAREL Image Converter",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				return;
			}

			bool bSelectedIndex = true;
			try
			{
				// SelectedItems[0] throws when nothing is selected, and the catch turns that into
				// bSelectedIndex = false.
				int ipos = listView1.SelectedItems[0].Index;
			}
			catch
			{
				bSelectedIndex = false;
			}

			if (bSelectedOnly == true)
			{
				//In this case User wants to convert only the selected file
				if (bSelectedIndex == true)
				{
					//An index was selected
					FormProgress frmProgress = new FormProgress();

					frmProgress.listView1 = listView1;
					frmProgress.iImageFormat = this.comboBoxOutputFormat.SelectedIndex;
					frmProgress.bSelectedFileOnly = bSelectedOnly;
					// This is the row's current position, which depends on any sort applied by a
					// column click.
					frmProgress.iSelectedItem = listView1.SelectedItems[0].Index;

					frmProgress.ShowDialog();

				}
				else
				{
					MessageBox.Show("There is no item selected.","DORLAREL Image Converter",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
					return;
				}
			}
			else
			{
				//In this case User wants to convert all the files on the list
				FormProgress frmProgress = new FormProgress();

				frmProgress.listView1 = listView1;
				frmProgress.iImageFormat = this.comboBoxOutputFormat.SelectedIndex;
				frmProgress.bSelectedFileOnly = bSelectedOnly;
				// In all-files mode the index is fixed at 0 and the current selection plays no
				// part.
				frmProgress.iSelectedItem = 0;

				frmProgress.ShowDialog();
			}
		}

		/// <summary>
		/// Both Convert buttons only open the context menu at the mouse; its two items choose the
		/// mode.
		/// </summary>
		private void toolStripButtonConvert_Click(object sender, EventArgs e)
		{
			contextMenuStrip1.Show(Cursor.Position);
		}

		private void buttonConvert_Click(object sender, EventArgs e)
		{
			contextMenuStrip1.Show(Cursor.Position);
		}

		/// <summary>
		/// Opens the option dialog for the chosen format. Several formats share one dialog and are
		/// told apart by a field. FormJPEG2000, FormTIFF and FormJPEG receive the combo index
		/// itself. FormCIN receives 0 for CIN or 1 for DPX. FormCMYK receives 0 to 3, with CMYK and
		/// CMYKA both 0 and RGB and RGBA both 3.
		/// </summary>
		private void buttonOutputFormatOptions_Click(object sender, EventArgs e)
		{
			switch (comboBoxOutputFormat.SelectedIndex)
			{
				case 4: //BMP
					FormBMP frmBMP = new FormBMP();
					frmBMP.ShowDialog();
					break;

				case 43: //J2C
					FormJPEG2000 frmJ2C = new FormJPEG2000();
					frmJ2C.m_type = 43;
					frmJ2C.ShowDialog();
					break;

				case 44: //J2K
					FormJPEG2000 frmJ2K = new FormJPEG2000();
					frmJ2K.m_type = 44;
					frmJ2K.ShowDialog();
					break;

				case 47: //JP2
					FormJPEG2000 frmJP2 = new FormJPEG2000();
					frmJP2.m_type = 47;
					frmJP2.ShowDialog();
					break;

				case 48: //JPG
					FormJPEG frmJPG = new FormJPEG();
					frmJPG.iImageFormat = 48;
					frmJPG.ShowDialog();
					break;

				case 49: //JPEG
					FormJPEG frmJPEG = new FormJPEG();
					frmJPEG.iImageFormat = 49;
					frmJPEG.ShowDialog();
					break;

				// FormJPEG also serves BPG, which it receives as iImageFormat 5.
				case 5: //BPG
					FormJPEG frmBPG = new FormJPEG();
					frmBPG.iImageFormat = 5;
					frmBPG.ShowDialog();
					break;

				case 65: //PDF
					FormPDF frmPDF = new FormPDF();
					frmPDF.ShowDialog();
					break;

				case 9: //CIN
					FormCIN frmCIN = new FormCIN();
					frmCIN.m_type = 0;
					frmCIN.ShowDialog();
					break;

				case 10: //CMYK
					FormCMYK frmCMYK = new FormCMYK();
					frmCMYK.m_type = 0;
					frmCMYK.ShowDialog();
					break;

				case 11: //CMYKA
					FormCMYK frmCMYKA = new FormCMYK();
					frmCMYKA.m_type = 0;
					frmCMYKA.ShowDialog();
					break;

				case 18: //DDS
					FormDDS frmDDS = new FormDDS();
					frmDDS.ShowDialog();
					break;

				case 21: //DPX
					FormCIN frmDPX = new FormCIN();
					frmDPX.m_type = 1;
					frmDPX.ShowDialog();
					break;

				case 31: //EXR
					FormEXR frmEXR = new FormEXR();
					frmEXR.ShowDialog();
					break;

				case 36: //GIF
					FormGIF frmGIF = new FormGIF();
					frmGIF.ShowDialog();
					break;

				case 38: //GRAY
                    FormCMYK frmGRAY = new FormCMYK();
                    frmGRAY.m_type = 1;
                    frmGRAY.ShowDialog();
					break;

				case 52: //MIFF
					FormCMYK frmMIFF = new FormCMYK();
					frmMIFF.m_type = 2;
					frmMIFF.ShowDialog();
					break;

				case 77: //RGB
					FormCMYK frmRGB = new FormCMYK();
					frmRGB.m_type = 3;
					frmRGB.ShowDialog();
					break;

				case 78: //RGBA
					FormCMYK frmRGBA = new FormCMYK();
					frmRGBA.m_type = 3;
					frmRGBA.ShowDialog();
					break;

				case 88: //TIF
					FormTIFF frmTIF = new FormTIFF();
					frmTIF.m_type = 88;
					frmTIF.ShowDialog();
					break;

				case 89: //TIFF
					FormTIFF frmTIFF = new FormTIFF();
					frmTIFF.m_type = 89;
					frmTIFF.ShowDialog();
					break;

				case 69: //PNG
					FormTIFF frmPNG = new FormTIFF();
					frmPNG.m_type = 69;
					frmPNG.ShowDialog();
					break;

				case 95: //WEBP
					FormJPEG2000 frmWEBP = new FormJPEG2000();
					frmWEBP.m_type = 95;
					frmWEBP.ShowDialog();
					break;
			}
		}

		/// <summary>
		/// Opens the order address from settings through the shell, as the Help menu's Buy Now item
		/// does.
		/// </summary>
		private void toolStripButtonBuyNow_Click(object sender, EventArgs e)
		{
            System.Diagnostics.Process p = new System.Diagnostics.Process();
			p.StartInfo.UseShellExecute = true;
			p.StartInfo.FileName = _1AVMP3Converter.Properties.Settings.Default.s_Order_URL	;
			Program.Name_Desktop_Opener(p.StartInfo);
			p.Start();
			p.Dispose();
		}

		/// <summary>
		/// Converts the selected file to a JPG in the temp folder with ExecuteMagick, then shows
		/// it. The timer is stopped first, so one selection change leads to one conversion. The
		/// argument string is convert, then the quoted source path, then the quoted target path.
		/// </summary>
		private void timerLoadPreview_Tick(object sender, EventArgs e)
		{
			timerLoadPreview.Enabled = false;

			// The try also covers deselection: SelectedItems[0] throws when nothing is selected,
			// and the empty catch leaves the picture as it was.
			try
			{
				string sCmd = "convert ";
				sCmd = sCmd + "\"";
				sCmd = sCmd + listView1.SelectedItems[0].Tag.ToString();
				sCmd = sCmd + "\"";

				string sPreviewFile = _1AVMP3Converter.Properties.Settings.Default.s_Temp_Path;
				sPreviewFile = sPreviewFile + "image";
				// Each preview gets a new name from Image_Selected_Index. With the temp path
				// ending in Temp\ and the index at 3, the file is Temp\image3.jpg and the index
				// becomes 4. Image.FromFile keeps its file open while the image is in use, so
				// reusing one name would mean writing over a file the picture box still holds.
				sPreviewFile = sPreviewFile + _1AVMP3Converter.Properties.Settings.Default.Image_Selected_Index.ToString();
				sPreviewFile = sPreviewFile + ".jpg";
				_1AVMP3Converter.Properties.Settings.Default.Image_Selected_Index = _1AVMP3Converter.Properties.Settings.Default.Image_Selected_Index + 1;
				sCmd = sCmd + " ";
				sCmd = sCmd + "\"";
				sCmd = sCmd + sPreviewFile;
				sCmd = sCmd + "\"";
				sCmd = sCmd + " ";

				ExecuteMagick(sCmd);

				// If the tool produced no file, FromFile throws, the catch swallows it, and the
				// previous preview stays.
				pictureBoxPreview.Image = Image.FromFile(sPreviewFile.Replace('\\', Path.DirectorySeparatorChar));

			}
			catch
			{
			}
		}

		private void buttonEffects_Click(object sender, EventArgs e)
		{
			// Opens FormEffects modally; nothing from it is read here.
			FormEffects frmEffects = new FormEffects(); 
			frmEffects.ShowDialog();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Application.Exit runs only after a Yes and closes every open form.
			DialogResult result = MessageBox.Show("Exit DORLAREL Image Converter?","DORLAREL Image Converter",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				Application.Exit();
			}
		}

		private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string sHelp;
			sHelp = _1AVMP3Converter.Properties.Settings.Default.appPath + "\\DORLAREL-Image-Converter-Help.CHM";
			Help.ShowHelp(this, sHelp);
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutBox1 fm = new AboutBox1();
			fm.ShowDialog();
		}

		private void buyNowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process p = new System.Diagnostics.Process();
			p.StartInfo.UseShellExecute = true;
			p.StartInfo.FileName = _1AVMP3Converter.Properties.Settings.Default.s_Order_URL	;
			Program.Name_Desktop_Opener(p.StartInfo);
			p.Start();
			p.Dispose();
		}

		private void updatesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FormUpdate frmUpd = new FormUpdate();
			frmUpd.ShowDialog();
		}

		private void convertSelectedFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// true converts only the selected row; the menu item beside it passes false to convert
			// every row.
			Start_Conversion_Process(true);
		}

		private void convertAllFilesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Start_Conversion_Process(false);
		}

		/// <summary>
		/// Sorts by the clicked column in the saved direction, then flips the setting so the next
		/// click reverses it. One flag serves all columns, so clicking a different column uses
		/// whatever direction the last click left. Assigning ListViewItemSorter sorts the rows at
		/// once.
		/// </summary>
		private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
		{
		   // Set the ListViewItemSorter property to a new ListViewItemComparer
			// object.
			listView1.ListViewItemSorter = new FormMain.ListViewItemComparer(e.Column,Properties.Settings.Default.ListView1_b_Asc);
            // Only the in-memory setting changes here; it reaches disk the next time another
            // handler calls Save.
            Properties.Settings.Default.ListView1_b_Asc = !Properties.Settings.Default.ListView1_b_Asc;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is null if InitializeComponent did not run. Disposing it also disposes
			// the timer and the context menu.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.listView1 = new System.Windows.Forms.ListView();
			this.FileHeader = new System.Windows.Forms.ColumnHeader();
			this.ExtensionHeader = new System.Windows.Forms.ColumnHeader();
			this.SizeInMBs = new System.Windows.Forms.ColumnHeader();
			this.FileFolder = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.comboBoxOutputFormat = new System.Windows.Forms.ComboBox();
			this.textBoxOutputFolder = new System.Windows.Forms.TextBox();
			this.buttonOutputFolderChange = new System.Windows.Forms.Button();
			this.buttonOutputFolderOpen = new System.Windows.Forms.Button();
			this.buttonOutputFormatOptions = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.openFileDialogAddFiles = new System.Windows.Forms.OpenFileDialog();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.timerLoadPreview = new System.Windows.Forms.Timer(this.components);
			this.buttonEffects = new System.Windows.Forms.Button();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.buyNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.updatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.convertSelectedFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.convertAllFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
			this.buttonConvert = new System.Windows.Forms.Button();
			this.toolStripManageList = new System.Windows.Forms.ToolStrip();
			this.toolStripRemoveItem = new System.Windows.Forms.ToolStripButton();
			this.toolStripClearList = new System.Windows.Forms.ToolStripButton();
			this.TSMain = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonAddFiles = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonAddFolder = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonConvert = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonAbout = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonBuyNow = new System.Windows.Forms.ToolStripButton();
			this.statusStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
			this.toolStripManageList.SuspendLayout();
			this.TSMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.listView1.Alignment = System.Windows.Forms.ListViewAlignment.Left;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.FileHeader,
				this.ExtensionHeader,
				this.SizeInMBs,
				this.FileFolder});
			this.listView1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(0, 116);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(593, 146);
			this.listView1.TabIndex = 6;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// FileHeader
			// 
			this.FileHeader.Tag = "File";
			this.FileHeader.Text = "File";
			this.FileHeader.Width = 150;
			// 
			// ExtensionHeader
			// 
			this.ExtensionHeader.Tag = "Extension";
			this.ExtensionHeader.Text = "Format";
			this.ExtensionHeader.Width = 100;
			// 
			// SizeInMBs
			// 
			this.SizeInMBs.Text = "Size(MB)";
			this.SizeInMBs.Width = 100;
			// 
			// FileFolder
			// 
			this.FileFolder.Text = "Containing Folder";
			this.FileFolder.Width = 500;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(0, 275);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(93, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "Save to folder:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(0, 299);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(92, 13);
			this.label2.TabIndex = 8;
			this.label2.Text = "Output format:";
			// 
			// comboBoxOutputFormat
			// 
			this.comboBoxOutputFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxOutputFormat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBoxOutputFormat.FormattingEnabled = true;
			this.comboBoxOutputFormat.Location = new System.Drawing.Point(95, 296);
			this.comboBoxOutputFormat.Name = "comboBoxOutputFormat";
			this.comboBoxOutputFormat.Size = new System.Drawing.Size(336, 21);
			this.comboBoxOutputFormat.TabIndex = 9;
			this.comboBoxOutputFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxOutputFormat_SelectedIndexChanged);
			// 
			// textBoxOutputFolder
			// 
			this.textBoxOutputFolder.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxOutputFolder.Location = new System.Drawing.Point(95, 270);
			this.textBoxOutputFolder.Name = "textBoxOutputFolder";
			this.textBoxOutputFolder.ReadOnly = true;
			this.textBoxOutputFolder.Size = new System.Drawing.Size(336, 21);
			this.textBoxOutputFolder.TabIndex = 10;
			// 
			// buttonOutputFolderChange
			// 
			this.buttonOutputFolderChange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonOutputFolderChange.Location = new System.Drawing.Point(437, 268);
			this.buttonOutputFolderChange.Name = "buttonOutputFolderChange";
			this.buttonOutputFolderChange.Size = new System.Drawing.Size(75, 23);
			this.buttonOutputFolderChange.TabIndex = 11;
			this.buttonOutputFolderChange.Text = "Change";
			this.buttonOutputFolderChange.UseVisualStyleBackColor = true;
			this.buttonOutputFolderChange.Click += new System.EventHandler(this.buttonOutputFolderChange_Click);
			// 
			// buttonOutputFolderOpen
			// 
			this.buttonOutputFolderOpen.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonOutputFolderOpen.Location = new System.Drawing.Point(518, 268);
			this.buttonOutputFolderOpen.Name = "buttonOutputFolderOpen";
			this.buttonOutputFolderOpen.Size = new System.Drawing.Size(75, 23);
			this.buttonOutputFolderOpen.TabIndex = 12;
			this.buttonOutputFolderOpen.Text = "Open";
			this.buttonOutputFolderOpen.UseVisualStyleBackColor = true;
			this.buttonOutputFolderOpen.Click += new System.EventHandler(this.buttonOutputFolderOpen_Click);
			// 
			// buttonOutputFormatOptions
			// 
			this.buttonOutputFormatOptions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonOutputFormatOptions.Location = new System.Drawing.Point(437, 294);
			this.buttonOutputFormatOptions.Name = "buttonOutputFormatOptions";
			this.buttonOutputFormatOptions.Size = new System.Drawing.Size(75, 23);
			this.buttonOutputFormatOptions.TabIndex = 13;
			this.buttonOutputFormatOptions.Text = "Options...";
			this.buttonOutputFormatOptions.UseVisualStyleBackColor = true;
			this.buttonOutputFormatOptions.Click += new System.EventHandler(this.buttonOutputFormatOptions_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.BackColor = System.Drawing.Color.SteelBlue;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 327);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(781, 22);
			this.statusStrip1.TabIndex = 14;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.BackColor = System.Drawing.SystemColors.Control;
			this.toolStripStatusLabel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripStatusLabel1.ForeColor = System.Drawing.SystemColors.Control;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(318, 17);
			this.toolStripStatusLabel1.Text = "DORLAREL Image Converter v.:1.0.0.10 DralaNex Software";
			this.toolStripStatusLabel1.Click += new System.EventHandler(this.toolStripStatusLabel1_Click);
			// 
			// openFileDialogAddFiles
			// 
			this.openFileDialogAddFiles.Multiselect = true;
			// 
			// timerLoadPreview
			// 
			this.timerLoadPreview.Tick += new System.EventHandler(this.timerLoadPreview_Tick);
			// 
			// buttonEffects
			// 
			this.buttonEffects.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonEffects.Location = new System.Drawing.Point(518, 294);
			this.buttonEffects.Name = "buttonEffects";
			this.buttonEffects.Size = new System.Drawing.Size(75, 23);
			this.buttonEffects.TabIndex = 17;
			this.buttonEffects.Text = "Effects";
			this.buttonEffects.UseVisualStyleBackColor = true;
			this.buttonEffects.Click += new System.EventHandler(this.buttonEffects_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackColor = System.Drawing.Color.LightSteelBlue;
			this.menuStrip1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileToolStripMenuItem,
				this.helpToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(781, 24);
			this.menuStrip1.TabIndex = 18;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Image = global::_1AVMP3Converter.Properties.Resources.menuexit;
			this.exitToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(105, 30);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.contentsToolStripMenuItem,
				this.toolStripSeparator4,
				this.buyNowToolStripMenuItem,
				this.toolStripSeparator6,
				this.updatesToolStripMenuItem,
				this.toolStripSeparator7,
				this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// contentsToolStripMenuItem
			// 
			this.contentsToolStripMenuItem.Image = global::_1AVMP3Converter.Properties.Resources.menuhelp;
			this.contentsToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
			this.contentsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.contentsToolStripMenuItem.Size = new System.Drawing.Size(162, 30);
			this.contentsToolStripMenuItem.Text = "&Contents";
			this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(159, 6);
			// 
			// buyNowToolStripMenuItem
			// 
			this.buyNowToolStripMenuItem.Image = global::_1AVMP3Converter.Properties.Resources.menubuynow;
			this.buyNowToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.buyNowToolStripMenuItem.Name = "buyNowToolStripMenuItem";
			this.buyNowToolStripMenuItem.Size = new System.Drawing.Size(162, 30);
			this.buyNowToolStripMenuItem.Text = "&Buy Now!";
			this.buyNowToolStripMenuItem.Click += new System.EventHandler(this.buyNowToolStripMenuItem_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(159, 6);
			// 
			// updatesToolStripMenuItem
			// 
			this.updatesToolStripMenuItem.Name = "updatesToolStripMenuItem";
			this.updatesToolStripMenuItem.Size = new System.Drawing.Size(162, 30);
			this.updatesToolStripMenuItem.Text = "&Updates";
			this.updatesToolStripMenuItem.Click += new System.EventHandler(this.updatesToolStripMenuItem_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(159, 6);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Image = global::_1AVMP3Converter.Properties.Resources.menuabout;
			this.aboutToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(162, 30);
			this.aboutToolStripMenuItem.Text = "&About ...";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.convertSelectedFileToolStripMenuItem,
				this.convertAllFilesToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(182, 48);
			// 
			// convertSelectedFileToolStripMenuItem
			// 
			this.convertSelectedFileToolStripMenuItem.Image = global::_1AVMP3Converter.Properties.Resources._1item;
			this.convertSelectedFileToolStripMenuItem.Name = "convertSelectedFileToolStripMenuItem";
			this.convertSelectedFileToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
			this.convertSelectedFileToolStripMenuItem.Text = "Convert selected file";
			this.convertSelectedFileToolStripMenuItem.Click += new System.EventHandler(this.convertSelectedFileToolStripMenuItem_Click);
			// 
			// convertAllFilesToolStripMenuItem
			// 
			this.convertAllFilesToolStripMenuItem.Image = global::_1AVMP3Converter.Properties.Resources.allitems;
			this.convertAllFilesToolStripMenuItem.Name = "convertAllFilesToolStripMenuItem";
			this.convertAllFilesToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
			this.convertAllFilesToolStripMenuItem.Text = "Convert all files";
			this.convertAllFilesToolStripMenuItem.Click += new System.EventHandler(this.convertAllFilesToolStripMenuItem_Click);
			// 
			// pictureBoxPreview
			// 
			this.pictureBoxPreview.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.pictureBoxPreview.Location = new System.Drawing.Point(593, 93);
			this.pictureBoxPreview.Name = "pictureBoxPreview";
			this.pictureBoxPreview.Size = new System.Drawing.Size(188, 170);
			this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxPreview.TabIndex = 16;
			this.pictureBoxPreview.TabStop = false;
			// 
			// buttonConvert
			// 
			this.buttonConvert.BackgroundImage = global::_1AVMP3Converter.Properties.Resources.Convert2;
			this.buttonConvert.Location = new System.Drawing.Point(713, 266);
			this.buttonConvert.Name = "buttonConvert";
			this.buttonConvert.Size = new System.Drawing.Size(63, 58);
			this.buttonConvert.TabIndex = 15;
			this.buttonConvert.Text = "Convert";
			this.buttonConvert.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.buttonConvert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.buttonConvert.UseVisualStyleBackColor = true;
			this.buttonConvert.Click += new System.EventHandler(this.buttonConvert_Click);
			// 
			// toolStripManageList
			// 
			this.toolStripManageList.BackgroundImage = global::_1AVMP3Converter.Properties.Resources.fundoblack;
			this.toolStripManageList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.toolStripManageList.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripManageList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripRemoveItem,
				this.toolStripClearList});
			this.toolStripManageList.Location = new System.Drawing.Point(0, 93);
			this.toolStripManageList.Name = "toolStripManageList";
			this.toolStripManageList.Size = new System.Drawing.Size(781, 25);
			this.toolStripManageList.TabIndex = 5;
			this.toolStripManageList.Text = "toolStrip1";
			// 
			// toolStripRemoveItem
			// 
			this.toolStripRemoveItem.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripRemoveItem.Image = ((System.Drawing.Image)(resources.GetObject("toolStripRemoveItem.Image")));
			this.toolStripRemoveItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripRemoveItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripRemoveItem.Name = "toolStripRemoveItem";
			this.toolStripRemoveItem.Size = new System.Drawing.Size(77, 22);
			this.toolStripRemoveItem.Text = "Remove";
			this.toolStripRemoveItem.Click += new System.EventHandler(this.toolStripRemoveItem_Click);
			// 
			// toolStripClearList
			// 
			this.toolStripClearList.Image = ((System.Drawing.Image)(resources.GetObject("toolStripClearList.Image")));
			this.toolStripClearList.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripClearList.Name = "toolStripClearList";
			this.toolStripClearList.Size = new System.Drawing.Size(60, 22);
			this.toolStripClearList.Text = "Clear";
			this.toolStripClearList.Click += new System.EventHandler(this.toolStripClearList_Click);
			// 
			// TSMain
			// 
			this.TSMain.BackColor = System.Drawing.Color.White;
			this.TSMain.BackgroundImage = global::_1AVMP3Converter.Properties.Resources.fundoblack;
			this.TSMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TSMain.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TSMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripButtonAddFiles,
				this.toolStripButtonAddFolder,
				this.toolStripSeparator2,
				this.toolStripButtonConvert,
				this.toolStripSeparator1,
				this.toolStripButtonHelp,
				this.toolStripSeparator5,
				this.toolStripButtonAbout,
				this.toolStripSeparator3,
				this.toolStripButtonBuyNow});
			this.TSMain.Location = new System.Drawing.Point(0, 24);
			this.TSMain.Name = "TSMain";
			this.TSMain.Size = new System.Drawing.Size(781, 69);
			this.TSMain.TabIndex = 4;
			this.TSMain.Text = "TSMain";
			// 
			// toolStripButtonAddFiles
			// 
			this.toolStripButtonAddFiles.Image = global::_1AVMP3Converter.Properties.Resources.add_icon;
			this.toolStripButtonAddFiles.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonAddFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAddFiles.Name = "toolStripButtonAddFiles";
			this.toolStripButtonAddFiles.Size = new System.Drawing.Size(77, 66);
			this.toolStripButtonAddFiles.Text = "Add File(s)";
			this.toolStripButtonAddFiles.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.toolStripButtonAddFiles.Click += new System.EventHandler(this.toolStripButtonAddFiles_Click);
			// 
			// toolStripButtonAddFolder
			// 
			this.toolStripButtonAddFolder.Image = global::_1AVMP3Converter.Properties.Resources.ADDFOLDER;
			this.toolStripButtonAddFolder.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolStripButtonAddFolder.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonAddFolder.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAddFolder.Name = "toolStripButtonAddFolder";
			this.toolStripButtonAddFolder.Size = new System.Drawing.Size(78, 66);
			this.toolStripButtonAddFolder.Text = "Add Folder";
			this.toolStripButtonAddFolder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.toolStripButtonAddFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.toolStripButtonAddFolder.Click += new System.EventHandler(this.toolStripButtonAddFolder_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 69);
			// 
			// toolStripButtonConvert
			// 
			this.toolStripButtonConvert.Image = global::_1AVMP3Converter.Properties.Resources.Convert;
			this.toolStripButtonConvert.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolStripButtonConvert.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonConvert.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonConvert.Name = "toolStripButtonConvert";
			this.toolStripButtonConvert.Size = new System.Drawing.Size(61, 66);
			this.toolStripButtonConvert.Text = "Convert";
			this.toolStripButtonConvert.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.toolStripButtonConvert.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.toolStripButtonConvert.Click += new System.EventHandler(this.toolStripButtonConvert_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 69);
			// 
			// toolStripButtonHelp
			// 
			this.toolStripButtonHelp.Image = global::_1AVMP3Converter.Properties.Resources.Help1;
			this.toolStripButtonHelp.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolStripButtonHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonHelp.Name = "toolStripButtonHelp";
			this.toolStripButtonHelp.Size = new System.Drawing.Size(68, 66);
			this.toolStripButtonHelp.Text = "Help";
			this.toolStripButtonHelp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.toolStripButtonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 69);
			// 
			// toolStripButtonAbout
			// 
			this.toolStripButtonAbout.Image = global::_1AVMP3Converter.Properties.Resources.About;
			this.toolStripButtonAbout.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolStripButtonAbout.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAbout.Name = "toolStripButtonAbout";
			this.toolStripButtonAbout.Size = new System.Drawing.Size(68, 66);
			this.toolStripButtonAbout.Text = "About";
			this.toolStripButtonAbout.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.toolStripButtonAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.toolStripButtonAbout.Click += new System.EventHandler(this.toolStripButtonAbout_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 69);
			// 
			// toolStripButtonBuyNow
			// 
			this.toolStripButtonBuyNow.Image = global::_1AVMP3Converter.Properties.Resources.Register;
			this.toolStripButtonBuyNow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.toolStripButtonBuyNow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolStripButtonBuyNow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonBuyNow.Name = "toolStripButtonBuyNow";
			this.toolStripButtonBuyNow.Size = new System.Drawing.Size(68, 66);
			this.toolStripButtonBuyNow.Text = "Buy Now";
			this.toolStripButtonBuyNow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.toolStripButtonBuyNow.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.toolStripButtonBuyNow.Click += new System.EventHandler(this.toolStripButtonBuyNow_Click);
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(781, 349);
			this.Controls.Add(this.buttonEffects);
			this.Controls.Add(this.pictureBoxPreview);
			this.Controls.Add(this.buttonConvert);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.buttonOutputFormatOptions);
			this.Controls.Add(this.buttonOutputFolderOpen);
			this.Controls.Add(this.buttonOutputFolderChange);
			this.Controls.Add(this.textBoxOutputFolder);
			this.Controls.Add(this.comboBoxOutputFormat);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.toolStripManageList);
			this.Controls.Add(this.TSMain);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(797, 388);
			this.Name = "FormMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DORLAREL Image Converter";
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.Resize += new System.EventHandler(this.FormMain_Resize);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
			this.toolStripManageList.ResumeLayout(false);
			this.toolStripManageList.PerformLayout();
			this.TSMain.ResumeLayout(false);
			this.TSMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
