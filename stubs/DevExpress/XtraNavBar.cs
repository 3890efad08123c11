// Stand-in for DevExpress.XtraNavBar and DevExpress.XtraNavBar.ViewInfo (DevExpress WinForms): a
// navigation bar that draws its groups' item links (small image and caption) one under the other,
// tracks the hot and pressed link, hit-tests links and lets CustomDrawLink draw over each link.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
	public enum NavBarViewKind { Default, ExplorerBar }
	public enum NavBarImage { Default, Large }
	public enum NavBarGroupStyle { Default, LargeIconsText }

	/// <summary>A command of the bar: caption, small image and Tag.</summary>
	public class NavBarItem
	{
		public NavBarItem(string caption) { Caption = caption; }
		public string Caption { get; set; }
		public Image SmallImage { get; set; }
		public object Tag { get; set; }
	}

	/// <summary>The place of an item in a group.</summary>
	public class NavBarItemLink
	{
		public NavBarItemLink(NavBarItem item) { Item = item; }
		public NavBarItem Item { get; }
	}

	public class NavLinkCollection : Stubs.NotifyingList<NavBarItemLink> { }
	public class NavItemCollection : Stubs.NotifyingList<NavBarItem> { }
	public class NavGroupCollection : Stubs.NotifyingList<NavBarGroup> { }

	public class NavBarGroup
	{
		public NavBarGroup(string caption) { Caption = caption; }
		public string Caption { get; set; }
		public bool Expanded { get; set; }
		public NavBarImage GroupCaptionUseImage { get; set; }
		public NavBarGroupStyle GroupStyle { get; set; }
		public bool NavigationPaneVisible { get; set; } = true;
		public NavLinkCollection ItemLinks { get; } = new NavLinkCollection();
	}

	public class OptionsNavPane
	{
		public int ExpandedWidth { get; set; }
	}

	public class CustomDrawNavBarElementEventArgs : EventArgs
	{
		internal CustomDrawNavBarElementEventArgs(Graphics graphics, object objectInfo, Rectangle realBounds, AppearanceObject appearance)
		{
			Graphics = graphics;
			ObjectInfo = objectInfo;
			RealBounds = realBounds;
			Appearance = appearance;
		}
		public Graphics Graphics { get; }
		public object ObjectInfo { get; }
		public Rectangle RealBounds { get; }
		public AppearanceObject Appearance { get; }
	}

	public delegate void CustomDrawNavBarElementEventHandler(object sender, CustomDrawNavBarElementEventArgs e);

	public class NavBarControl : ScrollableControl, ISupportInitialize
	{
		const int CaptionHeight = 24, LinkHeight = 22;
		NavBarItemLink hot, pressed;
		Font boldFont;
		readonly AppearanceObject hotAppearance = new AppearanceObject();

		public NavBarControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			BackColor = SystemColors.Window;
			AutoScroll = true;
			hotAppearance.BackColor = Color.FromArgb(210, 234, 247);
			hotAppearance.BorderColor = Color.FromArgb(112, 160, 214);
			Groups.Changed += delegate { Relayout(); };
			Items.Changed += delegate { Relayout(); };
		}

		public NavGroupCollection Groups { get; } = new NavGroupCollection();
		public NavItemCollection Items { get; } = new NavItemCollection();
		public NavBarViewKind PaintStyleKind { get; set; }
		public string ContentButtonHint { get; set; }
		public bool StoreDefaultPaintStyleName { get; set; }
		public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();

		public event CustomDrawNavBarElementEventHandler CustomDrawLink;

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { Relayout(); }

		void Relayout()
		{
			foreach (NavBarGroup g in Groups) g.ItemLinks.Changed -= OnLinksChanged;
			foreach (NavBarGroup g in Groups) g.ItemLinks.Changed += OnLinksChanged;
			OnLinksChanged(this, EventArgs.Empty);
		}

		void OnLinksChanged(object sender, EventArgs e)
		{
			AutoScrollMinSize = new Size(0, Layout().Count * LinkHeight + Groups.Count * CaptionHeight);
			Invalidate();
		}

		/// <summary>The bounds of each shown link, in client coordinates.</summary>
		new List<KeyValuePair<NavBarItemLink, Rectangle>> Layout()
		{
			List<KeyValuePair<NavBarItemLink, Rectangle>> links = new List<KeyValuePair<NavBarItemLink, Rectangle>>();
			int y = AutoScrollPosition.Y;
			foreach (NavBarGroup g in Groups)
			{
				y += CaptionHeight;
				if (!g.Expanded) continue;
				foreach (NavBarItemLink link in g.ItemLinks)
				{
					if (!Items.Contains(link.Item)) continue;
					links.Add(new KeyValuePair<NavBarItemLink, Rectangle>(link, new Rectangle(4, y, ClientSize.Width - 8, LinkHeight)));
					y += LinkHeight;
				}
			}
			return links;
		}

		public NavBarHitInfo CalcHitInfo(Point pt)
		{
			foreach (var l in Layout())
				if (l.Value.Contains(pt)) return new NavBarHitInfo(l.Key);
			return new NavBarHitInfo(null);
		}

		/// <summary>
		/// One fixed style is drawn whatever PaintStyleKind holds, while DevExpress changes the
		/// whole look by view kind.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int y = AutoScrollPosition.Y;
			foreach (NavBarGroup g in Groups)
			{
				Rectangle caption = new Rectangle(0, y, ClientSize.Width, CaptionHeight);
				e.Graphics.FillRectangle(SystemBrushes.Control, caption);
				if (boldFont == null || boldFont.FontFamily != Font.FontFamily || boldFont.Size != Font.Size) boldFont = new Font(Font, FontStyle.Bold);
				TextRenderer.DrawText(e.Graphics, g.Caption, boldFont, Rectangle.Inflate(caption, -6, 0), SystemColors.ControlText,
					TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
				y += CaptionHeight;
				if (g.Expanded) foreach (NavBarItemLink link in g.ItemLinks) if (Items.Contains(link.Item)) y += LinkHeight;
			}
			foreach (var l in Layout())
			{
				NavBarItemLink link = l.Key;
				Rectangle r = l.Value;
				Rectangle image = new Rectangle(r.X + 4, r.Y + (r.Height - 16) / 2, 16, 16);
				ObjectState state = link == pressed ? ObjectState.Pressed : link == hot ? ObjectState.Hot : ObjectState.Normal;
				// The handler cannot take over the drawing: the image and caption are drawn after
				// it in every case. In DevExpress, setting Handled in CustomDrawLink skips the
				// default painting.
				CustomDrawLink?.Invoke(this, new CustomDrawNavBarElementEventArgs(e.Graphics, new NavLinkInfoArgs(state, image), r, hotAppearance));
				if (link.Item.SmallImage != null) e.Graphics.DrawImage(link.Item.SmallImage, image);
				TextRenderer.DrawText(e.Graphics, link.Item.Caption, Font, new Rectangle(image.Right + 4, r.Y, r.Right - image.Right - 4, r.Height),
					ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			NavBarItemLink now = CalcHitInfo(e.Location).Link;
			if (now != hot) { hot = now; Invalidate(); }
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			hot = null;
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Only links are tracked. Clicking a group caption does not expand or collapse the
			// group as it does in DevExpress, and no link-click event is raised.
			pressed = CalcHitInfo(e.Location).Link;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			pressed = null;
			Invalidate();
		}
	}
}

namespace DevExpress.XtraNavBar.ViewInfo
{
	/// <summary>What a point of a navigation bar is over.</summary>
	public class NavBarHitInfo
	{
		internal NavBarHitInfo(NavBarItemLink link) { Link = link; }
		public NavBarItemLink Link { get; }
	}

	/// <summary>How one link is being drawn: its state and where its image goes.</summary>
	public class NavLinkInfoArgs
	{
		internal NavLinkInfoArgs(ObjectState state, Rectangle imageRectangle)
		{
			State = state;
			ImageRectangle = imageRectangle;
		}
		public ObjectState State { get; }
		public Rectangle ImageRectangle { get; }
	}
}
