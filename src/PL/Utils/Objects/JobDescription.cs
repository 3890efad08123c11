namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// An agent job of the server; Checked marks the one a task runs.
	/// </summary>
	public class JobDescription
	{
		public JobDescription(string name, string description)
		{
			Name = name;
			Description = description;
		}

		public string Name { get; }

		public string Description { get; }

		public bool Checked { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
