using System;
using DevExpress.XtraEditors.Controls;
using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.Components.Primitive
{
	/// <summary>
	/// A text edit with a "..." button, in the program's font; ButtonClick tells of the button.
	/// </summary>
	public class ButtonEdit : DevExpress.XtraEditors.ButtonEdit
	{
		public ButtonEdit()
		{
			this.Font = CacheFont.Font;
			Properties.Buttons.Add(new EditorButton());
			base.ButtonClick += delegate
			{
				if (ButtonClick != null)
					ButtonClick(this, EventArgs.Empty);
			};
		}

		public new event EventHandler ButtonClick;

		/// <summary>
		/// Whether the text can be typed; without it only the button changes the value.
		/// </summary>
		public bool TextEnabled
		{
			get { return !ReadOnly; }
			set { ReadOnly = !value; }
		}

		/// <summary>
		/// The text can't be typed, only set through the button.
		/// </summary>
		public bool TextReadOnly
		{
			get { return !TextEnabled; }
			set { TextEnabled = !value; }
		}
	}
}
