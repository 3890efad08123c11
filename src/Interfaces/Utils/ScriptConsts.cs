using System;

namespace Quest.MaintenancePlan.Interfaces.Utils
{
	/// <summary>
	/// Engine versions and path rules the backup editors share.
	/// </summary>
	public static class ScriptConsts
	{
		/// <summary>
		/// The engine version from which backups can be striped and compression has 8 levels.
		/// </summary>
		public static readonly Version Version610 = new Version(6, 1, 0);

		/// <summary>
		/// The path without a trailing backslash, except a drive's root ("C:\").
		/// </summary>
		public static string ExcludeTrailingPathDelimiter(string path)
		{
			return path.Length > 3 || !path.EndsWith(":\\") ? path.TrimEnd('\\') : path;
		}
	}
}
