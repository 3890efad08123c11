using System.Windows.Forms;

namespace Quest.MaintenancePlan
{
	/// <summary>
	/// The program's main window: the plan designer for one server.
	/// </summary>
	public class MainForm : Form
	{
		public MainForm(string serverName)
		{
			InitializeComponent();
			Text = "Maintenance Plan Designer - " + serverName;
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
