/*
 * A NotifyOperatorEditUI form on top of AbstractNotifyOperatorEditUI that contains only designer
 * setup. The controls it configures all come from the base class, and Dispose always ends by
 * calling the base.
 */
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

using Quest.MaintenancePlan.PL;

namespace Quest.MaintenancePlan.UI.EditForms
{
    public class NotifyOperatorEditUI : Components.Alias.AbstractNotifyOperatorEditUI
    {
        private System.ComponentModel.IContainer components;

        public NotifyOperatorEditUI()
        {
            // Loads this type's resources, matched by control name, into the inherited controls.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NotifyOperatorEditUI));
            ((System.ComponentModel.ISupportInitialize)(this.pnlProperty)).BeginInit();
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
            this.SuspendLayout();
            // 
            // selectTables
            // 
            resources.ApplyResources(this.selectTables, "selectTables");
            // 
            // selectDatabases
            // 
            resources.ApplyResources(this.selectDatabases, "selectDatabases");
            // 
            // pnlProperty
            // 
            resources.ApplyResources(this.pnlProperty, "pnlProperty");
            this.pnlProperty.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlProperty.Appearance.Options.UseBackColor = true;
            // 
            // pgGeneral
            // 
            resources.ApplyResources(this.pgGeneral, "pgGeneral");
            // 
            // pnlLeftFill
            // 
            resources.ApplyResources(this.pnlLeftFill, "pnlLeftFill");
            this.pnlLeftFill.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeftFill.Appearance.Options.UseBackColor = true;
            // 
            // pnlBtn
            // 
            resources.ApplyResources(this.pnlBtn, "pnlBtn");
            this.pnlBtn.Appearance.BackColor = System.Drawing.Color.White;
            this.pnlBtn.Appearance.Options.UseBackColor = true;
            // 
            // listView
            // 
            resources.ApplyResources(this.listView, "listView");
            // 
            // pages
            // 
            this.pages.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.pages.LookAndFeel.UseDefaultLookAndFeel = false;
            resources.ApplyResources(this.pages, "pages");
            // 
            // connectionInfo
            // 
            resources.ApplyResources(this.connectionInfo, "connectionInfo");
            // 
            // pnlRight
            // 
            resources.ApplyResources(this.pnlRight, "pnlRight");
            this.pnlRight.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlRight.Appearance.Options.UseBackColor = true;
            // 
            // panelBottom
            // 
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelBottom.Appearance.Options.UseBackColor = true;
            // 
            // dnLine
            // 
            resources.ApplyResources(this.dnLine, "dnLine");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "NotifyOperatorEditUI";
            ((System.ComponentModel.ISupportInitialize)(this.pnlProperty)).EndInit();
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
            this.ResumeLayout(false);
        }
    }
}
