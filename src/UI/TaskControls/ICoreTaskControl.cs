using System;

namespace Quest.MaintenancePlan.UI.TaskControls
{
	/// <summary>
	/// A shape on the design surface that deletes itself with its plan element.
	/// </summary>
	public interface ICoreTaskControl
	{
		void Delete(object sender, EventArgs e);
	}
}
