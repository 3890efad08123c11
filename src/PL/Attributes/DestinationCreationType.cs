namespace Quest.MaintenancePlan.PL.Attributes
{
	/// <summary>
	/// Which remote store makes a backup task's destinations; None for the server's own disks and
	/// tapes.
	/// </summary>
	public enum DestinationCreationType
	{
		None,
		Tsm,
		SmartDisk
	}
}
