namespace Quest.MaintenancePlan.PL.Interfaces
{
	/// <summary>
	/// Why a dialog is opened on an object.
	/// </summary>
	public enum EditModeUI
	{
		Edit,
		Add,
		Modify,
	}
}
