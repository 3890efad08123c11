/*
 * Edit dialog, laid out from resources, holding a single ScheduleCtrl. After the base class
 * initializes the instance, the dialog passes it to the control as a CoreSchedule.
 */
using System.Drawing;
using Quest.MaintenancePlan.PL;
using System.ComponentModel;
using Quest.MaintenancePlan.UI.EditControls;
using Quest.MaintenancePlan.PL.MaintenancePlan;
using Quest.MaintenancePlan.PL.MaintenanceHead;

namespace Quest.MaintenancePlan.UI.Dialogs
{
	public class ScheduleEditUI : CoreDialogEditUI
	{
		private IContainer components;
		private ScheduleCtrl scheduleCtrl;

		public ScheduleEditUI()
		{
			InitializeComponent();
		}

		#region Overrides
		protected override void OnInitializeInstance()
		{
			base.OnInitializeInstance();
			// The as-cast passes null when Instance is not a CoreSchedule.
			this.scheduleCtrl.Instance = (this.Instance as CoreSchedule);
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ScheduleEditUI));
			this.scheduleCtrl = new ScheduleCtrl();
			((ISupportInitialize)this.panelBottom).BeginInit();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			this.panelBottom.Appearance.BackColor = Color.Transparent;
			this.panelBottom.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.panelBottom, "panelBottom");
			resources.ApplyResources(this.dnLine, "dnLine");
			resources.ApplyResources(this.btnOK, "btnOK");
			resources.ApplyResources(this.btnCancel, "btnCancel");
			resources.ApplyResources(this.scheduleCtrl, "scheduleCtrl");
			this.scheduleCtrl.Name = "scheduleCtrl";
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.scheduleCtrl);
			this.Name = "ScheduleEditUI";
			this.Controls.SetChildIndex(this.panelBottom, 0);
			this.Controls.SetChildIndex(this.scheduleCtrl, 0);
			((ISupportInitialize)this.panelBottom).EndInit();
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
