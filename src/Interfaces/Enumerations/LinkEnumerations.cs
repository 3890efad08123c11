namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	/// <summary>
	/// How a link between two tasks is evaluated: by the outcome of the first task, by an
	/// expression, or by both.
	/// </summary>
	public enum LinkConstraintType
	{
		LOGICAL,
		FUNCTION,
		LOGICAL_AND_FUNCTION,
		LOGICAL_OR_FUNCTION,
	}

	/// <summary>
	/// The outcome of a task that a link waits for.
	/// </summary>
	public enum CompletionType
	{
		Pass,
		Fail,
		Complete,
	}

	/// <summary>
	/// The direction of a link's centre segment.
	/// </summary>
	public enum LinkOrientation
	{
		HORIZONTAL,
		VERTICAL,
	}
}
