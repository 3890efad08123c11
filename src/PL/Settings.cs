using System.Drawing;

namespace Quest.MaintenancePlan.PL
{
	/// <summary>
	/// How the program runs: on its own (the default) or inside a host application.
	/// </summary>
	public static class Settings
	{
		public static bool IsLiteSpeedApplication { get; set; }

		public static Icon ApplicationIcon
		{
			get { return SystemIcons.Application; }
		}
	}
}
