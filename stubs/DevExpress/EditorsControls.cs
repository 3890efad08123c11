// Stand-in for DevExpress.XtraEditors.Controls (DevExpress WinForms): editor buttons and their click
// event, combo box and radio group item lists, and the style enums the designer code sets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder, Simple }
	public enum ButtonPredefines { Glyph, Ellipsis, Combo, Up, Down, Plus, Minus, Close }
	public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSuggest }
	public enum ResizeMode { Default, LiveResize, LiveUpdate, FrameResize, AutoSize, UseBestFit, LiveWordWrap }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum CheckStyles { Standard, Style16, Default = Standard }

	/// <summary>A button shown at the side of a button edit.</summary>
	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Ellipsis) { }
		public EditorButton(ButtonPredefines kind) { Kind = kind; }
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
			ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance,
			string toolTip, object tag, object superTip, bool enableImageTransparency)
			: this(kind)
		{
			Caption = caption;
			Width = width;
			Enabled = enabled;
			Visible = visible;
			IsLeft = isLeft;
			Image = image;
		}

		public ButtonPredefines Kind { get; set; }
		public string Caption { get; set; } = "";
		public int Width { get; set; } = -1;
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		public bool IsLeft { get; set; }
		public Image Image { get; set; }

		/// <summary>The text the button shows for its kind.</summary>
		internal string Glyph
		{
			get
			{
				switch (Kind)
				{
					case ButtonPredefines.Glyph: return Caption;
					case ButtonPredefines.Combo: case ButtonPredefines.Down: return "v";
					case ButtonPredefines.Up: return "^";
					case ButtonPredefines.Plus: return "+";
					case ButtonPredefines.Minus: return "-";
					case ButtonPredefines.Close: return "x";
					default: return "...";
				}
			}
		}
	}

	public class EditorButtonCollection : Stubs.NotifyingList<EditorButton> { }

	public class ComboBoxItemCollection : Stubs.NotifyingList<object> { }

	/// <summary>One choice of a radio group: the value it stands for and the text it shows.</summary>
	public class RadioGroupItem
	{
		public RadioGroupItem() { }
		public RadioGroupItem(object value, string description) { Value = value; Description = description; }
		public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
		public object Value { get; set; }
		public string Description { get; set; }
		public bool Enabled { get; set; } = true;
		public override string ToString() { return Description; }
	}

	public class RadioGroupItemCollection : Stubs.NotifyingList<RadioGroupItem> { }

	public class ButtonPressedEventArgs : EventArgs
	{
	}

	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
