/*
 * Edit dialog, laid out from resources, holding a single PlanCtrl. After the base class
 * initializes the instance, the dialog passes it to the control as a CoreMaintenancePlan.
 */
using System.Drawing;
using Quest.MaintenancePlan.PL;
using System.ComponentModel;
using Quest.MaintenancePlan.UI.EditControls;
using Quest.MaintenancePlan.PL.MaintenancePlan;
using Quest.MaintenancePlan.PL.MaintenanceHead;

namespace Quest.MaintenancePlan.UI.Dialogs
{
	public class PlanDescriptionEditUI : CoreDialogEditUI
	{
		private IContainer components;
		private PlanCtrl planCtrl;

		public PlanDescriptionEditUI()
		{
			InitializeComponent();
		}

		#region Overrides
		protected override void OnInitializeInstance()
		{
			base.OnInitializeInstance();
			// The as-cast passes null when Instance is not a CoreMaintenancePlan.
			this.planCtrl.Instance = (this.Instance as CoreMaintenancePlan);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Auto-generate method
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(PlanDescriptionEditUI));
			this.planCtrl = new PlanCtrl();
			((ISupportInitialize)this.panelBottom).BeginInit();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			this.panelBottom.Appearance.BackColor = Color.Transparent;
			this.panelBottom.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.panelBottom, "panelBottom");
			resources.ApplyResources(this.dnLine, "dnLine");
			resources.ApplyResources(this.btnOK, "btnOK");
			resources.ApplyResources(this.btnCancel, "btnCancel");
			resources.ApplyResources(this.planCtrl, "planCtrl");
			this.planCtrl.Name = "planCtrl";
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.planCtrl);
			this.Name = "PlanDescriptionEditUI";
			this.Controls.SetChildIndex(this.panelBottom, 0);
			this.Controls.SetChildIndex(this.planCtrl, 0);
			((ISupportInitialize)this.panelBottom).EndInit();
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
