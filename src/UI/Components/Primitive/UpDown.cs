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

		/// <summary>
		/// Text that is not a number keeps the focus in the editor until it is mended.
		/// </summary>
		[DefaultValue(true)]
		public bool CheckValid { get; set; } = true;

		protected override void OnValidating(CancelEventArgs e)
		{
			decimal value;
			if (CheckValid && !decimal.TryParse(Text, out value))
				e.Cancel = true;
			base.OnValidating(e);
		}
	}
}
