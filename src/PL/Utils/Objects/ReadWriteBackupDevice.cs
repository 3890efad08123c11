using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.Interfaces.TSM;
using Quest.MaintenancePlan.PL.MaintenanceTask;

namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// A destination of a backup task: a file or tape path, a folder, or a backup device of the
	/// server. A location made with the type SQLiteSpeed takes its kind from DeviceType.
	/// </summary>
	public class ReadWriteBackupDevice : IBackupMedia
	{
		private readonly LiteSpeedBackupDeviceType type;

		public ReadWriteBackupDevice(string name, string physicalLocation, LiteSpeedBackupDeviceType type)
		{
			Name = name;
			PhysicalLocation = physicalLocation;
			this.type = type;
		}

		public string Name { get; }

		public string PhysicalLocation { get; }

		public LiteSpeedBackupDeviceType Type
		{
			get
			{
				if (type != LiteSpeedBackupDeviceType.SQLiteSpeed || IsLogical)
					return type;
				return DeviceType == EnumBackupDeviceType.Tape ? LiteSpeedBackupDeviceType.Tape : LiteSpeedBackupDeviceType.File;
			}
		}

		public EnumBackupDeviceType DeviceType { get; set; }

		/// <summary>
		/// A backup device of the server, named by its logical name in T-SQL.
		/// </summary>
		internal bool IsLogical { get; set; }

		/// <summary>
		/// The device as BACKUP ... TO names it.
		/// </summary>
		internal string ToSql()
		{
			if (IsLogical)
				return CorePlanTask.Quote(Name);
			return (Type == LiteSpeedBackupDeviceType.Tape ? "TAPE = " : "DISK = ") + CorePlanTask.Literal(PhysicalLocation);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
