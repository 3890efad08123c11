// Stand-in for DevExpress.XtraTab with .ViewInfo and .Drawing (DevExpress WinForms): a tab control
// that draws its own header strip and shows one page at a time, its pages, and the view-info and
// painter types a page's custom painting names.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab.Drawing;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
	/// <summary>Appearances of a tab page.</summary>
	public class PageAppearance
	{
		public AppearanceObject PageClient { get; } = new AppearanceObject();
	}

	/// <summary>A page of an XtraTabControl; Text is the caption of its tab.</summary>
	public class XtraTabPage : Panel
	{
		public XtraTabPage()
		{
			Appearance.PageClient.Attach(this);
		}

		public PageAppearance Appearance { get; } = new PageAppearance();

		/// <summary>The control that holds the page.</summary>
		public XtraTabControl TabControl { get { return Parent as XtraTabControl; } }

		/// <summary>View info of the page's painted tab; this control keeps none, so it is null.</summary>
		protected BaseTabPageViewInfo PageViewInfo { get { return null; } }

		/// <summary>View info of the holding control; null, as for PageViewInfo.</summary>
		protected BaseTabControlViewInfo ViewInfo { get { return null; } }

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			TabControl?.Invalidate();
		}

		/// <summary>A page on a tab control always fills its display area, whatever bounds are set on it.</summary>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if (TabControl != null)
			{
				Rectangle r = TabControl.DisplayRectangle;
				x = r.X; y = r.Y; width = r.Width; height = r.Height; specified = BoundsSpecified.All;
			}
			base.SetBoundsCore(x, y, width, height, specified);
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (TabControl != null) Bounds = TabControl.DisplayRectangle;
		}
	}

	public class XtraTabPageCollection : Stubs.NotifyingList<XtraTabPage> { }

	/// <summary>Tabs in a strip at the top (hidden when ShowTabHeader is False); a click on a tab shows its page.</summary>
	public class XtraTabControl : Control, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		const int HeaderHeight = 22;
		int selected = -1;
		int updates;

		public XtraTabControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			Appearance.Attach(this);
			TabPages.Changed += delegate { OnPagesChanged(); };
		}

		public XtraTabPageCollection TabPages { get; } = new XtraTabPageCollection();
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; PlacePages(); Invalidate(); } }
		BorderStyles borderStyle;

		public DefaultBoolean ShowTabHeader
		{
			get { return showTabHeader; }
			set { showTabHeader = value; PlacePages(); Invalidate(); }
		}
		DefaultBoolean showTabHeader = DefaultBoolean.Default;

		[Bindable(true), DefaultValue(-1)]
		public int SelectedTabPageIndex
		{
			get { return selected; }
			set
			{
				if (value < 0 || value >= TabPages.Count) value = TabPages.Count > 0 ? 0 : -1;
				if (value == selected) return;
				selected = value;
				ShowSelected();
			}
		}

		public XtraTabPage SelectedTabPage
		{
			get { return selected >= 0 ? TabPages[selected] : null; }
			set { int i = TabPages.IndexOf(value); if (i >= 0) SelectedTabPageIndex = i; }
		}

		public void BeginUpdate() { updates++; SuspendLayout(); }
		public void EndUpdate() { updates--; ResumeLayout(true); Invalidate(); }

		bool HeaderShown { get { return showTabHeader != DefaultBoolean.False; } }
		int Border { get { return borderStyle == BorderStyles.NoBorder ? 0 : 1; } }

		void OnPagesChanged()
		{
			foreach (XtraTabPage page in TabPages)
				if (page.Parent != this) Controls.Add(page);
			for (int i = Controls.Count - 1; i >= 0; i--)
				if (Controls[i] is XtraTabPage p && !TabPages.Contains(p)) Controls.RemoveAt(i);
			if (selected >= TabPages.Count || selected < 0) { selected = -1; SelectedTabPageIndex = 0; }
			else ShowSelected();
		}

		void ShowSelected()
		{
			PlacePages();
			for (int i = 0; i < TabPages.Count; i++) TabPages[i].Visible = i == selected;
			Invalidate();
		}

		public override Rectangle DisplayRectangle
		{
			get
			{
				int top = HeaderShown ? HeaderHeight : 0;
				int b = Border;
				return new Rectangle(b, top + b, Math.Max(0, Width - 2 * b), Math.Max(0, Height - top - 2 * b));
			}
		}

		/// <summary>Puts every page in the display area, also while layout is suspended.</summary>
		void PlacePages()
		{
			foreach (XtraTabPage page in TabPages) page.Bounds = DisplayRectangle;
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			PlacePages();
			base.OnSizeChanged(e);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			PlacePages();
			base.OnLayout(levent);
		}

		Rectangle TabBounds(Graphics g, int index)
		{
			int x = 2;
			for (int i = 0; i <= index; i++)
			{
				int w = TextRenderer.MeasureText(g, TabPages[i].Text, Font).Width + 14;
				if (i == index) return new Rectangle(x, 2, w, HeaderHeight - 2);
				x += w;
			}
			return Rectangle.Empty;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle page = DisplayRectangle;
			if (Border > 0)
				ControlPaint.DrawBorder(e.Graphics, Rectangle.Inflate(page, 1, 1), SystemColors.ControlDark, ButtonBorderStyle.Solid);
			if (!HeaderShown) return;
			for (int i = 0; i < TabPages.Count; i++)
			{
				Rectangle r = TabBounds(e.Graphics, i);
				if (i != selected) r.Inflate(0, -1);
				using (Brush b = new SolidBrush(i == selected ? SystemColors.Window : SystemColors.Control))
					e.Graphics.FillRectangle(b, r);
				e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
				TextRenderer.DrawText(e.Graphics, TabPages[i].Text, Font, r, ForeColor,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (!HeaderShown || e.Button != MouseButtons.Left) return;
			using (Graphics g = CreateGraphics())
				for (int i = 0; i < TabPages.Count; i++)
					if (TabBounds(g, i).Contains(e.Location)) { SelectedTabPageIndex = i; return; }
		}
	}
}

namespace DevExpress.XtraTab.ViewInfo
{
	/// <summary>Where a page's tab and client area are painted.</summary>
	public class BaseTabPageViewInfo
	{
		public BaseTabPageViewInfo(XtraTabPage page) { Page = page; }
		public XtraTabPage Page { get; }
	}

	/// <summary>Where a tab control's parts are painted.</summary>
	public class BaseTabControlViewInfo { }
}

namespace DevExpress.XtraTab.Drawing
{
	/// <summary>What a tab painter draws with: the cache, the control's view info and the bounds.</summary>
	public class TabDrawArgs
	{
		public TabDrawArgs(GraphicsCache cache, BaseTabControlViewInfo viewInfo, Rectangle bounds)
		{
			Cache = cache;
			ViewInfo = viewInfo;
			Bounds = bounds;
		}
		public GraphicsCache Cache { get; }
		public BaseTabControlViewInfo ViewInfo { get; }
		public Rectangle Bounds { get; }
	}

	public class BaseTabPainter
	{
		/// <summary>Fills a page's client area with the page's back colour.</summary>
		public virtual void DrawPageClientControl(TabDrawArgs e, BaseTabPageViewInfo pageInfo)
		{
			using (Brush b = new SolidBrush(pageInfo.Page.BackColor))
				e.Cache.Graphics.FillRectangle(b, e.Bounds);
		}
	}
}
