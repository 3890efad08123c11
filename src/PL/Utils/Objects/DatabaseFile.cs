namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// A data file of a database's filegroup.
	/// </summary>
	public class DatabaseFile
	{
		public DatabaseFile(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public override string ToString()
		{
			return Name;
		}
	}
}
