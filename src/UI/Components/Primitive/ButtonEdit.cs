using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.Components.Primitive
{
	/// <summary>
	/// A text edit with buttons, in the program's font.
	/// </summary>
	public class ButtonEdit : DevExpress.XtraEditors.ButtonEdit
	{
		public ButtonEdit()
		{
			this.Font = CacheFont.Font;
		}
	}
}
