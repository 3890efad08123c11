namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// An agent operator of the server.
	/// </summary>
	public class OperatorDescription
	{
		public OperatorDescription(string name)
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
