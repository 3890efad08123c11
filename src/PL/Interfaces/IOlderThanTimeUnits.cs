using System.Collections;

namespace Quest.MaintenancePlan.PL.Interfaces
{
	/// <summary>
	/// An age limit for cleanup: so many units (OlderThanTimeUnits) of a unit (OlderThanTimeUnitType).
	/// </summary>
	public interface IOlderThanTimeUnits
	{
		/// <summary>
		/// The units to choose from.
		/// </summary>
		IList ValueTimeUnit { get; }
	}
}
