using System.Collections;

namespace Quest.MaintenancePlan.PL.Interfaces
{
	/// <summary>
	/// The unit of an age limit.
	/// </summary>
	public enum TimeUnitType
	{
		Hour,
		Day,
		Week,
		Month,
		Year,
	}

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
