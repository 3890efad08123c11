namespace Quest.MaintenancePlan.UI.EditForms
{
    partial class TaskPropertyEditUI<T>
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
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated Code")]
        private void InitializeComponent()
        {
            this.selectTables = new Quest.MaintenancePlan.UI.Components.SelectTablesControl();
            this.selectDatabases = new Quest.MaintenancePlan.UI.Components.SelectDatabasesControl();
            this.pnlProperty = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.pgGeneral.SuspendLayout();
            this.pnlLeftFill.SuspendLayout();
            this.pnlBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pages)).BeginInit();
            this.pages.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgGeneral
            // 
            this.pgGeneral.Controls.Add(this.pnlProperty);
            this.pgGeneral.Controls.Add(this.selectTables);
            this.pgGeneral.Controls.Add(this.selectDatabases);
            this.pgGeneral.Size = new System.Drawing.Size(376, 335);
            this.pgGeneral.Controls.SetChildIndex(this.selectDatabases, 0);
            this.pgGeneral.Controls.SetChildIndex(this.selectTables, 0);
            this.pgGeneral.Controls.SetChildIndex(this.pnlProperty, 0);
            // 
            // pnlLeftFill
            // 
            this.pnlLeftFill.Size = new System.Drawing.Size(170, 320);
            // 
            // pnlBtn
            // 
            this.pnlBtn.Location = new System.Drawing.Point(0, 320);
            // 
            // listView
            // 
            this.listView.Size = new System.Drawing.Size(170, 300);
            // 
            // pages
            // 
            this.pages.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.pages.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pages.Size = new System.Drawing.Size(376, 357);
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 387);
            this.panelBottom.Size = new System.Drawing.Size(548, 46);
            // 
            // dnLine
            // 
            this.dnLine.Location = new System.Drawing.Point(9, 4);
            this.dnLine.Size = new System.Drawing.Size(509, 2);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(363, 14);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(444, 14);
            // 
            // selectTables
            // 
            this.selectTables.Dock = System.Windows.Forms.DockStyle.Top;
            this.selectTables.Location = new System.Drawing.Point(0, 88);
            this.selectTables.Name = "selectTables";
            this.selectTables.Size = new System.Drawing.Size(376, 54);
            this.selectTables.TabIndex = 4;
            // 
            // selectDatabases
            // 
            this.selectDatabases.Dock = System.Windows.Forms.DockStyle.Top;
            this.selectDatabases.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.selectDatabases.Location = new System.Drawing.Point(0, 64);
            this.selectDatabases.Name = "selectDatabases";
            this.selectDatabases.Size = new System.Drawing.Size(376, 24);
            this.selectDatabases.TabIndex = 3;
            // 
            // pnlProperty
            // 
            this.pnlProperty.Location = new System.Drawing.Point(0, 142);
            this.pnlProperty.Name = "pnlProperty";
            this.pnlProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProperty.Size = new System.Drawing.Size(376, 193);
            this.pnlProperty.TabIndex = 5;
            // 
            // TaskPropertyEditUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(548, 433);
            this.Name = "TaskPropertyEditUI";
            this.pgGeneral.ResumeLayout(false);
            this.pnlLeftFill.ResumeLayout(false);
            this.pnlBtn.ResumeLayout(false);
            this.pnlBtn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pages)).EndInit();
            this.pages.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected Quest.MaintenancePlan.UI.Components.SelectTablesControl selectTables;
        protected Quest.MaintenancePlan.UI.Components.SelectDatabasesControl selectDatabases;
        protected Quest.MaintenancePlan.UI.Components.Alias.Panel pnlProperty;
    }
}
