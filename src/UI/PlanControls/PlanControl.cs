/*
 * A user control that edits one maintenance plan. Assigning MaintenancePlan runs RefreshPlan, on
 * the UI thread if needed; it rebinds the name, description and owner editors, fills the subplan
 * grid and both property grids, and subscribes to the plan's PropertyChanged. The focused grid row
 * is the current subplan: EditSubPlan reads and sets it, most subplan buttons act on it, and
 * UpdateSubplanList and UpdateSubplanArea then bring the grid and the subplan area back in step.
 * Copy, paste, file save and file load all pass through Transfer objects, and both paste and load
 * end in ToControl. A timer polls the clipboard while a plan is shown, enabling the paste buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quest.MaintenancePlan.Components;
using Quest.MaintenancePlan.Components.FolderBrowser;
using Quest.MaintenancePlan.Interfaces;
using Quest.MaintenancePlan.Interfaces.Edit;
using Quest.MaintenancePlan.PL;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.Interfaces;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenancePlan;
using Quest.MaintenancePlan.PL.MaintenanceSubplan;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Browser;
using Quest.MaintenancePlan.Properties;
using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.UI.Components.Primitive;
using Quest.MaintenancePlan.UI.PlanControls;
using Quest.MaintenancePlan.Utils;
using DevExpress.XtraEditors.Controls;
using System.IO;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.PL.Utils.Exceptions;
using Quest.MaintenancePlan.UI;
using Quest.MaintenancePlan.UI.Dialogs;



namespace Quest.MaintenancePlan.UI.PlanControls
{
	public partial class PlanControl : CoreControl
	{
		/// <summary>
		/// Has the same signature as RefreshPlan, so the MaintenancePlan setter can pass
		/// RefreshPlan to Control.Invoke.
		/// </summary>
		private delegate void SetInvokePlan(CoreMaintenancePlan plan);

		/// <summary>
		/// The plan being edited. It is set by RefreshPlan and cleared by ClearControl, and every
		/// plan-level button handler reads it.
		/// </summary>
		private CoreMaintenancePlan maintenancePlan;
 
        /// <summary>
        /// When this event has subscribers, btnSave_Click raises it instead of running
        /// SavePlanWorker itself.
        /// </summary>
        public event EventHandler SaveEvent;

		/// <summary>
		/// Raised by btnClose_Click. The constructor shows that button only when
		/// Settings.IsLiteSpeedApplication is true.
		/// </summary>
		public event EventHandler ButtonCloseClicked;

		public PlanControl()
		{
			this.InitializeComponent();

			// The shared CacheFont is applied after InitializeComponent, so it replaces the font
			// values the designer set from resources.
			this.Font = CacheFont.Font;   
			this.gridSubplans.Font = CacheFont.Font;
			this.toolMenu.Font = CacheFont.Font;

			pbSSIS.Image = SystemIcons.Warning.ToBitmap();
			// The close button and the message panel are shown in opposite cases of this flag.
			// RefreshPlan sets pnlMsg.Visible again once a plan is loaded.
			bool bIsLiteSpeed = Settings.IsLiteSpeedApplication;
			this.btnClose.Visible = bIsLiteSpeed;
			this.btnWizard.Visible = false;
			this.pnlMsg.Visible = !bIsLiteSpeed;
		}

		//
		//public properties
		//
        public CoreMaintenanceSubplan EditSubPlan
        {
            get
            {
                // A negative handle means no data row is focused, so callers of this getter must
                // handle null.
                if (gridViewSubplan.FocusedRowHandle > -1) 
                    return (CoreMaintenanceSubplan)gridViewSubplan.GetRow(gridViewSubplan.FocusedRowHandle);
                return null;
            }
            set
            {
                // Focuses the row holding the same instance as value, compared by reference. If no
                // row matches, focus stays where it was. EndUpdate sits in finally so the grid is
                // never left locked.
                gridViewSubplan.BeginUpdate();
                try
                {
                    for (int i = 0; i < gridViewSubplan.RowCount; i++)
                    {
                        object row = gridViewSubplan.GetRow(i);
                        if (Object.ReferenceEquals(row, value))
                            gridViewSubplan.FocusedRowHandle = i;
                    }
                }
                finally
                {
                    gridViewSubplan.EndUpdate();
                }
            }
        }

		[DefaultValue(null)]
		public CoreMaintenancePlan MaintenancePlan
		{
			get { return maintenancePlan; }
			set 
			{
            	// The setter may be called from another thread. Invoke blocks until RefreshPlan
            	// has run on the UI thread.
            	if (this.InvokeRequired)
            	{
            	    SetInvokePlan d = new SetInvokePlan(RefreshPlan);
            	    this.Invoke(d, new object[] { value });
            	}
            	else
            	    RefreshPlan(value);
			}
		}

		/// <summary>
		/// Swaps the edited plan and rebuilds every view of it. Passing null only stops the
		/// clipboard timer; the bound editors and grid keep their old contents.
		/// </summary>
		private void RefreshPlan(CoreMaintenancePlan value)
		{
			// Detaching from the old plan stops its "RefreshPlan" notifications from reassigning
			// this control.
			if (!Object.ReferenceEquals(this.maintenancePlan, null))
				this.maintenancePlan.PropertyChanged -= new PropertyChangedEventHandler(this.RefreshPropertyChanged);
			maintenancePlan = value;

			if (maintenancePlan != null)
			{
			    CoreConnection oCnnectLocal = maintenancePlan.LocalServerConnection;
                // The null test comes first, so the version check never reads a missing
                // connection. Example: major version 9, CreateOldStyle true and IsNew true gives
                // true; the same plan with IsNew false gives false and hides the panel.
                bool bShowMsg = (oCnnectLocal == null) || (maintenancePlan.CreateOldStyle && (oCnnectLocal.ServerMajorVersion > 8) && this.maintenancePlan.IsNew);
			    if (bShowMsg)
			        this.lbComponentNotInstalled.Text  = ResourcesUI.InfoMsgCreate2005;
                pnlMsg.Visible = bShowMsg;
				this.btnEditPlan.Visible = false;
				this.btnCnvrtToLiteSpeed.Visible = maintenancePlan.ExtendEngine;
				this.sepCnvrt.Visible = maintenancePlan.ExtendEngine;
                // Removes the previous plan's bindings so the Bind calls below start from a
                // control with none.
                ClearBinding();
				// An empty AllowedItems list gets a MakeNew call before the grid is filled.
				// btnAddSubplan_Click uses the same call to create a subplan.
				if (maintenancePlan.AllowedItems.Count == 0)
					maintenancePlan.MakeNew();

				this.taskDefinition.DefinedTask = this.maintenancePlan.UtilizeTasks;
                
				// MaxLength is bound as well, so the text limits follow the plan's MaxNameLength
				// and MaxDescriptionLength.
				BindingUtils.Bind(this.textName, "Text", value, "Name");
				BindingUtils.Bind(this.textName, "MaxLength", value, "MaxNameLength");
				BindingUtils.Bind(this.textDescription, "Text", value, "Description");
				BindingUtils.Bind(this.textDescription, "MaxLength", value, "MaxDescriptionLength");
				BindingUtils.BindCombo(this.txtOwner, maintenancePlan, "Owner", maintenancePlan.OwnerList);
				this.gridSubplans.DataSource = this.maintenancePlan.SubPlanList;
				this.pgPlan.SelectedObject = maintenancePlan;
				UpdateSubplanList();
				UpdateSubplanArea();
                // Pairs with the removal at the top of this method, so each plan carries at most
                // one handler from this control.
                this.maintenancePlan.PropertyChanged += new PropertyChangedEventHandler(this.RefreshPropertyChanged);
				this.monitorClipboard.Enabled = true;
			}
			else
				this.monitorClipboard.Enabled = false;
		}

		private void RefreshPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// A "RefreshPlan" notification reassigns the plan through the setter, which reruns the
			// whole unsubscribe, rebind and resubscribe cycle.
			if (e.PropertyName == "RefreshPlan")
				this.MaintenancePlan = (CoreMaintenancePlan)sender;
		}
		private void ClearBinding()
		{
		    // Each control is checked for bindings first, so on the first RefreshPlan no clearing
		    // call is made.
		    if (this.textName.DataBindings.Count > 0)
				BindingUtils.ClearBinding(this.textName);
			if (this.textDescription.DataBindings.Count > 0)
				BindingUtils.ClearBinding(this.textDescription);
			if (this.gridSubplans.DataBindings.Count > 0)
				BindingUtils.ClearBinding(this.gridSubplans);
            if (this.txtOwner.DataBindings.Count > 0)
                BindingUtils.ClearBinding(this.txtOwner);
		}
		
		/// <summary>
		/// Asks for confirmation if needed, then validates; it does not write the plan. The result
		/// is Yes when validation passed, and Cancel when the user cancelled or validation threw.
		/// </summary>
		public DialogResult Save() 
		{
            DialogResult res = DialogResult.Yes;
            try
            {

                if (this.maintenancePlan.HaveOldMaintenanceTask && !this.maintenancePlan.CreateOldStyle)
                {
                    res = MsgBox.ShowQuestionYesNoCancel(ResourcesUI.PreviousVesionDesc, ResourcesUI.ConfirmationDesc);
                    switch (res)
                    {
                        case DialogResult.Yes: break;
                        // Answering No still continues to validation. Only Cancel stops it, so the
                        // question works as a warning.
                        case DialogResult.No: res = DialogResult.Yes; break;
                        default: break;
                    }
                }
                if (res == DialogResult.Yes)
                    this.maintenancePlan.CheckValidateBeforeSave();
            }
            catch (MaintenancePlanException ex)
            {
                MsgBox.ShowWarningOk(ex.Message, ResourcesUI.InformationDesc);
                res = DialogResult.Cancel;
            }
            return res;
		}
		
		public void OpenPlan(IPlanEdit2005 planEdit)
		{
            this.OpenPlan(planEdit, null);
		}

		public void OpenPlan(IPlanEdit2005 planEdit, String selectedSubplan)
		{
            try
            {
                // The cast uses as, so a planEdit that is not a CoreMaintenancePlan is assigned as
                // null. Errors raised during RefreshPlan are shown to the user, not rethrown.
                this.MaintenancePlan = planEdit as CoreMaintenancePlan;
            }
            catch (MaintenancePlanException e)
            {
                MsgBox.ShowWarningOk(e.Message, ResourcesUI.InformationDesc);
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(this, ex.Message);
            }
		}

		/// <summary>
		/// Unlike assigning null to MaintenancePlan, this leaves the clipboard timer and the plan's
		/// PropertyChanged handler untouched.
		/// </summary>
		public void ClearControl() 
		{ 
			this.gridSubplans.DataSource = null;
			this.maintenancePlan = null;
			this.SubplanArea.Subplan = null; 
		}

		private void btnSave_Click(object sender, EventArgs e) 
		{ 
			if (SaveEvent == null)
			{
				SavePlanWorker saveWorker = new SavePlanWorker(this.maintenancePlan);
				saveWorker.Execute();
			}
			else
				SaveEvent(this, EventArgs.Empty);
		}

		private void btnManageConnections_Click(object sender, EventArgs e)
		{
			try
			{
				this.maintenancePlan.ConnectionList.EditGUI();
			}
			catch (Exception ex)
			{
				MsgBox.ShowError(this, ex.Message);
			}
		}

		private void btnReporingAndLogging_Click(object sender, EventArgs e)
		{
			this.maintenancePlan.ReportOptions.EditGUI();
		}

		private void btnAddSubplan_Click(object sender, EventArgs e)
		{
			// If the editor returns false, the new subplan is deleted again. Otherwise the grid is
			// reloaded and the new subplan focused, and FocusedRowChanged then shows it in the
			// subplan area.
			ElementNamed newSubplan = this.maintenancePlan.MakeNew();
			if (!newSubplan.EditGUI())
			{
				newSubplan.Delete();
				return;
			}
			UpdateSubplanList();
			this.EditSubPlan = (CoreMaintenanceSubplan)newSubplan;
		}

		private void gridViewSubplan_DoubleClick(object sender, EventArgs e)
		{
			// The hit test uses the current mouse position converted to grid coordinates.
			// Double-clicks outside a data row therefore do nothing.
			Point apt = Cursor.Position;
			Point pt = new Point(apt.X, Cursor.Position.Y);
			pt = gridSubplans.PointToClient(pt);
			DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo info = this.gridViewSubplan.CalcHitInfo(pt);
			if (!info.InRow || info.RowHandle < 0)
				return;
			CoreMaintenanceSubplan subplan = (CoreMaintenanceSubplan)gridViewSubplan.GetRow(info.RowHandle);
			subplan.EditGUI();
		}

		private void btnEditSubplan_Click(object sender, EventArgs e)
		{
		    CoreMaintenanceSubplan subplan = this.EditSubPlan;
		    if (subplan != null)
		    {
		        subplan.EditGUI();
                // Redraws only the focused row, so edited values appear without reloading the
                // grid.
                this.gridViewSubplan.RefreshRow(gridViewSubplan.FocusedRowHandle);
		    }
		}

		private void btnHistory_Click(object sender, EventArgs e)
		{
			MessageBox.Show("This functionallity is not implemented yet");
		}

		private void gridViewSubplan_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
		{
			// Every focus change, including those made by the EditSubPlan setter, reloads the
			// subplan area and the subplan property grid.
			UpdateSubplanArea();
		}

		private void repScheduleProperties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			try
			{
                CoreMaintenanceSubplan subplan = this.EditSubPlan;
                if (subplan != null)
                {
                    // Opens the schedule editor of the focused subplan, then redraws its row so
                    // the Schedule.Description column shows the new text.
                    subplan.Schedule.EditGUI();
                    gridViewSubplan.RefreshRow(gridViewSubplan.FocusedRowHandle);
                }
			}
			catch (Exception ex)
			{
				MsgBox.ShowError(this, ex.Message);
			}
		}

		private void repScheduleEnabled_CheckedChanged(object sender, EventArgs e)
		{
			// Fires for the Schedule.IsEnabled check box in the focused row. EndEdit is in
			// finally, so the schedule edit is closed even if the setter throws.
			CoreSchedule schedule = this.EditSubPlan.Schedule;
			schedule.BeginEdit();
			try
			{
				schedule.IsEnabled = ((DevExpress.XtraEditors.CheckEdit)sender).Checked;
			}
			finally
			{
                schedule.EndEdit();
			}
		}
		
		private void btnClose_Click(object sender, EventArgs e)
		{
			if (ButtonCloseClicked != null)
				ButtonCloseClicked(this, e);
		}


		private void btnRemoveSubplan_Click(object sender, EventArgs e)
		{
			// Deletes the focused subplan only after a Yes answer. The button's Enabled state
			// comes from AllowedDeleteSubplan in UpdateSubplanList.
			if (MessageBox.Show(this, Resources.strConfirmation, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.EditSubPlan.Delete();
				this.UpdateSubplanList();
				this.UpdateSubplanArea();
			}
		}

		private void UpdateSubplanList()
		{
			CoreMaintenanceSubplan subplanSelected = this.EditSubPlan;
			// Setting DataSource to null first makes the grid rebind, even though the same list
			// object is assigned again.
			this.gridSubplans.DataSource = null;
			this.gridSubplans.DataSource = this.maintenancePlan.SubPlanList;

			this.btnRemoveSubplan.Enabled = this.maintenancePlan.AllowedDeleteSubplan;
			// Restores focus to the subplan that was focused before, matched by reference. If it
			// was deleted, no row matches and the grid's own focus is kept.
			this.EditSubPlan = subplanSelected;
		}

		private void UpdateSubplanArea()
		{
            CoreMaintenanceSubplan subplan = this.EditSubPlan;
            // With no focused row nothing changes, so the area and property grid keep showing the
            // previous subplan.
            if (subplan != null)
            {
                this.SubplanArea.Subplan = subplan;
                this.pgSubplan.SelectedObject = subplan;
            }
		}

		private void RefreshBinding()
		{
			// Reads Name and Description from the plan back into the text boxes after edit, paste
			// or load changed them outside the bindings.
			BindingUtils.SafeReadValue(this.textName, "Text");
			BindingUtils.SafeReadValue(this.textDescription, "Text");
		}

		private void btnEditPlan_Click(object sender, EventArgs e)
		{
			try
			{
				this.maintenancePlan.EditGUI();
				this.RefreshBinding();
			}
			catch (Exception ex)
			{
				MsgBox.ShowError(this, ex.Message);
			}
		}

        public void CnvrtToLiteSpeed()
        {
            // Gives callers the same confirm-then-convert path as the toolbar button.
            this.btnCnvrtToLiteSpeed_Click(this.btnCnvrtToLiteSpeed, EventArgs.Empty);
        }

		private void btnCnvrtToLiteSpeed_Click(object sender, EventArgs e)
		{
			if (this.maintenancePlan == null)
				return;
			DialogResult res = MsgBox.ShowQuestionYesNo(ResourcesUI.ConvToLSDesc, ResourcesUI.ConfirmationDesc);
			if (res != DialogResult.Yes)
				return;

			ConvertPlanWorker worker = new ConvertPlanWorker(this.maintenancePlan);
			worker.Execute();
		}

		public Boolean ShowExitConfirmation { get; set; }

		private void PlanControl_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Handled stays false when the flag is set or ShowHelp returns false, so the help
			// request continues to the parent control.
			hlpevent.Handled = !Settings.IsLiteSpeedApplication && HelpFileHelper.ShowHelp("10006");
		}
		//
		//Load and Save
		//

		private void CopyToClipboard(ITransfer transfer)
		{
			// A null transfer, meaning no plan or no focused subplan, does nothing.
			if (transfer == null)
				return;
			try
			{
				// Copy produces a Transfer, which is placed on the clipboard under its own ID.
				SetTransferToClipboard(transfer.Copy());
			}
			catch (Exception err)
			{
				MsgBox.ShowError(this, err.Message);
			}
		}
		private void ToControl(ITransfer transfer, Transfer trans)
		{
			// CanPaste is checked after the paste. A false result leaves the pasted values in
			// place and asks the user to finish the edit by hand. The refreshes that follow show
			// the new values.
			transfer.Paste(trans);

			if (!transfer.CanPaste(trans))
				MsgBox.ShowWarningOk(ResourcesUI.ManualyEdit, ResourcesUI.WarningDesc);
			
			this.RefreshBinding();
			this.UpdateSubplanList();
			this.UpdateSubplanArea();
		}
		private void PasteFromClipboard(TransferID transferID, ITransfer transfer)
		{
			if (transfer == null)
				return;
			try
			{
				IDataObject data = Clipboard.GetDataObject();
				// A missing entry or a null value returns without a message. An object of another
				// type fails the cast below and is shown as an error.
				if (data == null || !data.GetDataPresent(Transfer.ClipboardDataID(transferID)))
					return;
				
				object obj = data.GetData(Transfer.ClipboardDataID(transferID));
				if (obj == null)
					return;
				Transfer trans = (Transfer)(obj);
                this.ToControl(transfer, trans);
			}
			catch (Exception err)
			{
				MsgBox.ShowError(this, err.Message);
			}
		}

		private void btnCopyPlan_Click(object sender, EventArgs e)
		{
			CopyToClipboard(this.maintenancePlan);
		}

		private void btnPastePlan_Click(object sender, EventArgs e)
		{
			PasteFromClipboard(TransferID.TransferPlan, this.maintenancePlan);
		}

		private void btnCopySubplan_Click(object sender, EventArgs e)
		{
			CopyToClipboard(this.EditSubPlan);
		}

		private void btnPasteSubplan_Click(object sender, EventArgs e)
		{
			PasteFromClipboard(TransferID.TransferSubplan, this.EditSubPlan);
		}

		private void monitorClipboard_Tick(object sender, EventArgs e)
		{
			bool bPasteToPlan = false;
			bool bPasteToSubplan = false;
			// Runs every timer tick. The subplan check is skipped when plan data is present.
			// Example: plan data present gives plan paste on and subplan paste off; only subplan
			// data gives the reverse.
			IDataObject data = Clipboard.GetDataObject();
			if (data != null)
			{
				bPasteToPlan = data.GetDataPresent(Transfer.ClipboardDataID(TransferID.TransferPlan));
				if (!bPasteToPlan)
					bPasteToSubplan = data.GetDataPresent(Transfer.ClipboardDataID(TransferID.TransferSubplan));
			}
			this.btnPastePlan.Enabled = bPasteToPlan;
			this.btnPasteSubplan.Enabled = bPasteToSubplan;
		}

		public void PastePlan(object o) 
		{ 
			// o that is not a Transfer does nothing. Otherwise it is placed on the clipboard and
			// then pasted as a plan.
			if (SetTransferToClipboard(o))
				this.btnPastePlan_Click(this.btnPastePlan, EventArgs.Empty);
		}

		public static object CanPastePlan(object o) 
		{ 
			// Returns o only when it is a Transfer whose TransferID is TransferPlan; in every
			// other case it returns null.
			Transfer trans = (o as Transfer);
			if (trans == null || trans.TransferID != TransferID.TransferPlan)
                return null;
			return trans;
		}
		public static bool SetTransferToClipboard(object o)
		{
			// Replaces the whole clipboard with a new DataObject holding the transfer under
			// trans.ID. When o is not a Transfer, the clipboard is left untouched and false is
			// returned.
			Transfer trans = (o as Transfer);
			bool bCan = trans != null;
			if (bCan)
			{
				DataObject data = new DataObject();
				data.SetData(trans.ID, trans);
				Clipboard.SetDataObject(data);
			}
			return bCan;
		}

		public static object GetTransferFromClipboard()
		{
			object obj = null;
			// Looks only for the plan entry; with no such entry, null is returned.
			string id = Transfer.ClipboardDataID(TransferID.TransferPlan);
            IDataObject data = Clipboard.GetDataObject();
			if (data != null && data.GetDataPresent(id))
				obj = data.GetData(id);
			return obj;
		}

        public void ImportPlanFromFile(String file)
        {
            if (string.IsNullOrEmpty(file))
                return;
            // Loads the file into the current plan through the same path as the Load Plan button.
            this.LoadFrom(TransferID.TransferPlan, this.maintenancePlan, file);
        }

    	public static bool OpenSelectFileDlg(Boolean onWrite, bool isPlan, ref String result)
		{
			bool b = false;

			// isPlan chooses plan or subplan text and the .mpp or .mps filter; onWrite chooses
			// save or load text. When loading, the file must already exist. result changes only on
			// OK, trimmed. Exceptions show an error and return false.
			string msg = isPlan ?
                onWrite ? ResourcesUI.msgSaveMaintenancePlan : ResourcesUI.msgLoadMaintenancePlan :
                onWrite ? ResourcesUI.msgSaveMaintenanceSubplan : ResourcesUI.msgLoadMaintenanceSubplan;
			try
			{			
                FolderBrowserForm form = new FolderBrowserForm()
                    {
                        Filter = isPlan ? "Maintenance Plan files (*.mpp)|*.mpp" : "Maintenance Subplan files (*.mps)|*.mps",
                        FileSystemBrowser = new FileSystemBrowserHelper(),
                        BrowserMode = BrowserMode.FileBrowser,
                        Caption = ResourcesUI.BrowseFile,
                        Description = msg,
                        OnlyExistFile = !onWrite,
                        ObjectMastExist = !onWrite,
                    };
                b = (form.ShowDialog() == DialogResult.OK);
                if (b)
                    result = form.SelectedPath.Trim();
            }
			catch (Exception ex)
			{
				MsgBox.ShowError(ex.Message, msg);
			}
			return b;
		}

		private void SaveTo(ITransfer transfer, String file)
		{
			try
			{
				Transfer transf = transfer.Copy();
                System.Xml.XmlDocument doc = transf.SaveAs();

                // Example: a plan saved as "plan.xml" is written to "plan.xml.mpp". "plan.MPP" is
                // kept as given, since the comparison ignores case. Either extension is accepted
                // for both plans and subplans.
                string ext = Path.GetExtension(file);
                if (String.Compare(ext, ".mpp", true) != 0 && String.Compare(ext, ".mps", true) != 0)
                {
                    switch (transf.TransferID)
                    {
                        case TransferID.TransferPlan: ext = ".mpp"; break;
                        case TransferID.TransferSubplan: ext = ".mps"; break;
                        default: break;
                    }
                }
                else
                    ext = String.Empty;
                doc.Save(file + ext);
			}
			catch (Exception ex)
			{
				MsgBox.ShowError(this, ex);
			}
		}

		private void LoadFrom(TransferID transferID, ITransfer transfer, String file)
		{
			try
			{
				// Parses the file into a new Transfer of the given kind and passes it to
				// ToControl, the same path a paste takes. Errors from parsing or applying are
				// shown, not thrown.
				System.Xml.XmlDocument doc = XmlHelper.CreateXmlDocument();
                doc.Load(file);
				Transfer transf = new Transfer(transferID);
				transf.LoadFrom(doc);
				ToControl(transfer, transf);
			}
			catch (Exception ex)
			{
				MsgBox.ShowError(this, ex);
			}
		}

		private void btnLoadPlan_Click(object sender, EventArgs e)
		{
			String file = string.Empty;
			if (OpenSelectFileDlg(false, true, ref file))
				this.LoadFrom(TransferID.TransferPlan, this.maintenancePlan, file);
		}

		private void btnSavePlan_Click(object sender, EventArgs e)
		{
			String file = String.Empty;
			if (OpenSelectFileDlg(true, true, ref file))
				this.SaveTo(this.maintenancePlan, file);
		}

		private void btnLoadSubplan_Click(object sender, EventArgs e)
		{
			String file = String.Empty;
			if (OpenSelectFileDlg(false, false, ref file))
				this.LoadFrom(TransferID.TransferSubplan, this.EditSubPlan, file);
		}

		private void btnSaveSubplan_Click(object sender, EventArgs e)
		{
			String file = String.Empty;
			if (OpenSelectFileDlg(true, false, ref file))
				this.SaveTo(this.EditSubPlan, file);
		}

        public static void UpgradeMPs(IMPServer server)
        {
            // A null server does nothing. Otherwise the upgrade editor opens in Modify mode for
            // that server.
            if (server != null)
            {
                IEditUI upgradeUI = new UpdateMaintancePlanEditUI();
                upgradeUI.Edit(server, EditModeUI.Modify);
            }
        }
	}
} 
