using System;
using System.Configuration;
using System.Windows.Forms;

namespace Quest.MaintenancePlan
{
	/// <summary>
	/// The program's start.
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// Opens the designer's main window for the server named in App.config.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm(ConfigurationManager.AppSettings["ServerName"]));
		}
	}
}
