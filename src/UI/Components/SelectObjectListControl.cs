/*
 * Wraps a checkable list of StateDescriptorList items with buttons that move the current item up
 * or down and check or uncheck all items, each button forwarding to the list box's own method.
 * When the current item changes, the control first writes its own data bindings back to their
 * sources and then raises SelectedItemChanged. Clicks on the list raise ChangeStateDescriptorItem,
 * and GetColor subscriptions go straight to the list box.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.UI.Components.Primitive;

namespace Quest.MaintenancePlan.UI.Components
{
    public partial class SelectObjectListControl : Alias.CoreControl
    {
        /// <summary>
        /// Handlers receive the newly current item and a hint that starts empty; this control does
        /// not read back what a handler writes into it.
        /// </summary>
        public delegate void SelectedItemChangedEventHandler(object sender, object item, ref string hint);
        public event SelectedItemChangedEventHandler SelectedItemChanged;
        public event EventHandler ChangeStateDescriptorItem;

        public SelectObjectListControl()
        {
            InitializeComponent();
        }

        [Browsable(false), DefaultValue(null)]
        public StateDescriptorList DataSource
        {
            // A data source that is not a StateDescriptorList reads back as null.
            get { return lbObjects.DataSource as StateDescriptorList; }
            set
            {
                lbObjects.DataSource = value;
            }
        }

        [Browsable(false), DefaultValue(null)]
        public ArrayList SelectedDatabases
        {
            get
            {
                // With no StateDescriptorList attached, a new empty list is returned instead of
                // null.
                StateDescriptorList stateList = lbObjects.DataSource as StateDescriptorList;
                ArrayList ret;
                if (stateList != null)
                    ret = stateList.Names;
                else
                    ret = new ArrayList();

                return ret;
            }
            set
            {
            }
        }

        [Browsable(false), DefaultValue(false)]
        public bool ReadOnly
        {
            get { return lbObjects.ReadOnly; }
            // Read-only mode disables the check-all and uncheck-all buttons but leaves the move
            // buttons to AllowOrder.
            set
            {
                lbObjects.ReadOnly = value;
                btSelectAll.Enabled = !value;
                btDeselectAll.Enabled = !value;
            }
        }

        [Bindable(true), DefaultValue(false)]
        public bool AllowOrder
        {
            get { return btUp.Enabled || btUp.Enabled; }
            set
            {
                btUp.Enabled = value;
                btDn.Enabled = value;
            }
        }

        private void btUp_Click(object sender, EventArgs e)
        {
            lbObjects.ItemMoveUp();
        }

        private void btDn_Click(object sender, EventArgs e)
        {
            lbObjects.ItemMoveDown();
        }

        private void btSelectAll_Click(object sender, EventArgs e)
        {
            lbObjects.ItemSelectAll();
        }

        private void btDeselectAll_Click(object sender, EventArgs e)
        {
            lbObjects.ItemDeselectAll();
        }

        private void lbDatabases_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bindings are written back before the event fires, so handlers see sources that
            // already hold the control's current values.
            foreach (Binding b in DataBindings)
            {
                b.WriteValue();
            }

            object selectedItem = lbObjects.SelectedItem;
            if (selectedItem != null)
            {
                if (SelectedItemChanged != null)
                {
                    string hint = string.Empty;
                    SelectedItemChanged(this, selectedItem, ref hint);
                }
            }
        }

        public event CheckedListBoxUpdate.GetItemColorEventHandler GetColor
        {
            add { lbObjects.OnGetColor += value; }
            remove { lbObjects.OnGetColor -= value; }
        }

        private void lbObjects_Click(object sender, EventArgs e)
        {
            // The list box, not this control, is passed as the sender.
            if (ChangeStateDescriptorItem != null)
                ChangeStateDescriptorItem(sender, e);
        }
    }
}
