/*
 * Defines thin subclasses of WinForms and DevExpress controls, and each one sets its Font in its
 * constructor to the single Tahoma 8pt instance held by CacheFont. A few types add behavior on top
 * of the font. TabPage paints its client area through the tab control's non-public painter, which
 * it finds by reflection. ComboBox forwards IBindingCombo to the base binding properties, and
 * ComboBoxEdit offers a DataSource that copies any enumerable into its item list. DateEdit, Panel
 * and TextBox set or expose editor properties. The only state shared among these types is the
 * cached font.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTab.Drawing;
using DevExpress.XtraTab.ViewInfo;

namespace Quest.MaintenancePlan.UI.Components.Alias
{
    #region class Elements

    /// <summary>
    /// Creates the font once, on first use of the type, and every control here points at that same
    /// instance, so no control should dispose it.
    /// </summary>
    internal static class CacheFont
    {
        #region Private members

        public static Font Font
        {
            get { return baseFont; }
        }

        static readonly Font baseFont = new Font("Tahoma", 8f);

        #endregion
    }

    /// <summary>
    ///   XtraTabPage 
    /// </summary>
    public class TabPage : DevExpress.XtraTab.XtraTabPage
    {
        #region Private members

        /// <summary>
        /// Used with reflection to read the tab control's non-public instance property named
        /// "Painter" in OnPaint.
        /// </summary>
        const BindingFlags bf = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetProperty;

        /// <summary>
        ///   A very import function to have correct the client-painting area of every tabpages, enlarged by the padding
        /// </summary>
        private static Rectangle Inflate(Rectangle rect, Padding padding)
        {
            // Grows the rectangle outward by the padding on each side; for example (10,10,100,50)
            // with a padding of 5 on every side becomes (5,5,110,60).
            rect.X -= padding.Left;
            rect.Y -= padding.Top;
            rect.Width += padding.Horizontal;
            rect.Height += padding.Vertical;

            return rect;
        }

        #endregion

        #region Methods

        public TabPage() { this.Font = CacheFont.Font; }

        /// <summary>
        ///   Very very important to get correct the client painting area 
        /// and its client 
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // When there is no page view info, the page is only filled with BackColor before Paint
            // handlers run.
            BaseTabPageViewInfo info = this.PageViewInfo;
            if (info != null)
            {
                using (GraphicsCache cache = new GraphicsCache(e))
                {
                    // The draw area is the display rectangle enlarged by Padding, so the painter
                    // also covers the padded margin and not just the inner area.
                    TabDrawArgs args = new TabDrawArgs(cache, ViewInfo, Inflate(DisplayRectangle, Padding));
                    // call the client painting
                    PropertyInfo property = TabControl.GetType().GetProperty("Painter", bf);
                    // If the property or the painter is missing, it falls back to the base paint
                    // and returns early, which skips RaisePaintEvent and ExcludeClip below.
                    if (property != null)
                    {
                        BaseTabPainter painter = (BaseTabPainter)property.GetValue(TabControl, null);
                        if (painter != null) painter.DrawPageClientControl(args, info);
                        else
                        {
                            base.OnPaint(e);
                            return;
                        }
                    }
                    else
                    {
                        base.OnPaint(e);
                        return;
                    }
                }
            }
            else using (Brush wb = new System.Drawing.SolidBrush(BackColor))
                    e.Graphics.FillRectangle(wb, ClientRectangle);

            // After custom drawing, Paint subscribers are raised by hand, and then the client
            // rectangle is removed from the clip so later drawing on this Graphics leaves it
            // untouched.
            RaisePaintEvent(this, e);
            e.Graphics.ExcludeClip(ClientRectangle);
        }
        #endregion
    }

    #region IBindding list
    public class ComboBox : System.Windows.Forms.ComboBox, IBindingCombo
    {
        public ComboBox()
        { this.Font = CacheFont.Font; }

        /// <summary>
        /// These explicit members only pass through to the base ComboBox binding properties and are
        /// reachable only through an IBindingCombo reference.
        /// </summary>
        string IBindingCombo.DisplayMember
        {
            get { return this.DisplayMember; }
            set { this.DisplayMember = value; }
        }

        string IBindingCombo.ValueMember
        {
            get { return this.ValueMember; }
            set { this.ValueMember = value; }
        }

        object IBindingCombo.SelectedValue
        {
            get { return this.SelectedValue; }
            set { this.SelectedValue = value; }
        }

        object IBindingCombo.DataSource
        {
            get { return DataSource; }
            set { DataSource = value; }
        }
    }
    #endregion

    #region ComboBox
    public class ComboBoxEdit : DevExpress.XtraEditors.ComboBoxEdit
    {
        #region Private methods
        private void Initialize()
        { this.Font = CacheFont.Font; }
        #endregion
        #region Methods
        public ComboBoxEdit() { Initialize(); }
        /// <summary>
        /// Registering with the container lets the container dispose this editor along with the
        /// rest of its components.
        /// </summary>
        public ComboBoxEdit(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            Initialize();
        }
        /// <summary>
        ///   Datasource
        /// </summary>
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.AttributeProvider(typeof(System.ComponentModel.IListSource))]
        [System.ComponentModel.DefaultValue(null)]
        public object DataSource
        {
            // The getter returns the live item collection, not the object that was assigned, so
            // reading back gives the copied items.
            get { return Properties.Items; }
            set
            {
                // BeginUpdate is paired with EndUpdate in finally, so a failing enumeration still
                // ends the update; any items added before the failure stay in the list.
                Properties.BeginUpdate();
                try
                {
                    DevExpress.XtraEditors.Controls.ComboBoxItemCollection items = Properties.Items;
                    items.Clear();

                    // Null just empties the list. A non-null value must be IEnumerable, or the
                    // cast throws after the items have already been cleared.
                    if (value != null)
                        foreach (object o in (System.Collections.IEnumerable)value)
                            items.Add(o);
                }
                finally
                {
                    Properties.EndUpdate();
                }
            }
        }
    #endregion
}
    #endregion

    #region Dev ListBox
    public class ListBox : DevExpress.XtraEditors.ListBoxControl
    { public ListBox() { this.Font = CacheFont.Font; } }
    #endregion

    #region RB
    public class RadioButton : System.Windows.Forms.RadioButton
    { public RadioButton() { this.Font = CacheFont.Font; } }
    #endregion

    #region Label
    public class Label : DevExpress.XtraEditors.LabelControl
    { public Label() { this.Font = CacheFont.Font; } }
    #endregion

    #region DevExpress.DateEdit
    public class DateEdit : DevExpress.XtraEditors.DateEdit
    {
        #region Private methods
        private void Initialize()
        {
            this.Font = CacheFont.Font;
            // No clear button and empty text for a null value, and HideTextEditor means the date
            // cannot be typed and is picked only from the dropdown.
            Properties.ShowClear = false;
            this.Properties.NullText = "";
            Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        }
        #endregion
        #region Methods
        public DateEdit() { Initialize(); }
        public DateEdit(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            Initialize();
        }
        #endregion
    }
    #endregion

    #region TE
    public class TimeEdit : DevExpress.XtraEditors.TimeEdit
    { public TimeEdit() { this.Font = CacheFont.Font; } }
    #endregion

    #region GroupBox
    public class GroupBox : DevExpress.XtraEditors.GroupControl
    {
        public GroupBox()
        { this.Font = CacheFont.Font; }
    }
    #endregion

    #region Panel

    public class Panel : DevExpress.XtraEditors.PanelControl
    {
        public Panel()
        {
            this.Font = CacheFont.Font;
            // Borderless and transparent, so the panel shows its parent's background.
            BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            BackColor = Color.Transparent;
        }
    }
    #endregion


    #region Tab

    public class TabControl : DevExpress.XtraTab.XtraTabControl
    { public TabControl() { this.Font = CacheFont.Font; } }
    #endregion

    #region dev Button
    public class Button : DevExpress.XtraEditors.SimpleButton
    {
        public Button() { this.Font = CacheFont.Font; }
        public bool UseVisualStyleBackColor { get; set; }
    }
    #endregion

    #region CheckBox
    public class CheckBox : DevExpress.XtraEditors.CheckEdit
    {
        public CheckBox()
        { this.Font = CacheFont.Font; }
    }
    #endregion

    #region TextBox
    public class TextBox : DevExpress.XtraEditors.TextEdit
    {
        /// <summary>
        /// Exposes the editor's Properties.MaxLength and Properties.ReadOnly directly on the
        /// control.
        /// </summary>
        public int MaxLength
        { get { return Properties.MaxLength; } set { Properties.MaxLength = value; } }

        public bool ReadOnly
        { get { return Properties.ReadOnly; } set { Properties.ReadOnly = value; } }

        public TextBox()
        { this.Font = CacheFont.Font; }
    }
    #endregion

    #region Num Ed
    public class NumEdit : DevExpress.XtraEditors.SpinEdit
    { public NumEdit() { this.Font = CacheFont.Font; } }
    #endregion

    #endregion
}
