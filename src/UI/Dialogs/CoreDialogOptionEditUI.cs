/*
 * Turns the dialog into a page selector: the list on the left holds one entry per tab page, and
 * picking an entry shows that page in the tab control, whose tab headers are hidden. Subclasses
 * add pages in CreatePages, and CreateItems then mirrors them into the list during
 * OnBeforeInitializeInstance, before the base initialization runs. Help requests from F1 or the
 * toolbar Help button are passed by reflection to the selected page's OnHelpRequested, and a flag
 * blocks re-entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

namespace Quest.MaintenancePlan.UI.Dialogs
{
    public partial class CoreDialogOptionEditUI : CoreDialogEditUI
    {
        /// <summary>
        /// Set while a help request is being forwarded, so that a page raising help back into the
        /// dialog does not recurse without end.
        /// </summary>
        private bool bSafeStakOverflow = false;

        public CoreDialogOptionEditUI()
        {
            InitializeComponent();
        }

        protected override void OnChangeEditMode(PL.Interfaces.EditModeUI mode)
        {
            base.OnChangeEditMode(mode);

            // In Add mode the page list stays usable, while the pages and the panel holding the
            // checkbox are disabled.
            if (mode == PL.Interfaces.EditModeUI.Add)
            {
                pnlBk.Enabled = true;
                pnlLeft.Enabled = true;
                pnlLeftFill.Enabled = true;
                listView.Enabled = true;
                pages.Enabled = false;
                pnlBtn.Enabled = false;
            }
         }

      /// <summary>
      /// Removes only the first list entry whose SelectedItem refers to the page. The tab page
      /// itself stays in the tab control. The loop stops right after the removal, because the
      /// collection must not change while it is still being enumerated.
      /// </summary>
      protected void RemovePage(XtraTabPage page)
      {
          pages.SuspendLayout();
          listView.BeginUpdate();
          try
          {
              foreach (ImageListBoxItem item in listView.Items)
              {
                  if (((SelectedItem)item.Value).Page == page)
                  {
                      listView.Items.Remove(item);
                      break;
                  }
              }
          }
          finally
          {
              listView.EndUpdate();
              pages.ResumeLayout(true);
          }
      }
      protected override void OnBeforeInitializeInstance()
      {
            pages.SuspendLayout();
            pages.BeginUpdate();
            listView.BeginUpdate();

            // Cleared first, so the list holds only the entries that CreateItems adds below.
            listView.Items.Clear();

            try
            {
                // Order matters here: the pages must exist before CreateItems builds one list
                // entry per page.
                CreatePages();
                CreateItems();
                pages.ShowTabHeader = DefaultBoolean.False;
                pages.BorderStyle = BorderStyles.NoBorder;
                pages.LookAndFeel.Style = LookAndFeelStyle.Flat;
                pages.LookAndFeel.UseDefaultLookAndFeel = false;
            }
            finally
            {
                listView.EndUpdate();
                pages.EndUpdate();
                pages.ResumeLayout(true);
            }
            Height -= 20;
         base.OnBeforeInitializeInstance();
      }
      protected virtual void CreatePages()
      {}
      /// <summary>
      /// Adds one entry per tab page, in tab order, each with image index 0. The text shown comes
      /// from SelectedItem.ToString.
      /// </summary>
      protected virtual void CreateItems()
      {
          foreach (XtraTabPage page in pages.TabPages)
          {
              listView.Items.Add(new SelectedItem(page),0);
          }
      }
      /// <summary>
      /// Wraps a tab page as the value of a list entry. Its ToString supplies the entry text, which
      /// is empty when the page is null.
      /// </summary>
      protected class SelectedItem
      {
          private readonly XtraTabPage page;

          public SelectedItem(XtraTabPage page)
          {
              this.page = page;
          }

          public XtraTabPage Page
          {
              get { return page; }
          }

          public override string ToString()
          {
              return null == page ? string.Empty : page.Text;
          }
      }
     private void listView_SelectedIndexChanged(object sender, EventArgs e)
      {
          ImageListBoxControl lv = sender as ImageListBoxControl;
          // Entries whose value is not a SelectedItem are ignored, and the current page stays
          // shown.
          if (null != lv && lv.SelectedItem is ImageListBoxItem)
          {
              SelectedItem item = ((ImageListBoxItem) lv.SelectedItem).Value as SelectedItem;
              if(null != item)
                  pages.SelectedTabPage = item.Page;
          }
      }
      private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
      {
          ToolBarButton button = e.Button;

          // Only the Help button is handled; a click on Refresh does nothing here.
          if (button == tbbtnHelp)
          {
              DoHelpRequested(new HelpEventArgs(new Point(0)));
              return;
          }
      }
      protected override void OnHelpRequested(HelpEventArgs hevent)
      {
          base.OnHelpRequested(hevent);
          DoHelpRequested(hevent);
      }
      /// <summary>
      /// Looks up an instance method named OnHelpRequested on the selected page's runtime type,
      /// public or not, and invokes it. Any exception from that call is swallowed. The flag is
      /// cleared afterwards so that later requests are served.
      /// </summary>
      protected virtual void DoHelpRequested(HelpEventArgs hlpevent)
      {
          if (!bSafeStakOverflow)
          {
              bSafeStakOverflow = true;
              XtraTabPage selPage = this.pages.SelectedTabPage;
              System.Reflection.MethodInfo mi = selPage.GetType().GetMethod("OnHelpRequested", (System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public) | System.Reflection.BindingFlags.Instance);
              if (mi != null)
                  try
                  {
                      mi.Invoke(selPage, new object[] { hlpevent });
                  }
                  catch
                  {
                  }            
              bSafeStakOverflow = false;
          }
      }
    }
}
