namespace Quest.MaintenancePlan.UI.Components
{
	/// <summary>
	/// An edit control that shows its own database selector.
	/// </summary>
	public interface IAllowesDatbaseSelection
	{
	}
}
