using System;
using System.Configuration;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.UI.PlanControls;

namespace Quest.MaintenancePlan
{
	/// <summary>
	/// The program's start.
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// Opens the designer's main window for the server named in App.config, with a new plan or
		/// the plan saved there under the name given; "--upgrade" upgrades the server's plans instead.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			string serverName = ConfigurationManager.AppSettings["ServerName"];
			if (args.Length > 0 && args[0] == "--upgrade")
				PlanControl.UpgradeMPs(new MaintenanceServer(serverName));
			else
				Application.Run(new MainForm(serverName, args.Length > 0 ? args[0] : null));
		}
	}
}
