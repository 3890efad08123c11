/*
 * Option dialog with one General tab holding a ReportingCtrl for a ReportOptions object. On
 * instance initialization it binds the control and ties the inherited LiteSpeed checkbox's Enabled
 * and Checked to ExtendEngine and LiteSpeedEnabled. It shows the button panel only when
 * VisibleLiteSpeed is true and passes the plan's local server connection to the connection
 * display.
 */
using System.Drawing;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.XtraTab;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.UI.EditControls;

namespace Quest.MaintenancePlan.UI.Dialogs
{
	public class ReportingFormEditUI : CoreDialogOptionEditUI
	{
		/// <summary>
		/// Typed view of Instance; null until initialization or when Instance is another type.
		/// </summary>
		private ReportOptions reportOptions;
		private IContainer components;
		private XtraTabPage tpGeneral;
		private ReportingCtrl reportingCtrl;

		public ReportingFormEditUI()
		{
			InitializeComponent();
		}


		#region Overrides
		protected override void OnInitializeInstance()
		{
			base.OnInitializeInstance();

			this.reportOptions = this.Instance as ReportOptions;

			// If Instance is not a ReportOptions, nothing is bound and the designer defaults
			// remain.
			if (this.reportOptions != null)
			{
				this.reportingCtrl.Instance = this.reportOptions;
				MaintenancePlan.PL.MaintenancePlan.CoreMaintenancePlan mp = this.reportOptions.Plan;
				BindingUtils.Bind(this.cbxLiteSpeed, "Enabled", this.reportOptions, "ExtendEngine");
				BindingUtils.Bind(this.cbxLiteSpeed, "Checked", this.reportOptions, "LiteSpeedEnabled");
				this.pnlBtn.Visible = this.reportOptions.VisibleLiteSpeed;
				this.connectionInfo.Conection = mp.LocalServerConnection;
			}
		}

		protected override string GetHelpTopic()
		{
			// Fixed help topic id for this dialog.
			return "10008";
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
			this.components = new Container();
			this.tpGeneral = new XtraTabPage();
			this.reportingCtrl = new ReportingCtrl();
			((ISupportInitialize)this.pnlLeftFill).BeginInit();
			this.pnlLeftFill.SuspendLayout();
			((ISupportInitialize)this.pnlBtn).BeginInit();
			this.pnlBtn.SuspendLayout();
			((ISupportInitialize)this.listView).BeginInit();
			((ISupportInitialize)this.cbxLiteSpeed.Properties).BeginInit();
			((ISupportInitialize)this.pages).BeginInit();
			this.pages.SuspendLayout();
			((ISupportInitialize)this.pnlRight).BeginInit();
			this.pnlRight.SuspendLayout();
			((ISupportInitialize)this.panelBottom).BeginInit();
			this.panelBottom.SuspendLayout();
			this.tpGeneral.SuspendLayout();
			this.SuspendLayout();
			this.pnlLeftFill.Appearance.BackColor = Color.Transparent;
			this.pnlLeftFill.Appearance.Options.UseBackColor = true;
			this.pnlLeftFill.Size = new Size(170, 511);
			this.pnlBtn.Appearance.BackColor = Color.White;
			this.pnlBtn.Appearance.Options.UseBackColor = true;
			this.pnlBtn.Location = new Point(0, 455);
			this.listView.Size = new Size(170, 491);
			this.pages.LookAndFeel.Style = LookAndFeelStyle.Flat;
			this.pages.LookAndFeel.UseDefaultLookAndFeel = false;
			this.pages.SelectedTabPage = this.tpGeneral;
			this.pages.Size = new Size(466, 481);
			this.pages.TabPages.AddRange(new XtraTabPage[] { this.tpGeneral });
			this.connectionInfo.Location = new Point(0, 331);
			this.pnlRight.Appearance.BackColor = Color.Transparent;
			this.pnlRight.Appearance.Options.UseBackColor = true;
			this.pnlRight.Size = new Size(466, 511);
			this.panelBottom.Appearance.BackColor = Color.Transparent;
			this.panelBottom.Appearance.Options.UseBackColor = true;
			this.panelBottom.Location = new Point(0, 511);
			this.tpGeneral.Controls.Add(this.reportingCtrl);
			this.tpGeneral.Name = "tpGeneral";
			this.tpGeneral.Size = new Size(466, 459);
			this.tpGeneral.Text = "General";
			this.reportingCtrl.Dock = DockStyle.Fill;
			this.reportingCtrl.Location = new Point(0, 0);
			this.reportingCtrl.Name = "reportingCtrl";
			this.reportingCtrl.Size = new Size(466, 459);
			this.reportingCtrl.TabIndex = 0;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.ClientSize = new Size(638, 557);
			this.Name = "ReportingFormEditUI";
			this.Text = "Reporting and Logging";
			((ISupportInitialize)this.pnlLeftFill).EndInit();
			this.pnlLeftFill.ResumeLayout(false);
			((ISupportInitialize)this.pnlBtn).EndInit();
			this.pnlBtn.ResumeLayout(false);
			((ISupportInitialize)this.listView).EndInit();
			((ISupportInitialize)this.cbxLiteSpeed.Properties).EndInit();
			((ISupportInitialize)this.pages).EndInit();
			this.pages.ResumeLayout(false);
			((ISupportInitialize)this.pnlRight).EndInit();
			this.pnlRight.ResumeLayout(false);
			((ISupportInitialize)this.panelBottom).EndInit();
			this.panelBottom.ResumeLayout(false);
			this.tpGeneral.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
