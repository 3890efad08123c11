namespace Quest.MaintenancePlan.UI.EditForms
{
    partial class TaskOptionEditUI<T>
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
            this.components = new System.ComponentModel.Container();
            this.pgGeneral = new Quest.MaintenancePlan.UI.Components.Alias.TabPage();
            this.pnlGeneral = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.connectionControl = new Quest.MaintenancePlan.UI.Components.SelectConnectionControl();
            this.lblTaskName = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.txtTaskName = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.btViewTSQL = new Quest.MaintenancePlan.UI.Components.Alias.Button();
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
            this.pgGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGeneral)).BeginInit();
            this.pnlGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLeftFill
            // 
            this.pnlLeftFill.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.pnlLeftFill.Appearance.Options.UseBackColor = true;
            // 
            // pnlBtn
            // 
            this.pnlBtn.Appearance.BackColor = global::System.Drawing.Color.White;
            this.pnlBtn.Appearance.Options.UseBackColor = true;
            // 
            // listView
            // 
            this.listView.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.listView.Appearance.Options.UseFont = true;
            // 
            // cbxLiteSpeed.Properties
            // 
            this.cbxLiteSpeed.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cbxLiteSpeed.Properties.Appearance.Options.UseFont = true;
            // 
            // pages
            // 
            this.pages.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.pages.LookAndFeel.UseDefaultLookAndFeel = false;
            this.pages.SelectedTabPage = this.pgGeneral;
            this.pages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgGeneral});
            // 
            // pnlRight
            // 
            this.pnlRight.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.pnlRight.Appearance.Options.UseBackColor = true;
            // 
            // panelBottom
            // 
            this.panelBottom.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.panelBottom.Appearance.Options.UseBackColor = true;
            this.panelBottom.Controls.Add(this.btViewTSQL);
            this.panelBottom.Controls.SetChildIndex(this.btnCancel, 0);
            this.panelBottom.Controls.SetChildIndex(this.btnOK, 0);
            this.panelBottom.Controls.SetChildIndex(this.dnLine, 0);
            this.panelBottom.Controls.SetChildIndex(this.btViewTSQL, 0);
            this.dnLine.Size = new System.Drawing.Size(559, 2);
            // 
            // btnOK
            // 
            this.btnOK.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnOK.Appearance.Options.UseFont = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btnCancel.Appearance.Options.UseFont = true;
            // 
            // pgGeneral
            // 
            this.pgGeneral.Controls.Add(this.pnlGeneral);
            this.pgGeneral.Font = new System.Drawing.Font("Tahoma", 8F);
            this.pgGeneral.Name = "pgGeneral";
            this.pgGeneral.Size = new System.Drawing.Size(397, 316);
            this.pgGeneral.Text = "General";
            // 
            // pnlGeneral
            // 
            this.pnlGeneral.Appearance.BackColor = global::System.Drawing.Color.Transparent;
            this.pnlGeneral.Appearance.Options.UseBackColor = true;
            this.pnlGeneral.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlGeneral.Controls.Add(this.connectionControl);
            this.pnlGeneral.Controls.Add(this.lblTaskName);
            this.pnlGeneral.Controls.Add(this.txtTaskName);
            this.pnlGeneral.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGeneral.Location = new System.Drawing.Point(0, 0);
            this.pnlGeneral.Name = "pnlGeneral";
            this.pnlGeneral.Size = new System.Drawing.Size(397, 64);
            this.pnlGeneral.TabIndex = 1;
            // 
            // connectionControl
            // 
            this.connectionControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.connectionControl.Font = new System.Drawing.Font("Tahoma", 8F);
            this.connectionControl.Location = new System.Drawing.Point(0, 37);
            this.connectionControl.Name = "connectionControl";
            this.connectionControl.Size = new System.Drawing.Size(397, 23);
            this.connectionControl.TabIndex = 2;
            // 
            // lblTaskName
            // 
            this.lblTaskName.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblTaskName.Appearance.Options.UseFont = true;
            this.lblTaskName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTaskName.Location = new System.Drawing.Point(10, 15);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(31, 13);
            this.lblTaskName.TabIndex = 0;
            this.lblTaskName.Text = "&Name:";
            // 
            // txtTaskName
            // 
            this.txtTaskName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTaskName.Location = new System.Drawing.Point(120, 12);
            this.txtTaskName.MaxLength = 0;
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtTaskName.Properties.Appearance.Options.UseFont = true;
            this.txtTaskName.ReadOnly = false;
            this.txtTaskName.Size = new System.Drawing.Size(268, 19);
            this.txtTaskName.TabIndex = 1;
            // 
            // btViewTSQL
            // 
            this.btViewTSQL.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.btViewTSQL.Appearance.Options.UseFont = true;
            this.btViewTSQL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btViewTSQL.Location = new System.Drawing.Point(9, 14);
            this.btViewTSQL.Name = "btViewTSQL";
            this.btViewTSQL.Size = new System.Drawing.Size(75, 23);
            this.btViewTSQL.TabIndex = 16;
            this.btViewTSQL.Text = "View T-SQL";
            this.btViewTSQL.UseVisualStyleBackColor = true;
            this.btViewTSQL.Click += new System.EventHandler(this.DoViewTSQL);
            // 
            // TaskOptionEditUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(569, 414);
            this.Name = "TaskOptionEditUI";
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
            this.pgGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlGeneral)).EndInit();
            this.pnlGeneral.ResumeLayout(false);
            this.pnlGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        protected Quest.MaintenancePlan.UI.Components.Alias.TabPage pgGeneral;
        private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlGeneral;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblTaskName;
        private Quest.MaintenancePlan.UI.Components.Alias.TextBox txtTaskName;
        protected Quest.MaintenancePlan.UI.Components.Alias.Button btViewTSQL;
        private Quest.MaintenancePlan.UI.Components.SelectConnectionControl connectionControl;
    }
}
