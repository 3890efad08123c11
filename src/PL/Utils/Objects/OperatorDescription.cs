namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// An agent operator of the server.
	/// </summary>
	public class OperatorDescription
	{
		public OperatorDescription(string name, string emailAddress)
		{
			Name = name;
			EmailAddress = emailAddress;
		}

		public string Name { get; }

		public string EmailAddress { get; }

		public override string ToString()
		{
			return Name;
		}
	}
}
