namespace Quest.MaintenancePlan.Interfaces
{
	/// <summary>
	/// A plan as the designer opens it.
	/// </summary>
	public interface IPlanEdit2005
	{
	}
}
