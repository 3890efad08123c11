namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	/// <summary>
	/// Which databases a task works on.
	/// </summary>
	public enum DatabaseSelectionType
	{
		/// <summary>None chosen yet: no databases.</summary>
		None,
		/// <summary>All databases but tempdb.</summary>
		All,
		/// <summary>master, model and msdb.</summary>
		System,
		/// <summary>All databases but the system ones.</summary>
		User,
		/// <summary>The databases checked in the list.</summary>
		AtLeastOne,
		/// <summary>The databases whose names match one of the wildcard patterns.</summary>
		ByListOfBD,
		/// <summary>The databases whose names match one of the regular expressions.</summary>
		ByRegEx,
	}
}
