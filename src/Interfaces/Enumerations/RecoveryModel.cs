namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	/// <summary>
	/// A database's recovery model, named as the server's catalog names it.
	/// </summary>
	public enum RecoveryModel
	{
		FULL,
		BULK_LOGGED,
		SIMPLE
	}
}
