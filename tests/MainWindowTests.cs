/*
 * xUnit tests of FormMain's window. They cover start-up from the settings, list building and its
 * path, extension and duplicate helpers, sorting, preview, layout, and opening folders and pages
 * through the desktop. Private handlers and fields are reached through Helpers.Call and
 * Helpers.Get. Helpers.Image makes an image and returns its path inside Helpers.Work. Tests of
 * persistence call Settings.Default.Reload, so only saved values are seen.
 */
using System;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using _1AVMP3Converter;
using _1AVMP3Converter.Properties;
using Xunit;

namespace Tests
{
	public class MainWindowTests
	{
		static ListView List(FormMain form)
		{
			return Helpers.Get<ListView>(form, "listView1");
		}

		[Fact]
		public void Start_fills_the_window_from_the_settings()
		{
			// A file left in the Temp folder must be deleted when the window starts.
			string temp = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "DORLAREL Image Converter", "Temp", "image7.jpg");
			File.WriteAllText(temp, "old preview");
			Helpers.Start().Close();
			Settings.Default.APP_Output_Format = 69;
			// An empty output folder makes start-up fall back to My Pictures, show it and save it.
			Settings.Default.s_Output_Folder = "";
			Settings.Default.Save();

			FormMain form = new FormMain();
			form.Show();

			Assert.False(File.Exists(temp));
			ComboBox formats = Helpers.Get<ComboBox>(form, "comboBoxOutputFormat");
			// 102 entries match the extension table in FormProgress, and the saved code 69 is
			// selected again.
			Assert.Equal(102, formats.Items.Count);
			Assert.Equal(69, formats.SelectedIndex);
			Assert.True(Helpers.Get<Button>(form, "buttonOutputFormatOptions").Enabled);
			string pictures = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
			Assert.Equal(pictures, Helpers.Get<TextBox>(form, "textBoxOutputFolder").Text);
			Settings.Default.Reload();
			Assert.Equal(pictures, Settings.Default.s_Output_Folder);
			Assert.Equal("DORLAREL Image Converter", form.Text);
			Assert.Equal("DORLAREL Image Converter v.:1.0.0.10 DralaNex Software", Helpers.Get<StatusStrip>(form, "statusStrip1").Items[0].Text);
		}

		[Fact]
		public void Settings_never_changed_keep_their_defaults_at_the_next_start()
		{
			// Mono keeps the settings in <LocalApplicationData>/<company>/<assembly>_<evidence>/user.config.
			foreach (string company in Directory.GetDirectories(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)))
				foreach (string folder in Directory.GetDirectories(company, "DORLAREL-Image-Converter.Tests_*"))
					Directory.Delete(folder, true);
			// Only APP_Output_Format is changed and saved, so a fresh instance must still return
			// the defaults of settings never touched.
			Settings first = new Settings();
			first.APP_Output_Format = 5;
			first.Save();
			Settings next = new Settings();
			Assert.Equal("1.0.0.10", next.AppVersion);
			Assert.Equal(85, next.JPG_Quality);
		}

		[Fact]
		public void Choosing_a_format_saves_it_and_enables_Options_only_where_a_dialog_exists()
		{
			FormMain form = Helpers.Start();
			ComboBox formats = Helpers.Get<ComboBox>(form, "comboBoxOutputFormat");
			Button options = Helpers.Get<Button>(form, "buttonOutputFormatOptions");

			// Code 37 has no options dialog and 95 has one; choosing a format saves it
			// immediately.
			formats.SelectedIndex = 37;
			Assert.False(options.Enabled);
			formats.SelectedIndex = 95;
			Assert.True(options.Enabled);
			Settings.Default.Reload();
			Assert.Equal(95, Settings.Default.APP_Output_Format);
		}

		[Fact]
		public void Add_Folder_adds_each_image_once_with_its_name_format_size_and_folder()
		{
			FormMain form = Helpers.Start();
			string image = Helpers.Image("my.photo.png", 300, 200);
			File.WriteAllText(Path.Combine(Helpers.Work, "notes.txt"), "not an image");

			// Adding the same folder twice still leaves one row, and notes.txt is skipped as not
			// an image.
			Helpers.Add_Folder(form, Helpers.Work);
			Helpers.Add_Folder(form, Helpers.Work);

			ListViewItem row = Assert.Single(List(form).Items.Cast<ListViewItem>());
			Assert.Equal(image, row.Tag);
			// The name is cut at the last dot only, so my.photo keeps its inner dot.
			Assert.Equal("my.photo", row.Text);
			Assert.Equal("PNG", row.SubItems[1].Text);
			// The size column is bytes / 1024 / 1024, in megabytes; only the first five characters
			// are compared, so rounding of the shown text does not matter.
			Assert.StartsWith(((new FileInfo(image).Length / 1024f) / 1024f).ToString().Substring(0, 5), row.SubItems[2].Text);
			Assert.Equal(Helpers.Work, row.SubItems[3].Text);
		}

		[Fact]
		public void Add_Files_adds_the_chosen_image()
		{
			FormMain form = Helpers.Start();
			string image = Helpers.Image("wide.png", 120, 60);
			Helpers.Call(form, "toolStripClearList_Click", null, EventArgs.Empty);
			Helpers.Answer(() => Helpers.Call(form, "toolStripButtonAddFiles_Click", null, EventArgs.Empty), "Open",
				dialog => dialog.Controls.OfType<ComboBox>().First(box => box.Text == "").Text = image);
			Assert.Equal(image, Assert.Single(List(form).Items.Cast<ListViewItem>()).Tag);
			Assert.True(Helpers.Get<ToolStripButton>(form, "toolStripButtonConvert").Enabled);
		}

		[Fact]
		public void Change_output_folder_saves_the_chosen_folder()
		{
			FormMain form = Helpers.Start();
			Settings.Default.s_Output_Folder = Helpers.Work;
			// The setting is changed in memory first and the folder dialog answered with OK; after
			// Reload it must be saved and shown in the text box.
			Helpers.Answer(() => Helpers.Call(form, "buttonOutputFolderChange_Click", null, EventArgs.Empty), "OK");
			Settings.Default.Reload();
			Assert.Equal(Helpers.Work, Settings.Default.s_Output_Folder);
			Assert.Equal(Helpers.Work, Helpers.Get<TextBox>(form, "textBoxOutputFolder").Text);
		}

		[Fact]
		public void Extension_check_takes_whole_names_only()
		{
			FormMain form = Helpers.Start();
			Assert.True(form.Is_Valid_Image_Extension("/img/a.Tiff"));
			// ".ep" is rejected though ".eps" is a format, and ".Tiff" is accepted, so the whole
			// extension must match, regardless of case.
			Assert.False(form.Is_Valid_Image_Extension("/img/a.ep"));
			Assert.False(form.Is_Valid_Image_Extension("/img/a.txt"));
			Assert.False(form.Is_Valid_Image_Extension("/img/noextension"));
		}

		[Fact]
		public void Path_parts_are_cut_at_the_last_separator_and_dot()
		{
			FormMain form = Helpers.Start();
			Assert.Equal("my.photo.png", form.Get_File_Name_Alone("/img/my.photo.png"));
			Assert.Equal("/img/sub", form.Get_File_Path_Alone("/img/sub/my.photo.png"));
			Assert.Equal("my.photo", form.Get_File_Name_Alone_Without_Ext("/img/my.photo.png"));
			Assert.Equal("PNG", form.Get_File_Extension("/img/my.photo.png"));
			// "-1" is returned when there is no separator, or no dot for the extension parts.
			Assert.Equal("-1", form.Get_File_Name_Alone("photo.png"));
			Assert.Equal("-1", form.Get_File_Path_Alone("photo.png"));
			Assert.Equal("-1", form.Get_File_Name_Alone_Without_Ext("/img/photo"));
			Assert.Equal("-1", form.Get_File_Extension("photo"));
		}

		[Fact]
		public void Duplicate_check_compares_the_whole_path()
		{
			FormMain form = Helpers.Start();
			List(form).Items.Add(new ListViewItem("a") { Tag = "/img/a.png" });
			Assert.True(form.Exists_In_The_List_Image("/img/a.png"));
			// Tags are compared as whole paths with case kept, so /IMG/a.png is no match.
			Assert.False(form.Exists_In_The_List_Image("/IMG/a.png"));
		}

		[Fact]
		public void Remove_takes_the_selected_row_and_Clear_empties_the_list()
		{
			FormMain form = Helpers.Start();
			ListView list = List(form);
			list.Items.Add(new ListViewItem("a") { Tag = "a" });
			list.Items.Add(new ListViewItem("b") { Tag = "b" });

			list.Items[1].Selected = true;
			Helpers.Call(form, "toolStripRemoveItem_Click", null, EventArgs.Empty);
			Assert.Equal("a", Assert.Single(list.Items.Cast<ListViewItem>()).Text);
			// Nothing is selected after the first removal, so the second leaves the list as it is.
			Helpers.Call(form, "toolStripRemoveItem_Click", null, EventArgs.Empty);
			Assert.Single(list.Items.Cast<ListViewItem>());

			Helpers.Call(form, "toolStripClearList_Click", null, EventArgs.Empty);
			Assert.Empty(list.Items);
			// Clearing disables Convert, and adding images enables it again.
			Assert.False(Helpers.Get<ToolStripButton>(form, "toolStripButtonConvert").Enabled);

			Helpers.Image("again.png", 10, 10);
			Helpers.Add_Folder(form, Helpers.Work);
			Assert.True(Helpers.Get<ToolStripButton>(form, "toolStripButtonConvert").Enabled);
		}

		[Fact]
		public void Each_header_click_sorts_the_other_way()
		{
			FormMain form = Helpers.Start();
			ListView list = List(form);
			foreach (string name in new[] { "b", "c", "a" })
				list.Items.Add(new ListViewItem(new[] { name, "PNG", "1", "/img" }));

			// Clicking the same column again reverses the order.
			Helpers.Call(form, "listView1_ColumnClick", list, new ColumnClickEventArgs(0));
			Assert.Equal("abc", list.Items[0].Text + list.Items[1].Text + list.Items[2].Text);
			Helpers.Call(form, "listView1_ColumnClick", list, new ColumnClickEventArgs(0));
			Assert.Equal("cba", list.Items[0].Text + list.Items[1].Text + list.Items[2].Text);
		}

		[Fact]
		public void Selecting_a_row_shows_its_preview()
		{
			FormMain form = Helpers.Start();
			Helpers.Add_Folder(form, Path.GetDirectoryName(Helpers.Image("wide.png", 120, 60)));
			List(form).Items[0].Selected = true;

			// The preview loads on the timer's tick, which is called directly instead of waited
			// for.
			Helpers.Call(form, "timerLoadPreview_Tick", null, EventArgs.Empty);

			Image preview = Helpers.Get<PictureBox>(form, "pictureBoxPreview").Image;
			Assert.Equal(new Size(120, 60), preview.Size);
		}

		[Fact]
		public void Resizing_keeps_the_layout()
		{
			FormMain form = Helpers.Start();
			form.Size = new Size(1000, 500);
			// Expected positions of the anchored controls after resizing to 1000 × 500.
			Assert.Equal(915, Helpers.Get<Button>(form, "buttonConvert").Left);
			Assert.Equal(376, Helpers.Get<Button>(form, "buttonConvert").Top);
			Assert.Equal(257, List(form).Height);
			Assert.Equal(1000, Helpers.Get<PictureBox>(form, "pictureBoxPreview").Right);
		}

		[Fact]
		public void Open_Buy_Now_and_Updates_ask_the_desktop()
		{
			FormMain form = Helpers.Start();
			string opened = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "opened.txt");
			// The desktop opener in the test environment appends one "opened: " line per target to
			// opened.txt, so the file is removed first.
			File.Delete(opened);

			Helpers.Call(form, "buttonOutputFolderOpen_Click", null, EventArgs.Empty);
			Helpers.Call(form, "toolStripButtonBuyNow_Click", null, EventArgs.Empty);
			FormUpdate update = new FormUpdate();
			update.Show();
			Helpers.Get<Button>(update, "buttonUpdates").PerformClick();

			// Polls up to 50 times at 100 ms, about 5 seconds, for three lines, since the openers
			// may finish after the calls return.
			for (int i = 0; i < 50 && (!File.Exists(opened) || File.ReadAllLines(opened).Length < 3); i++)
				System.Threading.Thread.Sleep(100);
			string[] expected = { "opened: " + Settings.Default.s_Output_Folder, "opened: http://localhost/order.html", "opened: http://localhost/updates.html" };
			// Both sides are sorted because the three openers can write in any order.
			Assert.Equal(expected.OrderBy(line => line), File.ReadAllLines(opened).OrderBy(line => line));
		}

		[Fact]
		public void About_shows_the_saved_version()
		{
			Helpers.Start();
			// The version is set in memory only, and the About box must show that value.
			Settings.Default.AppVersion = "2.3.4.5";
			AboutBox1 about = new AboutBox1();
			about.Show();
			Assert.Equal("Version 2.3.4.5", Helpers.Get<Label>(about, "labelVersion").Text);
		}

		[Fact]
		public void Help_file_lies_next_to_the_executable()
		{
			// CodeBase is a file URI, so its LocalPath gives the folder of the assembly.
			string exe = Path.GetDirectoryName(new Uri(typeof(FormMain).Assembly.CodeBase).LocalPath);
			Assert.True(File.Exists(Path.Combine(exe, "DORLAREL-Image-Converter-Help.CHM")));
		}
	}
}
