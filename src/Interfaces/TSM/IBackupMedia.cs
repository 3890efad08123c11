using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.TSM
{
	/// <summary>
	/// One backup medium: a file, a tape or a backup device on the server.
	/// </summary>
	public interface IBackupMedia
	{
		string Name { get; }

		string PhysicalLocation { get; }

		LiteSpeedBackupDeviceType Type { get; }
	}
}
