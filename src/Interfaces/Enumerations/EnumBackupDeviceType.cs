namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	/// <summary>
	/// Where a backup task writes: the server's own devices (Disk, Tape) or the backup engine's
	/// destinations.
	/// </summary>
	public enum EnumBackupDeviceType
	{
		Disk,
		Tape,
		/// <summary>The engine's TSM backup object.</summary>
		TSM,
		/// <summary>The engine's TSM archive object.</summary>
		TSMArchieve,
		/// <summary>The engine's named pipe.</summary>
		Pipe,
		/// <summary>The engine's SmartDisk server.</summary>
		SmartDisk,
		/// <summary>The engine's differential folder of the differential task.</summary>
		DiskSmartDelta,
		/// <summary>The engine's virtual disk of the differential task.</summary>
		LSVirtualDisk,
		/// <summary>The engine's virtual tape of the differential task.</summary>
		LSVirtualTape
	}
}
