using System.Collections.Generic;

namespace Quest.MaintenancePlan.Interfaces
{
	/// <summary>
	/// A plan saved on a server, as the server lists it.
	/// </summary>
	public interface IPlan
	{
		string Name { get; }
	}

	/// <summary>
	/// A server with its saved plans, which can be brought to the program's plan version.
	/// </summary>
	public interface IMPServer
	{
		IEnumerable<IPlan> MaintenancePlans { get; }

		/// <summary>
		/// Saves the plan anew in the last version; false when it already was in that version.
		/// </summary>
		bool UpgradePlanToLastVersion(IPlan plan);
	}
}
