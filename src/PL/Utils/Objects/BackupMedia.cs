using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.Interfaces.TSM;

namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// A backup medium: a file, a tape or a backup device of the server.
	/// </summary>
	public class BackupMedia : IBackupMedia
	{
		public BackupMedia(string name, string physicalLocation, LiteSpeedBackupDeviceType type)
		{
			Name = name;
			PhysicalLocation = physicalLocation;
			Type = type;
		}

		public string Name { get; }

		public string PhysicalLocation { get; }

		public LiteSpeedBackupDeviceType Type { get; }

		public override string ToString()
		{
			return Name;
		}
	}
}
