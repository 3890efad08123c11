// Stands in for ActiproSoftware.WinUICore's OwnerDrawContextMenu and OwnerDrawMenuItem, which can't be
// had here: a plain WinForms context menu whose items carry a tag.
using System;
using System.Windows.Forms;

namespace ActiproSoftware.WinUICore
{
	public class OwnerDrawContextMenu : ContextMenu
	{
	}

	public class OwnerDrawMenuItem : MenuItem
	{
		/// <summary>
		/// A separator when the text is "-".
		/// </summary>
		public OwnerDrawMenuItem(string text)
			: base(text)
		{
		}

		/// <param name="imageIndex">-1: the stand-in draws no images.</param>
		public OwnerDrawMenuItem(string text, int imageIndex, EventHandler onClick, Shortcut shortcut, object tag)
			: base(text, onClick, shortcut)
		{
			Tag = tag;
		}
	}
}
