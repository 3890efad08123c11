namespace Quest.MaintenancePlan.UI.Components
{
	/// <summary>
	/// An edit control that shows its own database selector, which its dialog may hide.
	/// </summary>
	public interface IAllowesDatbaseSelection
	{
		bool AllowesDatbaseSelection { get; set; }
	}
}
