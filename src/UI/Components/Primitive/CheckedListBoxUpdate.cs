using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Collections;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.UI.Components.Alias;
using System.Security.Permissions;

namespace Quest.MaintenancePlan.UI.Components.Primitive
{
	/// <summary>
	/// The list expects every item to be a StateDescriptor: drawing and CheckedItems cast each item
	/// directly, while the check get/set helpers treat other items as unchecked and leave them
	/// unchanged.
	/// </summary>
	public sealed class CheckedListBoxUpdate : System.Windows.Forms.ListBox
	{
     #region WIN API
		private const int LB_SETITEMHEIGHT = 0x01A0;
		private const int LB_GETITEMRECT = 0x0198;
		private const int LBS_OWNERDRAWFIXED = 0x0010;
		private const int LBS_WANTKEYBOARDINPUT = 0x0400;
		private const int OCM_VKEYTOITEM = 0x202E;
		private const int OCM_CHARTOITEM = 0x202F;

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage(HandleRef hWnd, int msg, int wParam, int lParam);

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage(HandleRef hWnd, int msg, int wParam, ref RECT lParam);

		[DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
		public static extern bool InvalidateRect(HandleRef hWnd, ref RECT rect, bool erase);

		public struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;

			public RECT(int left, int top, int right, int bottom)
			{
				this.left = left;
				this.top = top;
				this.right = right;
				this.bottom = bottom;
			}

			public RECT(System.Drawing.Rectangle r)
			{
				this.left = r.Left;
				this.top = r.Top;
				this.right = r.Right;
				this.bottom = r.Bottom;
			}

			public System.Drawing.Size Size
			{
				get
				{
					return new System.Drawing.Size(this.right - this.left, this.bottom - this.top);
				}
			}
		}
    #endregion WIN API

		private bool UseCompatibleTextRendering;
		private bool flat = true;
		private int checkboxSize = 13;

    #region Events
		public delegate void GetItemColorEventHandler(object sender, object item, ref Color frgr, ref Color bkgr);

		public event GetItemColorEventHandler OnGetColor;

		/// <summary>
		/// With no subscriber the colours are left unchanged.
		/// </summary>
		private void GetColor(object item, ref Color frgr, ref Color bkgr)
		{
			if (OnGetColor != null)
			{
				OnGetColor(this, item, ref frgr, ref bkgr);
			}
		}
    #endregion Events

    #region Private methods
		/// <summary>
		/// Does nothing before the handle exists. Otherwise only this item's rectangle is
		/// repainted.
		/// </summary>
		private void InvalidateItem(int index)
		{
			if (IsHandleCreated)
			{
				Invalidate(GetItemRectangle(index));
			}
		}

		/// <summary>
		/// Priority is pressed, then disabled, then hot, then normal, within the mixed, checked or
		/// unchecked group.
		/// </summary>
		private static CheckBoxState ConvertFromButtonState(
			ButtonState state, bool isMixed, bool isHot)
		{
			if (isMixed)
			{
				if ((state & ButtonState.Pushed) == ButtonState.Pushed) return CheckBoxState.MixedPressed;
				if ((state & ButtonState.Inactive) == ButtonState.Inactive) return CheckBoxState.MixedDisabled;
				if (isHot) return CheckBoxState.MixedHot;
				return CheckBoxState.MixedNormal;
			}

			if ((state & ButtonState.Checked) == ButtonState.Checked)
			{
				if ((state & ButtonState.Pushed) == ButtonState.Pushed) return CheckBoxState.CheckedPressed;
				if ((state & ButtonState.Inactive) == ButtonState.Inactive) return CheckBoxState.CheckedDisabled;
				if (isHot) return CheckBoxState.CheckedHot;
				return CheckBoxState.CheckedNormal;

			}

			if ((state & ButtonState.Pushed) == ButtonState.Pushed) return CheckBoxState.UncheckedPressed;
			if ((state & ButtonState.Inactive) == ButtonState.Inactive) return CheckBoxState.UncheckedDisabled;
			if (isHot) return CheckBoxState.UncheckedHot;
			return CheckBoxState.UncheckedNormal;
		}

   /// <summary>
   /// Sets the checked state to the appropriate value when the selected item changes.
   /// This prevents the need to use mouse events.
   /// </summary>
		private void SelectedChange()
		{
			int index = this.SelectedIndex;
      // Don't allow modifications
			if (index >= 0 && index < this.Items.Count && !ReadOnly)
			{
        // A click only switches between Checked and Unchecked. Indeterminate is never produced
        // here.
        CheckState oldState = GetCheckedState(index);
				CheckState newState = oldState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;

				SetCheckedState(index, oldState, newState);

				// Update the display
				InvalidateItem(index);
			}
		}
    #endregion Private methods

    #region Constructors/Destructors

    public CheckedListBoxUpdate()
		{
			checkboxSize = 13;
			flat = true;

			SetStyle( ControlStyles.ResizeRedraw, true );

			// workaround - in .NET 2 it's null for Form Designer as default
			this.Font = CacheFont.Font;
		}

    #endregion Constructors/Destructors

    #region XXXChecked related methods

		/// <summary>
		/// Gets the check state of the specified item.
		/// </summary>
		/// <param name="selectedIndex">The zero-based index of the item to find the check state for.</param>
		/// <returns>One of System.Windows.Forms.CheckState.Checked, System.Windows.Forms.CheckState.Unchecked, or System.Windows.Forms.CheckState.Indeterminate.</returns>
		private CheckState GetCheckedState(int selectedIndex)
		{

			StateDescriptor item = this.Items[selectedIndex] as StateDescriptor;
			if ((item != null) && (item.Checked == true))
			{
				return CheckState.Checked;
			}
			else
			{
				return CheckState.Unchecked;
			}
		}

		private void SetCheckedState(int selectedIndex, CheckState oldState, CheckState newState)
		{
			StateDescriptor item = this.Items[selectedIndex] as StateDescriptor;
			if (item != null && item.CanModifyState)
			{
				item.Checked = (newState == CheckState.Checked);
			}
		}
    #endregion XXXChecked related methods

    #region Events Override

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);

			// The native control gets the same fixed height as the ItemHeight property (font
			// height + 2), so the painted rows line up with the native row layout.
			SendMessage(new HandleRef(this, this.Handle), LB_SETITEMHEIGHT, 0, this.ItemHeight);
		}

		// override CreateParams, so that window is initially owner drawn
		protected override CreateParams CreateParams
		{
      [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
      get {
				CreateParams cp = base.CreateParams;
				// Owner-draw fixed makes the native list box call OnDrawItem for every item at one
				// height. Want-keyboard-input makes it send the VKEYTOITEM/CHARTOITEM
				// notifications that WndProc answers below.
				cp.Style |= LBS_OWNERDRAWFIXED | LBS_WANTKEYBOARDINPUT;
				return cp;
			}
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			switch (m.Msg)
			{
				case OCM_VKEYTOITEM:
				case OCM_CHARTOITEM:
					// A result of -1 tells the list box to do its default keyboard handling, so
					// arrow keys still move the selection.
					m.Result = new System.IntPtr(-1);
					break;
				default:
					base.WndProc(ref m);
					break;
			}
		}

		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
				// Space goes through the same click path as the mouse, so it also toggles the item
				// and writes back the data bindings.
				this.OnClick(EventArgs.Empty);
				e.Handled = true;
			}
			else base.OnKeyDown(e);
		}

		// If an item is clicked, need to do a couple of odd things:
		protected override void OnClick(System.EventArgs e)
		{
			base.OnClick(e);

      // Sets the checked state to the appropriate value.
			SelectedChange();

			// Update any data bindings
			foreach (Binding b in this.DataBindings)
			{
        // We only care about the bindings where we'll write the
        // value to the data source on PropertyChanged
        if (b.DataSourceUpdateMode == DataSourceUpdateMode.OnPropertyChanged)
        {
				  b.WriteValue();
        }
			}
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			// set the height of the items to something sane (the default of 13 is just too small)
			base.OnMeasureItem(e);
			// Rows are never shorter than the checkbox + 2; for example, 13 gives 15.
			if (e.ItemHeight < checkboxSize + 2)
				e.ItemHeight = checkboxSize + 2;
		}

		// This is the main painting routine that is called to render each individual item
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// workaround - in .NET 2 it's null for Form Designer as default
			if (this.Font.Height < 0)
			{
				this.Font = Control.DefaultFont;
			}

			// Don't draw anything if the item is not within the range
			if (e.Index < 0 || e.Index >= Items.Count) return;

			// Storage variables
			StateDescriptor e_item = (StateDescriptor)Items[e.Index];


			// We need to make the checkbox a little bigger than usual if the font is large
			int dy = this.Font.Height + 2;

			// Compute button states
			ButtonState bstate = ButtonState.Normal;
			if (flat) bstate |= ButtonState.Flat;
			if (e_item.Checked) bstate |= ButtonState.Checked;
			// Items that cannot change state are drawn as disabled checkboxes and grey text.
			if (!e_item.CanModifyState)
			{
				bstate |= ButtonState.Inactive;
			}
			// Themes
			if (Application.RenderWithVisualStyles)
			{
				CheckBoxState state1 = ConvertFromButtonState(bstate, false, (e.State & DrawItemState.HotLight) == DrawItemState.HotLight);
				// On themed systems the glyph width replaces checkboxSize. Measuring, layout and
				// the text offset all use the new value from here on.
				checkboxSize = CheckBoxRenderer.GetGlyphSize(e.Graphics, state1).Width;
			}


			// Compute the rectangle for the check box.
			// The x-coordinate of the checkbox is set to be a fixed amount
			// from the left margin of the list box.
			int y = Math.Max((dy - checkboxSize) / 2, 0);
			// The checkbox can never be taller than the item height
			if (y + checkboxSize > e.Bounds.Height)
				y = e.Bounds.Height - checkboxSize;
			Rectangle cb = new Rectangle(e.Bounds.X + 1,
																e.Bounds.Y + y, checkboxSize, checkboxSize);
			if (this.RightToLeft == RightToLeft.Yes)
				cb.X = e.Bounds.X + e.Bounds.Width - checkboxSize - 1;

			// Actually draw the checkbox
			if (Application.RenderWithVisualStyles)
			{
				// Themes
				CheckBoxState state = ConvertFromButtonState(bstate, false, (e.State & DrawItemState.HotLight) == DrawItemState.HotLight);
				CheckBoxRenderer.DrawCheckBox(e.Graphics, new System.Drawing.Point(cb.X, cb.Y), state);
			}
			else
			{
				ControlPaint.DrawCheckBox(e.Graphics, cb, bstate);
			}



			// Compute the rectangle for the item's text.
			// Fill the remaining portion of the item's display rectangle.
			Rectangle br = new Rectangle(
				e.Bounds.X + checkboxSize + 2, e.Bounds.Y,
				e.Bounds.Width - (checkboxSize + 2), e.Bounds.Height);
			// shift box when drawing right-to-left (054774)
			if (this.RightToLeft == RightToLeft.Yes)
				br.X = e.Bounds.X;

			// Obtain item's text and colors
			string s = e_item.ToString();
            Color cbkgr = Color.Empty, cfrgr = Color.Empty;
            if (SelectionMode == SelectionMode.None)
            {
                cbkgr = this.BackColor; cfrgr = this.ForeColor;
            }
            else
            {
                cbkgr = e.BackColor; cfrgr = e.ForeColor;
            }
            if (!this.Enabled || !e_item.CanModifyState)
            {
                cfrgr = System.Drawing.SystemColors.GrayText;
            }

            Font font = this.Font;
            // Deleted items are drawn in a struck-through copy of the control font.
            if ((e_item.State & StateDescriptor.States.Deleted) != 0)
            {
                // draw item as deleted
                font = new Font(font.FontFamily, font.Size, FontStyle.Strikeout);
            }

            // Highlight the item if it is selected and button checked to allow selection
            if ((SelectionMode != SelectionMode.None) && ((e.State & DrawItemState.Selected) == DrawItemState.Selected))
            {
                // A disabled control, or a selected item marked Deleted or Error, shows inactive
                // colours instead of the highlight.
                if (this.Enabled && ((e_item.State & (StateDescriptor.States.Deleted | StateDescriptor.States.Error)) == 0))
                {
                    cbkgr = System.Drawing.SystemColors.Highlight;
                    cfrgr = System.Drawing.SystemColors.HighlightText;
                }
                else
                {
                    cbkgr = System.Drawing.SystemColors.InactiveBorder;
                    cfrgr = System.Drawing.SystemColors.GrayText;
                }
            }
            else
            {
                if (this.Enabled == true)
                {
                    // OnGetColor is only consulted for unselected items while the control is
                    // enabled. The handler receives the foreground colour first, then the
                    // background.
                    GetColor(e_item, ref cfrgr, ref cbkgr);
                }
            }
            
            Brush dc = new SolidBrush(cbkgr);
            try
            {
                e.Graphics.FillRectangle(dc, br);
            }
            finally
            {
                if (dc != null)
                    ((IDisposable)dc).Dispose();
            }
            
            // Change the text rectangle to fit inside the label's bounding box
            // This logic prevents the focus rectangle from being too big (001277)
          Rectangle tbr = new Rectangle(br.X + 1, br.Y, br.Width - 1, br.Height - 2);

            // Draw the text
            if (UseCompatibleTextRendering)
            {
                using (StringFormat stringFormat = new StringFormat())
                {
                    if (UseTabStops)
                    {
                        // The tab width is 3.6 × font height. The first stop is shortened by the
                        // checkbox width + 2 so that columns align with the row edge. For example,
                        // height 13 gives 46.8, and the first stop is 46.8 − 15 = 31.8.
                        float averageCharWidth = 3.6f * this.Font.Height;
                        float[] stops = new float[15];
                        float absCheckSize = -(checkboxSize + 2);

                        for (int i = 1; i < stops.Length; i++)
                            stops[i] = averageCharWidth;

                        if (Math.Abs(absCheckSize) < averageCharWidth)
                            stops[0] = averageCharWidth + absCheckSize;
                        else
                            stops[0] = averageCharWidth;

                        stringFormat.SetTabStops(0, stops);
                    }
                    else if (this.UseCustomTabOffsets)
                    {
                        float[] offsets = new float[this.CustomTabOffsets.Count];
                        this.CustomTabOffsets.CopyTo(offsets, 0);
                        stringFormat.SetTabStops(0, offsets);
                    }

                    if (this.RightToLeft == RightToLeft.Yes)
                    {
                        stringFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                    }

                    stringFormat.FormatFlags |= StringFormatFlags.NoWrap;
                    stringFormat.Trimming = StringTrimming.None;

					using (SolidBrush b = new SolidBrush(cfrgr))
					{
						e.Graphics.DrawString(s, font, b, tbr, stringFormat);
					}
                }
            }
            else
            {
                TextFormatFlags tff = TextFormatFlags.Default;

                // add in these flags
                tff |= TextFormatFlags.NoPrefix;

                if (this.UseTabStops || this.UseCustomTabOffsets)
                    tff |= TextFormatFlags.ExpandTabs;

                if (this.RightToLeft == RightToLeft.Yes)
                {
                    tff |= TextFormatFlags.RightToLeft;
                    tff |= TextFormatFlags.Right;
                }

                TextRenderer.DrawText(e.Graphics, s, font, tbr, cfrgr, tff);
            }
            
            // Draw the focus rectangle around the label only if it is actually
            // focused and the NoFocusRect flag is not true (001278)
            if (((e.State & DrawItemState.Focus) == DrawItemState.Focus) &&
                ((e.State & DrawItemState.NoFocusRect) != DrawItemState.NoFocusRect))
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, br, cfrgr, cbkgr);
            }
		}
    #endregion Events Override

    #region Properties

		/// <summary>
		/// Gets the CheckedItems collection.
		/// The returned list contains the items that are checked, in the order of their appearance in the ListBox.
		/// </summary>
		public ArrayList CheckedItems
		{
			get
			{
				ArrayList checkedValues = new ArrayList();
				foreach (StateDescriptor item in this.Items)
				{
					if (item.Checked)
					{
						checkedValues.Add(item);
					}
				}
				return checkedValues;
			}
		}

		public bool ReadOnly { get; set; }

    public new object DataSource
    {
      get
      {
        return base.DataSource;
      }
      set
      {
        // Setting null first forces a rebind, so the same list object is re-read after its items
        // change in place. The previous index must still be valid in the new list.
        this.BeginUpdate();
        try
        {
          // remember current index
          int idx = this.SelectedIndex;

          // reset data source
          base.DataSource = null;
          base.DataSource = value;

          // restore index
          if (value != null)
          {
            this.SelectedIndex = idx;
            this.Refresh();
          }
        }
        finally
        {
          this.EndUpdate();
        }
      }
    }

		/// <summary>
		/// we're not going to use .NET variable item heights
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int ItemHeight { get { return this.Font.Height + 2; } set { } }

		/// <summary>
		/// we're not going to use .NET variable item heights
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new DrawMode DrawMode { get { return DrawMode.Normal; } set { } }

		/// <summary>
		/// if true, flat checkboxes are drawn
		/// </summary>
		[DefaultValue(true)]
		public bool FlatCheckBoxes
		{
			get
			{
				return this.flat;
			}
			set
			{
				// Only repaints when the value actually changes.
				if (value != flat)
				{
					flat = value;
					this.Invalidate(); // ok to invalidate, since it's just a visual change
				}
			}
		}
    #endregion Properties

    #region Operations

		enum ListBoxAction { MoveUp, MoveDown, SelectAll, DeselectAll, }

		private void ItemAction(ListBoxAction listBoxAction)
		{
			// Move and select operations only work when the data source is a StateDescriptorList.
			// An empty list or any other source does nothing.
			StateDescriptorList items = this.DataSource as StateDescriptorList;

			if (items == null || items.Count == 0)
			{
				return;
			}

			this.BeginUpdate();
			try
			{
        bool changed = false;
        int idx = SelectedIndex;

        switch (listBoxAction)
        {
          case ListBoxAction.MoveUp:
            changed = items.MoveUp(idx);
            // The index is shifted for every move, but it is only applied when the list reports a
            // change. So moving the first item up, or the last item down, keeps the selection
            // where it is.
            idx--;
            break;
          case ListBoxAction.MoveDown:
            changed = items.MoveDown(idx);
            idx++;
            break;
          case ListBoxAction.SelectAll:
            changed = items.SelectAll();
            break;
          case ListBoxAction.DeselectAll:
            changed = items.DeselectAll();
            break;
        }
        if (changed)
        {
          // Goes through the DataSource setter so the bound list is re-read and the display
          // refreshes.
          DataSource = items;
          SelectedIndex = idx;
          Refresh();
        }
			}
			finally
			{
				this.EndUpdate();
			}
		}

		public void ItemSelectAll()
		{
			ItemAction(ListBoxAction.SelectAll);
		}

		public void ItemDeselectAll()
		{
			ItemAction(ListBoxAction.DeselectAll);
		}

		public void ItemMoveUp()
		{
			ItemAction(ListBoxAction.MoveUp);
		}

		public void ItemMoveDown()
		{
			ItemAction(ListBoxAction.MoveDown);
		}
    #endregion Operations

    #region Dispose
    protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
    }
    #endregion Dispose

    #region Auto-Generated code block for Form Designer support
    private System.ComponentModel.IContainer components;
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
    #endregion Auto-Generated code block for Form Designer support
  }
}
