namespace Quest.MaintenancePlan.PL.Utils
{
	/// <summary>
	/// Quoting of names and strings in the T-SQL a task generates.
	/// </summary>
	internal static class SqlText
	{
		public static string Name(string name)
		{
			return "[" + name.Replace("]", "]]") + "]";
		}

		public static string String(string value)
		{
			return "N'" + value.Replace("'", "''") + "'";
		}
	}
}
