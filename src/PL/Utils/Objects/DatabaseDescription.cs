using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// A database of the server with its state and recovery model.
	/// </summary>
	public class DatabaseDescription
	{
		public DatabaseDescription(string name, string state, RecoveryModel recoveryModel)
		{
			Name = name;
			State = state;
			RecoveryModel = recoveryModel;
		}

		public string Name { get; }

		/// <summary>
		/// The state as the server names it, e.g. ONLINE, OFFLINE, RESTORING.
		/// </summary>
		public string State { get; }

		public bool IsStateOffLine
		{
			get { return State == "OFFLINE"; }
		}

		public RecoveryModel RecoveryModel { get; }

		public override string ToString()
		{
			return Name;
		}
	}
}
