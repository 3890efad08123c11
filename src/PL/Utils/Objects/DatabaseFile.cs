namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// A data file of a database's filegroup.
	/// </summary>
	public class DatabaseFile
	{
		public DatabaseFile(string name, string physicalName)
		{
			Name = name;
			PhysicalName = physicalName;
		}

		public string Name { get; }

		public string PhysicalName { get; }

		public override string ToString()
		{
			return Name;
		}
	}
}
