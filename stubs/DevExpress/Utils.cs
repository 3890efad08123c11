// Stand-in for DevExpress.Utils and DevExpress.Utils.Drawing (DevExpress WinForms): appearance objects,
// format settings, alignment and boolean enums, GraphicsCache and ObjectState, as src uses them.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False, Default }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum VertAlignment { Default, Top, Center, Bottom }
	public enum FormatType { None, Numeric, DateTime }

	/// <summary>How a value is turned into text.</summary>
	public class FormatInfo
	{
		public FormatType FormatType { get; set; }
		public string FormatString { get; set; } = "";
	}

	/// <summary>Which of an appearance's settings are in force.</summary>
	public class AppearanceOptions
	{
		readonly AppearanceObject owner;
		bool useFont, useForeColor, useBackColor, useBorderColor, useTextOptions, useImage;
		internal AppearanceOptions(AppearanceObject owner) { this.owner = owner; }
		public bool UseFont { get { return useFont; } set { useFont = value; owner.OnChanged(); } }
		public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; owner.OnChanged(); } }
		public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; owner.OnChanged(); } }
		public bool UseBorderColor { get { return useBorderColor; } set { useBorderColor = value; owner.OnChanged(); } }
		public bool UseTextOptions { get { return useTextOptions; } set { useTextOptions = value; owner.OnChanged(); } }
		public bool UseImage { get { return useImage; } set { useImage = value; owner.OnChanged(); } }
	}

	/// <summary>Text alignment of an appearance.</summary>
	public class TextOptions
	{
		readonly AppearanceObject owner;
		HorzAlignment h;
		VertAlignment v;
		internal TextOptions(AppearanceObject owner) { this.owner = owner; }
		public HorzAlignment HAlignment { get { return h; } set { h = value; owner.OnChanged(); } }
		public VertAlignment VAlignment { get { return v; } set { v = value; owner.OnChanged(); } }

		internal ContentAlignment ToContentAlignment()
		{
			int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : 0;
			int row = v == VertAlignment.Top ? 0 : v == VertAlignment.Bottom ? 2 : 1;
			return (ContentAlignment)(1 << (row * 4 + col));
		}
	}

	/// <summary>
	/// Font and colours of a control or of a part of it. Setting a value turns on its Use* option;
	/// Changed tells the owner to apply them.
	/// </summary>
	public class AppearanceObject
	{
		Font font;
		Color foreColor, backColor, backColor2, borderColor;
		LinearGradientMode gradientMode;

		public AppearanceObject()
		{
			Options = new AppearanceOptions(this);
			TextOptions = new TextOptions(this);
		}

		public event EventHandler Changed;
		internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

		public AppearanceOptions Options { get; }
		public TextOptions TextOptions { get; }
		public Font Font { get { return font; } set { font = value; Options.UseFont = value != null; } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = !value.IsEmpty; } }
		public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = !value.IsEmpty; } }
		public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
		public Color BorderColor { get { return borderColor; } set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; } }
		public LinearGradientMode GradientMode { get { return gradientMode; } set { gradientMode = value; OnChanged(); } }

		/// <summary>Applies the settings in force to a control.</summary>
		public void ApplyTo(Control control)
		{
			if (Options.UseFont && font != null) control.Font = font;
			if (Options.UseForeColor) control.ForeColor = foreColor;
			if (Options.UseBackColor)
			{
				try { control.BackColor = backColor; }
				catch (ArgumentException) { } // a transparent colour on a control that takes none
			}
			if (Options.UseTextOptions)
			{
				if (control is Label l) l.TextAlign = TextOptions.ToContentAlignment();
				else if (control is ButtonBase b) b.TextAlign = TextOptions.ToContentAlignment();
				else if (control is TextBox t) t.TextAlign = TextOptions.HAlignment == HorzAlignment.Center
					? HorizontalAlignment.Center : TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
			}
		}

		/// <summary>Applies the appearance to its control now and whenever it changes.</summary>
		internal void Attach(Control control)
		{
			Changed += delegate { ApplyTo(control); };
		}
	}

	public class SerializableAppearanceObject : AppearanceObject { }

	/// <summary>A keyboard shortcut.</summary>
	public class KeyShortcut
	{
		public KeyShortcut(Keys key) { }
	}
}

namespace DevExpress.Utils.Drawing
{
	public enum ObjectState { Normal, Hot, Pressed }

	/// <summary>Holds the Graphics of one paint pass.</summary>
	public class GraphicsCache : IDisposable
	{
		public GraphicsCache(PaintEventArgs e) { Graphics = e.Graphics; }
		public Graphics Graphics { get; }
		public void Dispose() { }
	}
}
