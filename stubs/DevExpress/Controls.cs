// Stand-in for the plain controls of DevExpress.XtraEditors (DevExpress WinForms): LabelControl,
// SimpleButton, PanelControl, GroupControl, ListBoxControl and ImageListBoxControl, built on their
// System.Windows.Forms counterparts; their Appearance is applied where WinForms can show it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
	public class LabelControl : Label
	{
		// Sizes itself to its text, as the library's label does unless told otherwise.
		public LabelControl() { Appearance.Attach(this); AutoSize = true; }
		public new AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	public class SimpleButton : Button
	{
		public SimpleButton() { Appearance.Attach(this); }
		public new AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	/// <summary>A scrollable panel.</summary>
	public class PanelControl : Panel, ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }
		public PanelControl()
		{
			Appearance.Attach(this);
			base.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		}

		public new AppearanceObject Appearance { get; } = new AppearanceObject();

		public new BorderStyles BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				base.BorderStyle = ListBoxControl.BorderStyleOf(value);
			}
		}
		BorderStyles borderStyle;
	}

	/// <summary>A panel with a caption.</summary>
	public class GroupControl : GroupBox, ISupportInitialize
	{
		/// <summary>Kept only: a WinForms group box draws its own frame.</summary>
		public BorderStyles BorderStyle { get; set; }

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		public GroupControl() { Appearance.Attach(this); }
		public new AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
	}

	public class ListBoxControl : ListBox, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
		public ListBoxControl() { Appearance.Attach(this); }
		protected override ObjectCollection CreateItemCollection() { return new ListBoxItemCollection(this); }
		public new ListBoxItemCollection Items { get { return (ListBoxItemCollection)base.Items; } }
		public new AppearanceObject Appearance { get; } = new AppearanceObject();

		public new BorderStyles BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; base.BorderStyle = BorderStyleOf(value); }
		}
		BorderStyles borderStyle;

		/// <summary>The WinForms border that shows a border style.</summary>
		internal static System.Windows.Forms.BorderStyle BorderStyleOf(BorderStyles value)
		{
			return value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
				: value == BorderStyles.Default ? System.Windows.Forms.BorderStyle.Fixed3D
				: System.Windows.Forms.BorderStyle.FixedSingle;
		}
	}

	/// <summary>An item of an image list box: the value it shows and the image it shows beside it.</summary>
	/// <summary>The list's items; an update batch repaints once.</summary>
	public class ListBoxItemCollection : ListBox.ObjectCollection
	{
		readonly ListBox owner;
		public ListBoxItemCollection(ListBox owner) : base(owner) { this.owner = owner; }
		public void BeginUpdate() { owner.BeginUpdate(); }
		public void EndUpdate() { owner.EndUpdate(); }
	}

	public class ImageListBoxItem
	{
		public ImageListBoxItem(object value, int imageIndex) { Value = value; ImageIndex = imageIndex; }
		public object Value { get; set; }
		public int ImageIndex { get; set; }
		public override string ToString() { return Value == null ? "" : Value.ToString(); }
	}

	public class ImageListBoxItemCollection : Stubs.NotifyingList<ImageListBoxItem>
	{
		public void Add(object value, int imageIndex) { Add(new ImageListBoxItem(value, imageIndex)); }
	}

	/// <summary>A list box whose items show an image from ImageList before their text.</summary>
	public class ImageListBoxControl : ListBoxControl
	{
		public ImageListBoxControl()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
			ItemHeight = 20;
			Items.Changed += delegate
			{
				object selected = SelectedItem;
				base.Items.Clear();
				foreach (ImageListBoxItem item in Items) base.Items.Add(item);
				if (selected != null) SelectedIndex = base.Items.IndexOf(selected);
			};
		}

		public new ImageListBoxItemCollection Items { get; } = new ImageListBoxItemCollection();
		public ImageList ImageList { get; set; }

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index < 0 || e.Index >= base.Items.Count) return;
			ImageListBoxItem item = (ImageListBoxItem)base.Items[e.Index];
			int x = e.Bounds.X + 2;
			if (ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
			{
				Image image = ImageList.Images[item.ImageIndex];
				e.Graphics.DrawImage(image, x, e.Bounds.Y + (e.Bounds.Height - image.Height) / 2, image.Width, image.Height);
				x += image.Width + 4;
			}
			TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height),
				e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			e.DrawFocusRectangle();
		}
	}
}
