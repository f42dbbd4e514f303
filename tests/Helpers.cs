using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using _1AVMP3Converter;
using _1AVMP3Converter.Properties;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Starts FormMain as stubs/start.sh does (installer's folders, stand-ins first on PATH) and
	/// reaches its private members and the dialogs it opens.
	/// </summary>
	static class Helpers
	{
		public static readonly string Root = Find_Root();
		public static readonly string Work = Path.Combine(Path.GetTempPath(), "converter-tests");

		static Helpers()
		{
			Run("sh", "\"" + Path.Combine(Root, "stubs", "install.sh") + "\"");
			Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
		}

		static string Find_Root([CallerFilePath] string source = "")
		{
			return Path.GetDirectoryName(Path.GetDirectoryName(source));
		}

		public static string Run(string file, string args)
		{
			Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return output.Trim();
		}

		/// <summary>Every setting back to its default, a new empty folder, and a started FormMain.</summary>
		public static FormMain Start()
		{
			foreach (SettingsProperty p in Settings.Default.Properties)
				Settings.Default[p.Name] = TypeDescriptor.GetConverter(p.PropertyType).ConvertFromInvariantString((string)p.DefaultValue);
			if (Directory.Exists(Work))
				Directory.Delete(Work, true);
			Directory.CreateDirectory(Path.Combine(Work, "out"));
			Settings.Default.s_Output_Folder = Path.Combine(Work, "out");
			Settings.Default.Save();
			FormMain form = new FormMain();
			form.Show();
			return form;
		}

		/// <summary>Makes an image of the given size with ImageMagick and returns its path.</summary>
		public static string Image(string name, int width, int height)
		{
			string file = Path.Combine(Work, name);
			Run("/usr/bin/convert", "-size " + width + "x" + height + " gradient:red-blue \"" + file + "\"");
			return file;
		}

		/// <summary>Add Folder, with the folder chosen in its dialog.</summary>
		public static void Add_Folder(FormMain form, string folder)
		{
			Get<FolderBrowserDialog>(form, "folderBrowserDialog1").SelectedPath = folder;
			Answer(() => Call(form, "toolStripButtonAddFolder_Click", null, EventArgs.Empty), "OK");
		}

		public static T Get<T>(object o, string field)
		{
			return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
		}

		public static object Call(object o, string method, params object[] args)
		{
			return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).Invoke(o, args);
		}

		/// <summary>
		/// Calls a handler that opens a modal form and, once a form has an enabled button named
		/// (or, in Mono's own dialogs, labelled) buttonName, fills it and clicks that button.
		/// A form still open after ten seconds is closed, so a broken dialog fails the test
		/// rather than hanging it. Returns the form that was answered.
		/// </summary>
		public static Form Answer(Action open, string buttonName, Action<Form> fill = null)
		{
			Form answered = null;
			int ticks = 0;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
				foreach (Form f in forms)
				{
					Button button = f.Controls.OfType<Button>().FirstOrDefault(c => (c.Name == buttonName || c.Text == buttonName) && c.Enabled);
					if (button != null && answered == null)
					{
						answered = f;
						if (fill != null)
							fill(f);
						button.PerformClick();
						return;
					}
				}
				if (++ticks == 200)
					foreach (Form f in forms)
						if (!(f is FormMain))
							f.Close();
			};
			timer.Start();
			open();
			timer.Dispose();
			return answered;
		}
	}
}
