/*
 * Lists the agent jobs of Instance.JobList in a grid with a checkbox column and keeps at most one
 * job selected. selectedIndex holds the data-source index of the checked job. Checking a row
 * clears the previously checked job and stores the new job's Name in Instance.AgentJobId. Checking
 * the same row again clears the selection. A connection change resets both the index and the id.
 */
using System.Collections;
using System.Collections.Generic;
using System;

using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.UI.EditControls
{
    public class ExecuteAgentJobCtrl : ExecuteAgentJobAbstractCtrl
    {
        private System.ComponentModel.IContainer components;
        private Label lableJob;
        private DevExpress.XtraGrid.GridControl grid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn grChecked;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ItemCheckEdit;
        private DevExpress.XtraGrid.Columns.GridColumn grName;
        private DevExpress.XtraGrid.Columns.GridColumn grDescription;
        /// <summary>
        /// Data-source index of the checked job, or -1 when none is checked.
        /// </summary>
        private int selectedIndex = -1;
        public ExecuteAgentJobCtrl()
        {
            InitializeComponent();
        }

        protected override void OnInitializeInstance()
        {
            IList jl = Instance.JobList;
            selectedIndex = -1;
            int i = 0;
            // Only the first checked job is taken as the selection.
            foreach (JobDescription job in jl)
            {
                if (job.Checked)
                {
                    selectedIndex = i;
                    break;
                }
                i++;
            }

            grid.DataSource = jl;
            base.OnInitializeInstance();
        }

        protected override void TaskConnectionNameChanged()
        {
            base.TaskConnectionNameChanged();
            // The job list belongs to the old connection, so the stored job id and the index are
            // cleared before rebinding.
            Instance.AgentJobId = string.Empty;
            selectedIndex = -1;
            grid.DataSource = Instance.JobList;
        }

        private void ItemCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Converted to a data-source index so it can be compared with selectedIndex even when
            // the grid's row order differs from the list.
            int rowHandle = gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle);

            if (rowHandle == selectedIndex)
            {
                Instance.AgentJobId = string.Empty;
                 selectedIndex = -1;
            }
            else
            {
                // Example: with selectedIndex 2 and row 5 checked, job 2 is unchecked,
                // selectedIndex becomes 5, and AgentJobId takes job 5's Name.
                if (selectedIndex > -1)
                    ((List<JobDescription>)gridView.DataSource)[selectedIndex].Checked = false;

                selectedIndex = rowHandle;
                if (selectedIndex > -1)
                    Instance.AgentJobId = ((List<JobDescription>)gridView.DataSource)[selectedIndex].Name;
            }

            // Refreshes the view so the job unchecked in code is shown unchecked.
            gridView.RefreshData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExecuteAgentJobCtrl));
            this.lableJob = new Label();
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemCheckEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // lableJob
            // 
            resources.ApplyResources(this.lableJob, "lableJob");
            this.lableJob.Name = "lableJob";
            // 
            // grid
            // 
            resources.ApplyResources(this.grid, "grid");
            this.grid.MainView = this.gridView;
            this.grid.Name = "grid";
            this.grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ItemCheckEdit});
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grChecked,
            this.grName,
            this.grDescription});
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
            this.ItemCheckEdit.CheckedChanged += new System.EventHandler(this.ItemCheckEdit_CheckedChanged);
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
            // grDescription
            // 
            this.grDescription.FieldName = "Description";
            this.grDescription.Name = "grDescription";
            this.grDescription.OptionsColumn.AllowEdit = false;
            this.grDescription.OptionsColumn.AllowMove = false;
            this.grDescription.OptionsColumn.ReadOnly = true;
            this.grDescription.UnboundType = DevExpress.Data.UnboundColumnType.String;
            resources.ApplyResources(this.grDescription, "grDescription");
            // 
            // ExecuteAgentJobCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.lableJob);
            this.Name = "ExecuteAgentJobCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemCheckEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
