using Quest.MaintenancePlan.PL.Interfaces;

namespace Quest.MaintenancePlan.Interfaces.Edit
{
	/// <summary>
	/// A dialog that edits one model object; Edit returns true when the user accepts.
	/// </summary>
	public interface IEditUI
	{
		bool Edit(object instance, EditModeUI mode);
	}
}
