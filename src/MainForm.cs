using System.Windows.Forms;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenancePlan;
using Quest.MaintenancePlan.PL.Utils.Exceptions;
using Quest.MaintenancePlan.UI.PlanControls;

namespace Quest.MaintenancePlan
{
	/// <summary>
	/// The program's main window: the plan designer for one server.
	/// </summary>
	public class MainForm : Form
	{
		private PlanControl planControl;

		/// <summary>
		/// Shows the plan saved on the server under planName, or a new plan when it is null or the
		/// server has no plan of that name (after a warning).
		/// </summary>
		public MainForm(string serverName, string planName)
		{
			InitializeComponent();
			Text = "Maintenance Plan Designer - " + serverName;
			if (planName != null)
			{
				try
				{
					planControl.OpenPlan(new MaintenanceServer(serverName).LoadPlan(planName));
					return;
				}
				catch (MaintenancePlanException ex)
				{
					Utils.MsgBox.ShowWarningOk(ex.Message, UI.ResourcesUI.InformationDesc);
				}
			}
			CoreMaintenancePlan plan = new CoreMaintenancePlan();
			CoreConnection connection = plan.MakeNewConnection();
			connection.ServerName = serverName;
			connection.Parent = plan;
			planControl.MaintenancePlan = plan;
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.planControl = new PlanControl();
			this.SuspendLayout();
			// 
			// planControl
			// 
			this.planControl.Dock = DockStyle.Fill;
			this.planControl.Name = "planControl";
			this.planControl.TabIndex = 0;
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.planControl);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
