namespace Quest.MaintenancePlan.UI.EditForms
{
    partial class ExecuteStatmentEditUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExecuteStatmentEditUI));
            this.pgAdvanced = new Quest.MaintenancePlan.UI.Components.Alias.TabPage();
            this.executeStatmentAdvanced = new Quest.MaintenancePlan.UI.EditControls.ExecuteStatmentAdvanced();
            this.executeStatmentGeneral = new Quest.MaintenancePlan.UI.EditControls.ExecuteStatmentGeneral();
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
            this.pgAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgGeneral
            // 
            this.pgGeneral.Controls.Add(this.executeStatmentGeneral);
            resources.ApplyResources(this.pgGeneral, "pgGeneral");
            this.pgGeneral.Controls.SetChildIndex(this.executeStatmentGeneral, 0);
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
            this.pages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgAdvanced});
            this.pages.Controls.SetChildIndex(this.pgAdvanced, 0);
            this.pages.Controls.SetChildIndex(this.pgGeneral, 0);
            // 
            // connectionInfo
            // 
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
            // pgAdvanced
            // 
            this.pgAdvanced.Controls.Add(this.executeStatmentAdvanced);
            this.pgAdvanced.Name = "pgAdvanced";
            resources.ApplyResources(this.pgAdvanced, "pgAdvanced");
            // 
            // executeStatmentAdvanced
            // 
            resources.ApplyResources(this.executeStatmentAdvanced, "executeStatmentAdvanced");
            this.executeStatmentAdvanced.Name = "executeStatmentAdvanced";
            // 
            // executeStatmentGeneral
            // 
            resources.ApplyResources(this.executeStatmentGeneral, "executeStatmentGeneral");
            this.executeStatmentGeneral.Name = "executeStatmentGeneral";
            // 
            // ExecuteStatmentEditUI
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ExecuteStatmentEditUI";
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
            this.pgAdvanced.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Quest.MaintenancePlan.UI.Components.Alias.TabPage pgAdvanced;
        private Quest.MaintenancePlan.UI.EditControls.ExecuteStatmentAdvanced executeStatmentAdvanced;
        private Quest.MaintenancePlan.UI.EditControls.ExecuteStatmentGeneral executeStatmentGeneral;
    }
}
