using System.ComponentModel;
using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.Components.Primitive
{
	/// <summary>
	/// A numeric up-down in the program's font.
	/// </summary>
	public class UpDown : DevExpress.XtraEditors.SpinEdit
	{
		public UpDown()
		{
			this.Font = CacheFont.Font;
		}

		public UpDown(IContainer container)
			: this()
		{
			container.Add(this);
		}
	}
}
