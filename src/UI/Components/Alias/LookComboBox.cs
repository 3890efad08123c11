using System.ComponentModel;

namespace Quest.MaintenancePlan.UI.Components.Alias
{
	/// <summary>
	/// A drop-down list of named values in the program's font.
	/// </summary>
	public class LookComboBox : DevExpress.XtraEditors.LookUpEdit
	{
		public LookComboBox()
		{
			this.Font = CacheFont.Font;
		}

		public LookComboBox(IContainer container)
			: this()
		{
			container.Add(this);
		}
	}
}
