/*
 * Edits a task through general, options and LiteSpeed controls, each on its own tab page. The form
 * also holds a license panel in the right-hand area. The panel's Visible property is bound to the
 * instance's ShowLicenseMessage, and the binding is read again when the task's connection name
 * changes. On close, the task is cast to LiteSpeedBackupTask and its defaults are saved before the
 * base close check runs. A help request on a page asks for a help topic by id.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.UI.EditControls;
using Quest.MaintenancePlan.UI.Components.Primitive;
using Quest.MaintenancePlan.PL.MaintenanceTask;

namespace Quest.MaintenancePlan.UI.EditForms
{
	public class SmartDiffEditUI : Quest.MaintenancePlan.UI.Components.Alias.AbstractSmartDiffEditUI
    {
        /// <summary>
        /// Designer container; Dispose releases it when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Quest.MaintenancePlan.UI.Components.Alias.TabPage pgLiteSpeed;
        private SmartDiffLiteSpeedCtrl smartDiffLiteSpeedCtrl;
        private Quest.MaintenancePlan.UI.Components.Alias.TabPage pgOptions;
        private SmartDiffOptionsCtrl smartDiffOptionsCtrl;
        private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlLicense;
        private System.Windows.Forms.PictureBox pbLicense;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbLicense;
        private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine label8;
        private SmartDiffGeneralCtrl smartDiffGeneralCtrl;

        public SmartDiffEditUI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent, because pbLicense is created there; the image is set
			// at runtime to the system error icon.
			pbLicense.Image = SystemIcons.Error.ToBitmap();
		}
		#region instance binding
		protected override void OnInitializeInstance()
		{
            base.OnInitializeInstance();
            // Data binding ties pnlLicense.Visible to the instance's ShowLicenseMessage property,
            // so the panel's visibility follows that value.
            BindingUtils.Bind(this.pnlLicense, "Visible", this.Instance, "ShowLicenseMessage");

            // All three controls share one Task, so edits from any tab update the same object.
            smartDiffGeneralCtrl.Instance = this.Task;
            smartDiffOptionsCtrl.Instance = this.Task;
            smartDiffLiteSpeedCtrl.Instance = this.Task;

		}
        /// <summary>
        /// The bound Visible value is read again after a connection change, so the panel can follow
        /// a ShowLicenseMessage value that depends on the connection.
        /// </summary>
        protected override void TaskConnectionNameChanged()
        {
            base.TaskConnectionNameChanged();
            BindingUtils.SafeReadValue(this.pnlLicense, "Visible");
        }
        #endregion
        /// <summary>
        /// The cast throws InvalidCastException if Task is not a LiteSpeedBackupTask. Unlike the
        /// backup form, nothing is validated before the defaults are saved.
        /// </summary>
        protected override bool OnCloseQuery()
        {
            ((LiteSpeedBackupTask)this.Task).SaveDefaultValues();
            // Defaults are already saved even if the base check refuses to close.
            return base.OnCloseQuery();

        }

        private void pgGeneral_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Handled is true only when ShowHelp reports that help was shown; otherwise the
            // request passes to the parent control.
            hlpevent.Handled = HelpFileHelper.ShowHelp("10006");
        }

        private void pgLiteSpeed_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            hlpevent.Handled = HelpFileHelper.ShowHelp("10005");
        }

        private void pgOptions_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Requests the same topic id as the General page.
            hlpevent.Handled = HelpFileHelper.ShowHelp("10006");
        }

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true.
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartDiffEditUI));
            this.pgLiteSpeed = new Quest.MaintenancePlan.UI.Components.Alias.TabPage();
            this.smartDiffLiteSpeedCtrl = new Quest.MaintenancePlan.UI.EditControls.SmartDiffLiteSpeedCtrl();
            this.pgOptions = new Quest.MaintenancePlan.UI.Components.Alias.TabPage();
            this.smartDiffOptionsCtrl = new Quest.MaintenancePlan.UI.EditControls.SmartDiffOptionsCtrl();
            this.pnlLicense = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.label8 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.pbLicense = new System.Windows.Forms.PictureBox();
            this.lbLicense = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.smartDiffGeneralCtrl = new Quest.MaintenancePlan.UI.EditControls.SmartDiffGeneralCtrl();
            this.pgGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeftFill)).BeginInit();
            this.pnlLeftFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlBtn)).BeginInit();
            this.pnlBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLiteSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pages)).BeginInit();
            this.pages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlRight)).BeginInit();
            this.pnlRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.pgLiteSpeed.SuspendLayout();
            this.pgOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLicense)).BeginInit();
            this.pnlLicense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLicense)).BeginInit();
            this.SuspendLayout();
            // 
            // pgGeneral
            // 
            this.pgGeneral.Controls.Add(this.smartDiffGeneralCtrl);
            resources.ApplyResources(this.pgGeneral, "pgGeneral");
            this.pgGeneral.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.pgGeneral_HelpRequested);
            this.pgGeneral.Controls.SetChildIndex(this.smartDiffGeneralCtrl, 0);
            
            // 
            // btViewTSQL
            // 
            this.btViewTSQL.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btViewTSQL.Appearance.Font")));
            this.btViewTSQL.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btViewTSQL, "btViewTSQL");
            // 
            // pnlLeftFill
            // 
            this.pnlLeftFill.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlLeftFill.Appearance.BackColor")));
            this.pnlLeftFill.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlLeftFill, "pnlLeftFill");
            // 
            // pnlBtn
            // 
            this.pnlBtn.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlBtn.Appearance.BackColor")));
            this.pnlBtn.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlBtn, "pnlBtn");
            this.listView.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("listView.Appearance.Font")));
            this.listView.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.listView, "listView");
            this.cbxLiteSpeed.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbxLiteSpeed.Properties.Appearance.Font")));
            this.cbxLiteSpeed.Properties.Appearance.Options.UseFont = true;
            // 
            // pages
            // 
            resources.ApplyResources(this.pages, "pages");
            this.pages.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.pages.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgOptions,
            this.pgLiteSpeed});
            this.pages.Controls.SetChildIndex(this.pgLiteSpeed, 0);
            this.pages.Controls.SetChildIndex(this.pgOptions, 0);
            this.pages.Controls.SetChildIndex(this.pgGeneral, 0);
            resources.ApplyResources(this.connectionInfo, "connectionInfo");
            // 
            // pnlRight
            // 
            this.pnlRight.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlRight.Appearance.BackColor")));
            this.pnlRight.Appearance.Options.UseBackColor = true;
            this.pnlRight.Controls.Add(this.pnlLicense);
            resources.ApplyResources(this.pnlRight, "pnlRight");
            this.pnlRight.Controls.SetChildIndex(this.pnlLicense, 0);
            this.pnlRight.Controls.SetChildIndex(this.pages, 0);
            // 
            // panelBottom
            // 
            this.panelBottom.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelBottom.Appearance.BackColor")));
            this.panelBottom.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelBottom, "panelBottom");
            resources.ApplyResources(this.dnLine, "dnLine");
            this.btnOK.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Appearance.Font")));
            this.btnOK.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Appearance.Font")));
            this.btnCancel.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // pgLiteSpeed
            // 
            this.pgLiteSpeed.Controls.Add(this.smartDiffLiteSpeedCtrl);
            resources.ApplyResources(this.pgLiteSpeed, "pgLiteSpeed");
            this.pgLiteSpeed.Name = "pgLiteSpeed";
            this.pgLiteSpeed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.pgLiteSpeed_HelpRequested);
            // 
            // smartDiffLiteSpeedCtrl
            // 
            this.smartDiffLiteSpeedCtrl.Caption = "LiteSpeed";
            resources.ApplyResources(this.smartDiffLiteSpeedCtrl, "smartDiffLiteSpeedCtrl");
            this.smartDiffLiteSpeedCtrl.Name = "smartDiffLiteSpeedCtrl";
            // 
            // pgOptions
            // 
            this.pgOptions.Controls.Add(this.smartDiffOptionsCtrl);
            resources.ApplyResources(this.pgOptions, "pgOptions");
            this.pgOptions.Name = "pgOptions";
            this.pgOptions.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.pgOptions_HelpRequested);
            // 
            // smartDiffOptionsCtrl
            // 
            this.smartDiffOptionsCtrl.Caption = "Options";
            resources.ApplyResources(this.smartDiffOptionsCtrl, "smartDiffOptionsCtrl");
            this.smartDiffOptionsCtrl.Name = "smartDiffOptionsCtrl";
            // 
            // pnlLicense
            // 
            this.pnlLicense.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlLicense.Appearance.BackColor")));
            this.pnlLicense.Appearance.Options.UseBackColor = true;
            this.pnlLicense.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLicense.Controls.Add(this.label8);
            this.pnlLicense.Controls.Add(this.pbLicense);
            this.pnlLicense.Controls.Add(this.lbLicense);
            resources.ApplyResources(this.pnlLicense, "pnlLicense");
            this.pnlLicense.Name = "pnlLicense";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Name = "label8";
            // 
            // pbLicense
            // 
            resources.ApplyResources(this.pbLicense, "pbLicense");
            this.pbLicense.Name = "pbLicense";
            this.pbLicense.TabStop = false;
            // 
            // lbLicense
            // 
            this.lbLicense.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbLicense.Appearance.Font")));
            resources.ApplyResources(this.lbLicense, "lbLicense");
            this.lbLicense.Name = "lbLicense";
            // 
            // smartDiffGeneralCtrl
            // 
            resources.ApplyResources(this.smartDiffGeneralCtrl, "smartDiffGeneralCtrl");
            this.smartDiffGeneralCtrl.Name = "smartDiffGeneralCtrl";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SmartDiffEditUI";
            this.pgGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLeftFill)).EndInit();
            this.pnlLeftFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlBtn)).EndInit();
            this.pnlBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLiteSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pages)).EndInit();
            this.pages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlRight)).EndInit();
            this.pnlRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.pgLiteSpeed.ResumeLayout(false);
            this.pgOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLicense)).EndInit();
            this.pnlLicense.ResumeLayout(false);
            this.pnlLicense.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLicense)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

    }
}
