namespace Quest.MaintenancePlan.PL.Core
{
	/// <summary>
	/// The kind of objects an index or statistics task works on.
	/// </summary>
	public enum ObjectType
	{
		TablesAndViews,
		Tables,
		Views,
	}

	/// <summary>
	/// Whether a task works on all objects of its kind or on the chosen ones.
	/// </summary>
	public enum TableSelectionType
	{
		All,
		Specific,
	}
}
