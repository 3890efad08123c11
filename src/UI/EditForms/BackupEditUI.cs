/*
 * Edits a backup task through three controls, each placed on its own tab page. Once the base class
 * binds the instance, the form gives all three controls the same Task object. Closing is refused
 * unless the database selection passes the check. When that check passes, the task's default
 * values are saved and the base close check decides the result. A help request on a page asks for
 * a help topic by id and marks the event handled only if help was shown.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.UI.EditControls;
using Quest.MaintenancePlan.UI.Components.Primitive;

namespace Quest.MaintenancePlan.UI.EditForms
{
	public class BackupEditUI : Quest.MaintenancePlan.UI.Components.Alias.AbstractBackupEditUI
	{
        /// <summary>
        /// Designer container; Dispose releases it and the components it holds.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Quest.MaintenancePlan.UI.Components.Alias.TabPage pgOptions;
        private Quest.MaintenancePlan.UI.Components.Alias.TabPage pgLiteSpeed;
        private BackupLiteSpeedCtrl backupLiteSpeedCtrl;
        private BackupOptionsCtrl backupOptionsCtrl;
        private BackupGeneralCtrl backupGeneralCtrl;

        public BackupEditUI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#region instance binding
		/// <summary>
		/// The base call runs first so that Task is set before it is given to the controls; a
		/// change made on any tab lands in the same task object.
		/// </summary>
		protected override void OnInitializeInstance()
		{
            base.OnInitializeInstance();
            
            backupGeneralCtrl.Instance = Task;
            backupOptionsCtrl.Instance = Task;
            backupLiteSpeedCtrl.Instance = Task;

		}
		#endregion
        protected override bool OnCloseQuery()
        {
            // This check runs first; if it fails, the defaults are not saved and the base close
            // check is skipped.
            bool result = BackupGeneralCtrl.CheckSelectedDatabases(this.Task);
            if (result)
            {
                // Defaults are saved before the base check, so they persist even if the base check
                // then refuses to close.
                this.Task.SaveDefaultValues();
                result = base.OnCloseQuery();
            }
            return result;
        }

        private void pgGeneral_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // When ShowHelp returns false, Handled stays false and WinForms passes the request on
            // to the parent control.
            hlpevent.Handled = HelpFileHelper.ShowHelp("10002");
        }

        private void pgOptions_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            hlpevent.Handled = HelpFileHelper.ShowHelp("10004");
        }

        private void pgLiteSpeed_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            hlpevent.Handled = HelpFileHelper.ShowHelp("10005");
        }

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is released only on an explicit Dispose, not on the finalizer path.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupEditUI));
            this.pgOptions = new Quest.MaintenancePlan.UI.Components.Alias.TabPage();
            this.backupOptionsCtrl = new Quest.MaintenancePlan.UI.EditControls.BackupOptionsCtrl();
            this.pgLiteSpeed = new Quest.MaintenancePlan.UI.Components.Alias.TabPage();
            this.backupLiteSpeedCtrl = new Quest.MaintenancePlan.UI.EditControls.BackupLiteSpeedCtrl();
            this.backupGeneralCtrl = new Quest.MaintenancePlan.UI.EditControls.BackupGeneralCtrl();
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
            this.pgOptions.SuspendLayout();
            this.pgLiteSpeed.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgGeneral
            // 
            this.pgGeneral.Controls.Add(this.backupGeneralCtrl);
            resources.ApplyResources(this.pgGeneral, "pgGeneral");
            this.pgGeneral.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.pgGeneral_HelpRequested);
            this.pgGeneral.Controls.SetChildIndex(this.backupGeneralCtrl, 0);
            
            // 
            // pnlLeftFill
            // 
            this.pnlLeftFill.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeftFill.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlLeftFill, "pnlLeftFill");
            // 
            // pnlBtn
            // 
            this.pnlBtn.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlBtn.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlBtn, "pnlBtn");
            resources.ApplyResources(this.listView, "listView");
            // 
            // pages
            // 
            this.pages.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.pages.LookAndFeel.UseDefaultLookAndFeel = false;
            resources.ApplyResources(this.pages, "pages");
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
            this.pnlRight.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlRight.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.pnlRight, "pnlRight");
            // 
            // panelBottom
            // 
            this.panelBottom.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelBottom.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelBottom, "panelBottom");
            resources.ApplyResources(this.dnLine, "dnLine");
            resources.ApplyResources(this.btnOK, "btnOK");
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // pgOptions
            // 
            this.pgOptions.Controls.Add(this.backupOptionsCtrl);
            this.pgOptions.Name = "pgOptions";
            resources.ApplyResources(this.pgOptions, "pgOptions");
            this.pgOptions.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.pgOptions_HelpRequested);
            // 
            // backupOptionsCtrl
            // 
            resources.ApplyResources(this.backupOptionsCtrl, "backupOptionsCtrl");
            this.backupOptionsCtrl.Name = "backupOptionsCtrl";
            // 
            // pgLiteSpeed
            // 
            this.pgLiteSpeed.Controls.Add(this.backupLiteSpeedCtrl);
            this.pgLiteSpeed.Name = "pgLiteSpeed";
            resources.ApplyResources(this.pgLiteSpeed, "pgLiteSpeed");
            this.pgLiteSpeed.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.pgLiteSpeed_HelpRequested);
            // 
            // backupLiteSpeedCtrl
            // 
            resources.ApplyResources(this.backupLiteSpeedCtrl, "backupLiteSpeedCtrl");
            this.backupLiteSpeedCtrl.Name = "backupLiteSpeedCtrl";
            // 
            // backupGeneralCtrl
            // 
            resources.ApplyResources(this.backupGeneralCtrl, "backupGeneralCtrl");
            this.backupGeneralCtrl.Name = "backupGeneralCtrl";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "BackupEditUI";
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
            this.pgOptions.ResumeLayout(false);
            this.pgLiteSpeed.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

    }
}
