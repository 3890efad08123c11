/*
 * Edits an ExecuteSubplan instance: the job to run, and whether it runs in the background. After
 * the base class supplies Instance, OnInitializeInstance binds the title to Name, fills the job
 * picker from JobList, and binds the chosen job to AgentJobId and the checkbox to
 * ExecuteInBackground.
 */
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.MaintenanceSubplan;
using System.ComponentModel;
namespace Quest.MaintenancePlan.UI.Dialogs
{
    public class SelectExecuteSubplan : CoreDialogEditUI 
    {
        private System.ComponentModel.IContainer components = null;
        private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlUp;
        private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlCenter;
        private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlDown;
        private Quest.MaintenancePlan.UI.Components.SelectJobControl selectJob;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chBackground;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbSelect;

        public SelectExecuteSubplan()
            : base()
        {
            InitializeComponent();
            // Replaces the designer's fixed caption with the resource text once the controls
            // exist.
            selectJob.Caption = ResourcesUI.SubplanNameDesc;
        }

        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();
            base.DataBindings.Add("Text", base.Instance, "Name");
            // Instance must be an ExecuteSubplan; the cast throws otherwise.
            selectJob.DataSource = ((ExecuteSubplan)base.Instance).JobList;
            BindingUtils.Bind(selectJob, "SelectedJob", base.Instance, "AgentJobId");
            BindingUtils.Bind(chBackground, "Checked", base.Instance, "ExecuteInBackground");            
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectExecuteSubplan));
            this.pnlUp = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.lbSelect = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.pnlCenter = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.selectJob = new Quest.MaintenancePlan.UI.Components.SelectJobControl();
            this.pnlDown = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.chBackground = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.panelBottom.SuspendLayout();
            this.pnlUp.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.pnlDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            resources.ApplyResources(this.panelBottom, "panelBottom");
            // 
            // pnlUp
            // 
            this.pnlUp.Controls.Add(this.lbSelect);
            resources.ApplyResources(this.pnlUp, "pnlUp");
            this.pnlUp.Name = "pnlUp";
            // 
            // lbSelect
            // 
            resources.ApplyResources(this.lbSelect, "lbSelect");
            this.lbSelect.Name = "lbSelect";
            // 
            // pnlCenter
            // 
            this.pnlCenter.Controls.Add(this.selectJob);
            resources.ApplyResources(this.pnlCenter, "pnlCenter");
            this.pnlCenter.Name = "pnlCenter";
            // 
            // selectJob
            // 
            this.selectJob.Caption = "Job Name";
            resources.ApplyResources(this.selectJob, "selectJob");
            this.selectJob.Name = "selectJob";
            // 
            // pnlDown
            // 
            this.pnlDown.Controls.Add(this.chBackground);
            resources.ApplyResources(this.pnlDown, "pnlDown");
            this.pnlDown.Name = "pnlDown";
            // 
            // chBackground
            // 
            resources.ApplyResources(this.chBackground, "chBackground");
            this.chBackground.Name = "chBackground";
            // 
            // SelectExecuteSubplan
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlCenter);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.pnlUp);
            this.Name = "SelectExecuteSubplan";
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.Controls.SetChildIndex(this.pnlUp, 0);
            this.Controls.SetChildIndex(this.pnlDown, 0);
            this.Controls.SetChildIndex(this.pnlCenter, 0);
            this.panelBottom.ResumeLayout(false);
            this.pnlUp.ResumeLayout(false);
            this.pnlUp.PerformLayout();
            this.pnlCenter.ResumeLayout(false);
            this.pnlDown.ResumeLayout(false);
            this.pnlDown.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
