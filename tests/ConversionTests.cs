/*
 * xUnit tests that drive FormMain through its private handlers. They read the outcome from the
 * finished progress window, the saved settings and the output files. Helpers.Answer takes the
 * action that opens a dialog, the name of the button to press and, optionally, code that fills the
 * dialog first, and returns that dialog. Output is checked with ImageMagick's identify or compared
 * byte for byte with a direct convert run. Settings.Default.Reload comes before setting checks, so
 * only values actually saved count.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using _1AVMP3Converter;
using _1AVMP3Converter.Properties;
using Xunit;

namespace Tests
{
	public class ConversionTests
	{
		/// <summary>Chooses the format and converts through the Convert menu; returns the last label.</summary>
		static string Convert(FormMain form, int format, bool selectedOnly)
		{
			// The format code is the combo index, the same index FormProgress uses into its
			// extension table.
			Helpers.Get<ComboBox>(form, "comboBoxOutputFormat").SelectedIndex = format;
			// The progress window is answered with buttonClose, so the label read is the final
			// count line, such as "2 of 2 files converted".
			Form progress = Helpers.Answer(() => Helpers.Call(form, selectedOnly ? "convertSelectedFileToolStripMenuItem_Click" : "convertAllFilesToolStripMenuItem_Click", null, EventArgs.Empty), "buttonClose");
			return Helpers.Get<Label>(progress, "labelFile").Text;
		}

		/// <summary>A started window with the 120 x 60 image wide.png on its list.</summary>
		static FormMain Start_With_Image()
		{
			FormMain form = Helpers.Start();
			Helpers.Add_Folder(form, Path.GetDirectoryName(Helpers.Image("wide.png", 120, 60)));
			return form;
		}

		/// <summary>Opens the dialog of the chosen format with Options..., sets its control and presses the button.</summary>
		static Form Options(FormMain form, int format, object value, string button = "buttonOK")
		{
			Helpers.Get<ComboBox>(form, "comboBoxOutputFormat").SelectedIndex = format;
			return Helpers.Answer(() => Helpers.Call(form, "buttonOutputFormatOptions_Click", null, EventArgs.Empty), button, dialog =>
			{
				// A dialog has either a number box or a list. Callers pass an int for number
				// dialogs and a string equal to an item for list dialogs, since (int) cannot unbox
				// a string.
				foreach (NumericUpDown number in dialog.Controls.OfType<NumericUpDown>())
					number.Value = (int)value;
				foreach (ComboBox choice in dialog.Controls.OfType<ComboBox>())
					choice.SelectedItem = value;
			});
		}

		static string Output(string name)
		{
			return Path.Combine(Settings.Default.s_Output_Folder, name);
		}

		static string Identify(string format, string file)
		{
			// Returns what identify prints for the -format escapes; e.g. "%m %wx%h" gives "PNG
			// 30x20".
			return Helpers.Run("/usr/bin/identify", "-format " + format + " \"" + file + "\"");
		}

		[Fact]
		public void Convert_all_files_converts_every_row()
		{
			FormMain form = Helpers.Start();
			Helpers.Image("a.jpg", 30, 20);
			Helpers.Image("b.bmp", 20, 30);
			Helpers.Add_Folder(form, Helpers.Work);

			Assert.Equal("2 of 2 files converted", Convert(form, 69, false));
			Assert.Equal("PNG 30x20", Identify("\"%m %wx%h\"", Output("a.png")));
			Assert.Equal("PNG 20x30", Identify("\"%m %wx%h\"", Output("b.png")));
		}

		[Fact]
		public void Convert_selected_file_converts_that_row_alone()
		{
			FormMain form = Helpers.Start();
			Helpers.Image("a.jpg", 30, 20);
			Helpers.Image("b.bmp", 20, 30);
			Helpers.Add_Folder(form, Helpers.Work);
			ListView list = Helpers.Get<ListView>(form, "listView1");
			ListViewItem b = list.Items.Cast<ListViewItem>().Single(row => row.Text == "b");
			b.Selected = true;

			Assert.Equal("1 of 1 files converted", Convert(form, 69, true));
			Assert.True(File.Exists(Output("b.png")));
			Assert.False(File.Exists(Output("a.png")));
		}

		[Fact]
		public void A_file_that_fails_is_counted_and_the_rest_go_on()
		{
			FormMain form = Helpers.Start();
			File.WriteAllText(Path.Combine(Helpers.Work, "a-broken.png"), "not a picture");
			Helpers.Image("b-good.png", 20, 30);
			Helpers.Add_Folder(form, Helpers.Work);
			ListView list = Helpers.Get<ListView>(form, "listView1");
			// Sorting by name puts a-broken first, so the failed file precedes the good one and
			// the count shows the loop went on.
			Helpers.Call(form, "listView1_ColumnClick", list, new ColumnClickEventArgs(0));
			Assert.Equal("a-broken", list.Items[0].Text);

			Assert.Equal("1 of 2 files converted", Convert(form, 48, false));
			Assert.True(File.Exists(Output("b-good.jpg")));
		}

		[Fact]
		public void Conversion_needs_files_on_the_list_and_a_selected_row_for_the_selected_file()
		{
			FormMain form = Helpers.Start();
			// With no files a message box appears instead of the progress window, and its text is
			// read from msgbox_text.
			Form box = Helpers.Answer(() => Helpers.Call(form, "convertAllFilesToolStripMenuItem_Click", null, EventArgs.Empty), "OK");
			Assert.Equal("There are no files on the list.", Helpers.Get<string>(box, "msgbox_text"));
			Helpers.Add_Folder(form, Path.GetDirectoryName(Helpers.Image("wide.png", 120, 60)));
			box = Helpers.Answer(() => Helpers.Call(form, "convertSelectedFileToolStripMenuItem_Click", null, EventArgs.Empty), "OK");
			Assert.Equal("There is no item selected.", Helpers.Get<string>(box, "msgbox_text"));
		}

		/// <summary>
		/// Each row gives a format code, the value set in its dialog, the identify escape to read
		/// and the expected result. For example, 36 with 2 colors must give a %k unique-color count
		/// of 2.
		/// </summary>
		[Theory]
		[InlineData(4, "BMP3", "%m", "BMP3")]
		[InlineData(48, 40, "%Q", "40")]
		[InlineData(69, "16", "%z", "16")]
		[InlineData(21, "16", "%z", "16")]
		[InlineData(18, "none", "%C", "None")]
		[InlineData(36, 2, "%k", "2")]
		public void An_option_chosen_with_OK_shows_in_the_output(int format, object value, string property, string expected)
		{
			FormMain form = Start_With_Image();
			Options(form, format, value);
			Settings.Default.Reload();
			Assert.Equal("1 of 1 files converted", Convert(form, format, false));
			// The combo text begins with the extension and a space, so its first word completes
			// the output name.
			string extension = Helpers.Get<ComboBox>(form, "comboBoxOutputFormat").Text.Split(' ')[0];
			Assert.Equal(expected, Identify(property, Output("wide" + extension)));
		}

		[Theory]
		[InlineData(95, 10, "-quality 10", ".webp")]
		[InlineData(31, "YC", "-define exr:color-type=YC", ".exr")]
		public void An_option_chosen_with_OK_gives_what_ImageMagick_gives_for_its_argument(int format, object value, string argument, string extension)
		{
			FormMain form = Start_With_Image();
			Options(form, format, value);
			Convert(form, format, false);
			string expected = Path.Combine(Helpers.Work, "expected" + extension);
			// Running convert with the same argument gives reference bytes; equal files show the
			// dialog produced exactly that argument.
			Helpers.Run("/usr/bin/convert", "\"" + Path.Combine(Helpers.Work, "wide.png") + "\" " + argument + " \"" + expected + "\"");
			Assert.Equal(File.ReadAllBytes(expected), File.ReadAllBytes(Output("wide" + extension)));
		}

		[Fact]
		public void PDF_compression_chosen_with_OK_is_used()
		{
			FormMain form = Start_With_Image();
			Options(form, 65, "Zip");
			Convert(form, 65, false);
			string pdf = File.ReadAllText(Output("wide.pdf"));
			// Zip compression shows as the FlateDecode filter in the PDF, and JPEG as DCTDecode.
			Assert.Contains("/FlateDecode", pdf);
			Assert.DoesNotContain("/DCTDecode", pdf);
		}

		[Fact]
		public void Raw_depth_chosen_with_OK_sets_the_bytes_per_sample()
		{
			FormMain form = Start_With_Image();
			Options(form, 38, "16");
			Convert(form, 38, false);
			// Raw gray output has no header and one sample per pixel, so 120 × 60 pixels at 16
			// bits (2 bytes) is 14400 bytes.
			Assert.Equal(120 * 60 * 2, new FileInfo(Output("wide.gray")).Length);
		}

		[Fact]
		public void Cancel_saves_nothing()
		{
			FormMain form = Start_With_Image();
			Options(form, 48, 10, "buttonCancel");
			Settings.Default.Reload();
			// 85 is the default, so the 10 set before Cancel was not saved.
			Assert.Equal(85, Settings.Default.JPG_Quality);
		}

		[Fact]
		public void Formats_that_share_a_dialog_keep_their_own_values()
		{
			FormMain form = Start_With_Image();
			// The shared dialog titles itself with the format's name and saves to that format's
			// own setting.
			Assert.Equal("JPG options", Options(form, 48, 40).Text);
			Assert.Equal("JPEG options", Options(form, 49, 60).Text);
			Settings.Default.Reload();
			Assert.Equal(40, Settings.Default.JPG_Quality);
			Assert.Equal(60, Settings.Default.JPEG_Quality);
		}

		static Form Effects(FormMain form, int rotate, bool grayscale, string button)
		{
			return Helpers.Answer(() => Helpers.Call(form, "buttonEffects_Click", null, EventArgs.Empty), button, dialog =>
			{
				// 0 degrees selects the "none" item; other angles select their number as text.
				Helpers.Get<ComboBox>(dialog, "comboBoxRotate").SelectedItem = rotate == 0 ? "none" : rotate.ToString();
				Helpers.Get<CheckBox>(dialog, "checkBoxGrayscale").Checked = grayscale;
			});
		}

		[Fact]
		public void Effects_chosen_with_OK_reach_the_converted_file()
		{
			FormMain form = Start_With_Image();
			Effects(form, 90, true, "buttonOK");
			Settings.Default.Reload();
			Convert(form, 69, false);
			// Rotating 120 × 60 by 90 degrees gives 60 × 120, and grayscale gives the Gray
			// colorspace.
			Assert.Equal("60x120 Gray", Identify("\"%wx%h %[colorspace]\"", Output("wide.png")));
		}

		[Fact]
		public void Cancel_keeps_the_previous_effects()
		{
			FormMain form = Start_With_Image();
			Effects(form, 180, false, "buttonOK");
			Effects(form, 90, true, "buttonCancel");
			Settings.Default.Reload();
			Assert.Equal(180, Settings.Default.Effect_Rotate);
			Assert.False(Settings.Default.Effect_Grayscale);
		}
	}
}
