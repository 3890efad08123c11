/*
 * Lists the maintenance plans that are not marked MakeOld as a checklist and upgrades the checked
 * ones in two phases driven by btnOK. At first btnOK reads Start, has DialogResult.None and is
 * enabled only while some row is checked. OnCloseQuery sees None, runs UpgradeSelectedPlans and
 * keeps the dialog open. That run writes each row's outcome to Progress, makes the grid read-only
 * and turns btnOK into an OK button with DialogResult.OK, so the next close goes to the base
 * handling.
 */
using System;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.UI.Components.Alias;
using System.ComponentModel;
using System.Windows.Forms;
using Quest.MaintenancePlan.Interfaces;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;
using Quest.MaintenancePlan.UI.Components;
using Panel = Quest.MaintenancePlan.UI.Components.Alias.Panel;
using Label = Quest.MaintenancePlan.UI.Components.Alias.Label;

namespace Quest.MaintenancePlan.UI.Dialogs
{
	public class UpdateMaintancePlanEditUI : AbstractUpdateMaintancePlanEditUI
	{
		#region Components
		private IContainer components;
		private Panel pnlUp;
		private Panel pnlCenter;
		private Label lbNode;
		private DevExpress.XtraGrid.GridControl grid;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraGrid.Columns.GridColumn grChecked;		
		private DevExpress.XtraGrid.Columns.GridColumn grName;
		private DevExpress.XtraGrid.Columns.GridColumn grProgress;
		private RepositoryItemCheckEdit ItemCheckEdit;
		#endregion Components

		#region CheckedMaintenanceDescription
		/// <summary>
		/// Grid row: a copy of a plan description plus the Checked and Progress columns bound by
		/// field name; Checked starts false and Progress stays empty until an upgrade runs.
		/// </summary>
		internal class CheckedMaintenanceDescription : MaintenanceDescription
		{
			public bool Checked { get; set; }
			public string Progress { get; set; }

			public CheckedMaintenanceDescription(MaintenanceDescription self)
				: base(self)
			{
				Progress = string.Empty;
			}						
		}
		#endregion CheckedMaintenanceDescription

		public UpdateMaintancePlanEditUI()
		{
			InitializeComponent();						
			btnOK.DialogResult = DialogResult.None;
			btnOK.Enabled = false;
			btnOK.Text = "Start";
		}
		 
		/// <summary>
		/// Flips Checked on the focused row itself, mapping the view's row handle to the list
		/// index. It then enables btnOK when any row is checked and disables it when there is no
		/// data source.
		/// </summary>
		private void OperatorCheckedChanged(object sender, EventArgs e)
		{
			bool new_enabled_state = false;
			int index = gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle);
			CheckedMaintenanceDescriptionList list = (CheckedMaintenanceDescriptionList)grid.DataSource;
			if (list != null)
			{
				if (index > -1) list[index].Checked = !list[index].Checked;
				foreach (CheckedMaintenanceDescription item in list)
					if (item.Checked)
					{
						new_enabled_state = true;
						break;
					}
			}
			gridView.RefreshData();
			btnOK.Enabled = new_enabled_state;			
		}

		private void UpgradeSelectedPlans()
		{
			CheckedMaintenanceDescriptionList list = (CheckedMaintenanceDescriptionList)grid.DataSource;
			foreach (CheckedMaintenanceDescription item in list)
			{
				if (item.Checked)
				{
					try
					{
						// Each checked row gets "Success.", "No modified." or the failure text; an
						// exception stops only that row, and the loop goes on.
						item.Progress = Self.UpgradePlanToLastVersion(item) == true ? "Success." : "No modified.";
					}
					catch (Exception ex)
					{
						item.Progress = String.Format("Failed. {0}", ex.Message);
					}
				}
				gridView.RefreshData();
			}
			gridView.OptionsBehavior.ReadOnly = true;
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
		}

		protected override bool OnCloseQuery()
		{
			// None means the upgrade has not run yet: run it and return false so the dialog stays
			// open showing the results.
			if(btnOK.DialogResult == DialogResult.None)
			{
				UpgradeSelectedPlans();
				return false;
			}			
			return base.OnCloseQuery();
		}

		protected override void OnInitializeInstance()
		{
			base.OnInitializeInstance();
			grid.DataSource = new CheckedMaintenanceDescriptionList(Self.MaintenancePlans);
			btnOK.DataBindings.Clear();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UpdateMaintancePlanEditUI));
			this.pnlUp = new Panel();
			this.lbNode = new Label();
			this.pnlCenter = new Panel();
			this.grid = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.grChecked = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ItemCheckEdit = new RepositoryItemCheckEdit();
			this.grName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grProgress = new DevExpress.XtraGrid.Columns.GridColumn();
			((ISupportInitialize)(this.panelBottom)).BeginInit();
			this.panelBottom.SuspendLayout();
			((ISupportInitialize)(this.pnlUp)).BeginInit();
			this.pnlUp.SuspendLayout();
			((ISupportInitialize)(this.pnlCenter)).BeginInit();
			this.pnlCenter.SuspendLayout();
			((ISupportInitialize)(this.grid)).BeginInit();
			((ISupportInitialize)(this.gridView)).BeginInit();
			((ISupportInitialize)(this.ItemCheckEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			this.panelBottom.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelBottom.Appearance.Options.UseBackColor = true;
			// 
			// pnlUp
			// 
			this.pnlUp.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pnlUp.Appearance.Options.UseBackColor = true;
			this.pnlUp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlUp.Controls.Add(this.lbNode);
			resources.ApplyResources(this.pnlUp, "pnlUp");
			this.pnlUp.Name = "pnlUp";
			// 
			// lbNode
			// 
			this.lbNode.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.lbNode.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.lbNode, "lbNode");
			this.lbNode.Name = "lbNode";
			// 
			// pnlCenter
			// 
			this.pnlCenter.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pnlCenter.Appearance.Options.UseBackColor = true;
			this.pnlCenter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlCenter.Controls.Add(this.grid);
			resources.ApplyResources(this.pnlCenter, "pnlCenter");
			this.pnlCenter.Name = "pnlCenter";
			// 
			// grid
			// 
			resources.ApplyResources(this.grid, "grid");
			this.grid.MainView = this.gridView;
			this.grid.Name = "grid";
			this.grid.RepositoryItems.AddRange(new RepositoryItem[] {
			this.ItemCheckEdit});
			this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView});
			// 
			// gridView
			// 
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.grChecked,
			this.grName,
			this.grProgress});
			this.gridView.GridControl = this.grid;
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
			this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
			this.gridView.OptionsCustomization.AllowColumnMoving = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.gridView.OptionsView.ShowDetailButtons = false;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.OptionsView.ShowIndicator = false;
			// 
			// grChecked
			// 
			resources.ApplyResources(this.grChecked, "grChecked");
			this.grChecked.ColumnEdit = this.ItemCheckEdit;
			this.grChecked.FieldName = "Checked";
			this.grChecked.Name = "grChecked";
			this.grChecked.OptionsColumn.FixedWidth = true;
			this.grChecked.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
			// 
			// ItemCheckEdit
			// 
			resources.ApplyResources(this.ItemCheckEdit, "ItemCheckEdit");
			this.ItemCheckEdit.Name = "ItemCheckEdit";
			this.ItemCheckEdit.CheckedChanged += new EventHandler(this.OperatorCheckedChanged);
			// 
			// grName
			// 
			this.grName.FieldName = "Name";
			this.grName.Name = "grName";
			this.grName.OptionsColumn.AllowEdit = false;
			this.grName.OptionsColumn.AllowMove = false;
			this.grName.OptionsColumn.ReadOnly = true;
			this.grName.UnboundType = DevExpress.Data.UnboundColumnType.String;
			resources.ApplyResources(this.grName, "grName");
			// 
			// grProgress
			// 
			this.grProgress.FieldName = "Progress";
			this.grProgress.Name = "grProgress";
			this.grProgress.OptionsColumn.AllowEdit = false;
			this.grProgress.OptionsColumn.AllowMove = false;
			this.grProgress.OptionsColumn.FixedWidth = true;
			this.grProgress.OptionsColumn.ReadOnly = true;
			this.grProgress.UnboundType = DevExpress.Data.UnboundColumnType.String;
			resources.ApplyResources(this.grProgress, "grProgress");
			// 
			// UpdateMaintancePlanEditUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.pnlCenter);
			this.Controls.Add(this.pnlUp);
			this.Name = "UpdateMaintancePlanEditUI";
			this.Controls.SetChildIndex(this.pnlUp, 0);
			this.Controls.SetChildIndex(this.panelBottom, 0);
			this.Controls.SetChildIndex(this.pnlCenter, 0);
			((ISupportInitialize)(this.panelBottom)).EndInit();
			this.panelBottom.ResumeLayout(false);
			((ISupportInitialize)(this.pnlUp)).EndInit();
			this.pnlUp.ResumeLayout(false);
			this.pnlUp.PerformLayout();
			((ISupportInitialize)(this.pnlCenter)).EndInit();
			this.pnlCenter.ResumeLayout(false);
			((ISupportInitialize)(this.grid)).EndInit();
			((ISupportInitialize)(this.gridView)).EndInit();
			((ISupportInitialize)(this.ItemCheckEdit)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Keeps only plans that are MaintenanceDescription and not MakeOld; three plans with one
		/// MakeOld give two rows.
		/// </summary>
		private class CheckedMaintenanceDescriptionList : List<CheckedMaintenanceDescription>
		{
			public CheckedMaintenanceDescriptionList(IEnumerable<IPlan> plans)
			{
				MaintenanceDescription plan;
				foreach (IPlan item in plans)
				{
					plan = item as MaintenanceDescription;
					if (plan!=null && !plan.MakeOld)
						Add(new CheckedMaintenanceDescription(plan));
				}
			}
		}
	}	
}
