/*
 * Shows a table-selection editor and an object-type lookup, both bound to a CorePlanTask.
 * Assigning Task binds the lookup to the task's ObjectTypeSelection and ObjectTypeList, binds the
 * selection editor's text to TableTypeDescription, and ties each control's Enabled state to a task
 * flag. Clicking the editor's button opens SelectTablesForm next to it; on OK the chosen selection
 * type and tables are written back to the task and the editor text is re-read. A task change to
 * DatabaseSelectionType refreshes both controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.UI.Dialogs;
using Quest.MaintenancePlan.Utils;

using ListObjectType = System.Collections.Generic.List<Quest.MaintenancePlan.PL.Core.ObjectType>;
using Quest.MaintenancePlan.PL.Core;

namespace Quest.MaintenancePlan.UI.Components
{
  public class SelectTablesControl: Alias.CoreControl
  {
    #region Field

    /// <summary>
    /// Task currently bound to the controls; null until the Task property is first set.
    /// </summary>
    CorePlanTask task;
    private System.ComponentModel.IContainer components;
    private Alias.ComboBoxEdit cbSelection;
    private Alias.Label lbSelection;
    private Alias.Label lbObject;
    private Alias.LookComboBox cbObject;

    #endregion Field

    #region Constructor and destructor
    public SelectTablesControl()
    {
      InitializeComponent();
    }   //  SelectTablesControl 
    #endregion // Constructor and destructor

    #region Public Properties

    [DefaultValue(null)]
    public CorePlanTask Task
    {
      get
      {
        return task;
      }
      set
      {
        // Assigning the same task again does nothing, so bindings and handlers are not added twice
        // for it; assigning null only stores null and binds nothing.
        if(!ReferenceEquals(task, value))
        {
          task = value;
          if(task != null)
          {
            BindingUtils.BindCombo(cbObject,   // combo box
                               task,        // Binding object
                               "ObjectTypeSelection",      // Property
                               task.ObjectTypeList       // Data source
                               );  // BindCombo
            BindingUtils.Bind(cbObject,    // Component
                              "Enabled",  // Component property
                              task,   // Binding object
                              "CanSelectObjectType"    // Business logic property
                              );  // BindingUtils

            BindingUtils.Bind(cbSelection,    // Component
                                        "Text",  // Component property
                                        task,   // Binding object
                                        "TableTypeDescription"    // Business logic property
                                        );  // BindingUtils
            BindingUtils.Bind(cbSelection,    // Component
                              "Enabled",  // Component property
                              task,   // Binding object
                              "CanSelectTableType"    // Business logic property
                              );  // BindingUtils

            // Only the editor's button opens the table dialog; its text editor is hidden, so the
            // text is display-only.
            cbSelection.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(DoSelectObjectClick);

            // Lets the control react to task changes that the bindings alone do not pick up.
            task.PropertyChanged += new PropertyChangedEventHandler(DoPropertyChecnged);
          }   // if
        }   // if
      }
    }   // Task
    #endregion // Public Properties

    void DoPropertyChecnged(object sender, PropertyChangedEventArgs e)
    {
      // Case-insensitive match, so "databaseselectiontype" also triggers the refresh.
      if(String.Compare(e.PropertyName, "DatabaseSelectionType", true) == 0)
      {
        BindingUtils.Refresh(cbObject);
        BindingUtils.Refresh(cbSelection);
      }
    }

    #region Support Functions

    /// <summary>
    /// Does nothing without a task; any exception while building, showing or applying the dialog is
    /// reported to the user and not rethrown.
    /// </summary>
    private void ShowObjectForm()
    {
      if(Task != null)
      {
        try
        {
          // The dialog starts from the task's current selection type and table list.
          SelectTablesForm form = new SelectTablesForm(Task.TableSelectionType, Task.TableList);

          Rectangle workingAreaRectangle = Screen.PrimaryScreen.WorkingArea;
          Point pointFormPosition = cbSelection.PointToScreen(new Point(0, 0));
          // Opens below the editor when there is room for this control's height under it,
          // otherwise above it. Example: working area 1040 high, editor at Y 900, control 150
          // high; 1050 is not below 1040, so the dialog opens at Y 750.
          if(workingAreaRectangle.Height > pointFormPosition.Y + this.Height)
          {
            pointFormPosition = new Point(pointFormPosition.X, pointFormPosition.Y + cbSelection.Height);
          }
          else
          {
            pointFormPosition = new Point(pointFormPosition.X, pointFormPosition.Y - this.Height);
          }

          form.Location = pointFormPosition;

          if(form.ShowDialog() == DialogResult.OK)
          {
            Task.TableSelectionType = form.TableSelection;
            // Selection type is set before the tables, the same order the dialog reports them in.
            Task.SelectedTables = form.SelectedObjects;
            // Re-reads the bound description so the editor shows the new selection without waiting
            // for a notification.
            BindingUtils.SafeReadValue(cbSelection, "Text");
          }
        }
        catch(Exception exc)
        {
          Quest.MaintenancePlan.Utils.MsgBox.ShowError(this, exc.Message);
        }
      }
    }   // ShowObjectForm

    #endregion // Support Functions

    #region Event Handlers
    private void DoSelectObjectClick(object sender, EventArgs e)
    {
      this.ShowObjectForm();
    }   // DoSelectObjectClick ()
    #endregion // Event Handlers
    #region Components Management
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectTablesControl));
      this.cbSelection = new Alias.ComboBoxEdit();
      this.cbObject = new Alias.LookComboBox(this.components);
      this.lbSelection = new Alias.Label();
      this.lbObject = new Alias.Label();
      ((System.ComponentModel.ISupportInitialize)(this.cbSelection.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbObject.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // cbSelection
      // 
      resources.ApplyResources(this.cbSelection, "cbSelection");
      this.cbSelection.Name = "cbSelection";
      this.cbSelection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.cbSelection.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      // 
      // cbObject
      // 
      resources.ApplyResources(this.cbObject, "cbObject");
      this.cbObject.Name = "cbObject";
      this.cbObject.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbObject.Properties.Buttons"))))});
      this.cbObject.Properties.NullText = resources.GetString("cbObject.Properties.NullText");
      this.cbObject.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.FrameResize;
      this.cbObject.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
      this.cbObject.Properties.ShowFooter = false;
      this.cbObject.Properties.ShowHeader = false;
      // 
      // lbSelection
      // 
      resources.ApplyResources(this.lbSelection, "lbSelection");
      this.lbSelection.Name = "lbSelection";
      // 
      // lbObject
      // 
      resources.ApplyResources(this.lbObject, "lbObject");
      this.lbObject.Name = "lbObject";
      // 
      // SelectTablesControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.cbObject);
      this.Controls.Add(this.lbObject);
      this.Controls.Add(this.cbSelection);
      this.Controls.Add(this.lbSelection);
      this.Name = "SelectTablesControl";
      ((System.ComponentModel.ISupportInitialize)(this.cbSelection.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbObject.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion
  }   // SelectTablesControl
}
