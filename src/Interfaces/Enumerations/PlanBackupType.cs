namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	/// <summary>
	/// The kind of a backup.
	/// </summary>
	public enum PlanBackupType
	{
		Full,
		Differential,
		TransactionLog
	}
}
