using System;
using System.Windows.Forms;

namespace _1AVMP3Converter
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FormMain());
		}

		/// <summary>
		/// Mono's shell execute stops before the desktop's opener for what is not a program, so on
		/// Unix the opener is named here and the target becomes its argument.
		/// </summary>
		public static void Name_Desktop_Opener(System.Diagnostics.ProcessStartInfo info)
		{
			if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				info.Arguments = "\"" + info.FileName + "\"";
				info.FileName = "xdg-open";
			}
		}
	}
}
