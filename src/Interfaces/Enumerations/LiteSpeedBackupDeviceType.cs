namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	/// <summary>
	/// The kind of a backup medium.
	/// </summary>
	public enum LiteSpeedBackupDeviceType
	{
		/// <summary>A backup file named by its path.</summary>
		File,
		/// <summary>The same as <see cref="File"/>, under the name the content form reads.</summary>
		SQLLiteSpeed_Device_Type_File = File,
		/// <summary>A folder on the server's disks.</summary>
		Disk,
		/// <summary>A tape drive.</summary>
		Tape,
		/// <summary>A backup device of the server, or a location given by the task's device type.</summary>
		SQLiteSpeed
	}
}
