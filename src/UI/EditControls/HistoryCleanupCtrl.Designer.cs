namespace Quest.MaintenancePlan.UI.EditControls
{
    partial class HistoryCleanupCtrl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryCleanupCtrl));
            this.labeledLine2 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.thanTimeControl = new Quest.MaintenancePlan.UI.Components.SelectThanTimeControl();
            this.chSQLServerAgent = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.chMaintenancePlan = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.chBackupAndResory = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.labeledLine1 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.chLiteSpeedActivity = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.chCentralActivity = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.chPurge = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.chLogshiping = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.chStatus = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.lbLiteSpeedOp = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.lbAddionalOp = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.lbNote = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.chShrink = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.chSQLServerAgent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chMaintenancePlan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chBackupAndResory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chLiteSpeedActivity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chCentralActivity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chPurge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chLogshiping.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chShrink.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labeledLine2
            // 
            resources.ApplyResources(this.labeledLine2, "labeledLine2");
            this.labeledLine2.Name = "labeledLine2";
            // 
            // thanTimeControl
            // 
            resources.ApplyResources(this.thanTimeControl, "thanTimeControl");
            this.thanTimeControl.Name = "thanTimeControl";
            // 
            // chSQLServerAgent
            // 
            resources.ApplyResources(this.chSQLServerAgent, "chSQLServerAgent");
            this.chSQLServerAgent.Name = "chSQLServerAgent";
            this.chSQLServerAgent.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chSQLServerAgent.Properties.Appearance.Options.UseFont = true;
            this.chSQLServerAgent.Properties.Caption = resources.GetString("chSQLServerAgent.Properties.Caption");
            // 
            // chMaintenancePlan
            // 
            resources.ApplyResources(this.chMaintenancePlan, "chMaintenancePlan");
            this.chMaintenancePlan.Name = "chMaintenancePlan";
            this.chMaintenancePlan.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chMaintenancePlan.Properties.Appearance.Options.UseFont = true;
            this.chMaintenancePlan.Properties.Caption = resources.GetString("chMaintenancePlan.Properties.Caption");
            // 
            // chBackupAndResory
            // 
            resources.ApplyResources(this.chBackupAndResory, "chBackupAndResory");
            this.chBackupAndResory.Name = "chBackupAndResory";
            this.chBackupAndResory.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chBackupAndResory.Properties.Appearance.Options.UseFont = true;
            this.chBackupAndResory.Properties.Caption = resources.GetString("chBackupAndResory.Properties.Caption");
            // 
            // labeledLine1
            // 
            resources.ApplyResources(this.labeledLine1, "labeledLine1");
            this.labeledLine1.Name = "labeledLine1";
            // 
            // chLiteSpeedActivity
            // 
            resources.ApplyResources(this.chLiteSpeedActivity, "chLiteSpeedActivity");
            this.chLiteSpeedActivity.Name = "chLiteSpeedActivity";
            this.chLiteSpeedActivity.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chLiteSpeedActivity.Properties.Appearance.Options.UseFont = true;
            this.chLiteSpeedActivity.Properties.Caption = resources.GetString("chLiteSpeedActivity.Properties.Caption");
            // 
            // chCentralActivity
            // 
            resources.ApplyResources(this.chCentralActivity, "chCentralActivity");
            this.chCentralActivity.Name = "chCentralActivity";
            this.chCentralActivity.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chCentralActivity.Properties.Appearance.Options.UseFont = true;
            this.chCentralActivity.Properties.Caption = resources.GetString("chCentralActivity.Properties.Caption");
            // 
            // chPurge
            // 
            resources.ApplyResources(this.chPurge, "chPurge");
            this.chPurge.Name = "chPurge";
            this.chPurge.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chPurge.Properties.Appearance.Options.UseFont = true;
            this.chPurge.Properties.Caption = resources.GetString("chPurge.Properties.Caption");
            // 
            // chLogshiping
            // 
            resources.ApplyResources(this.chLogshiping, "chLogshiping");
            this.chLogshiping.Name = "chLogshiping";
            this.chLogshiping.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chLogshiping.Properties.Appearance.Options.UseFont = true;
            this.chLogshiping.Properties.Caption = resources.GetString("chLogshiping.Properties.Caption");
            // 
            // chStatus
            // 
            resources.ApplyResources(this.chStatus, "chStatus");
            this.chStatus.Name = "chStatus";
            this.chStatus.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chStatus.Properties.Appearance.Options.UseFont = true;
            this.chStatus.Properties.Caption = resources.GetString("chStatus.Properties.Caption");
            // 
            // lbLiteSpeedOp
            // 
            resources.ApplyResources(this.lbLiteSpeedOp, "lbLiteSpeedOp");
            this.lbLiteSpeedOp.Name = "lbLiteSpeedOp";
            // 
            // lbAddionalOp
            // 
            resources.ApplyResources(this.lbAddionalOp, "lbAddionalOp");
            this.lbAddionalOp.Name = "lbAddionalOp";
            // 
            // lbNote
            // 
            resources.ApplyResources(this.lbNote, "lbNote");
            this.lbNote.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lbNote.Appearance.Options.UseFont = true;
            this.lbNote.Name = "lbNote";
            // 
            // chShrink
            // 
            resources.ApplyResources(this.chShrink, "chShrink");
            this.chShrink.Name = "chShrink";
            this.chShrink.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chShrink.Properties.Appearance.Options.UseFont = true;
            this.chShrink.Properties.Caption = resources.GetString("checkBox1.Properties.Caption");
            // 
            // HistoryCleanupCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chShrink);
            this.Controls.Add(this.lbNote);
            this.Controls.Add(this.lbAddionalOp);
            this.Controls.Add(this.lbLiteSpeedOp);
            this.Controls.Add(this.chStatus);
            this.Controls.Add(this.chLogshiping);
            this.Controls.Add(this.chPurge);
            this.Controls.Add(this.chCentralActivity);
            this.Controls.Add(this.chLiteSpeedActivity);
            this.Controls.Add(this.thanTimeControl);
            this.Controls.Add(this.labeledLine2);
            this.Controls.Add(this.chSQLServerAgent);
            this.Controls.Add(this.chMaintenancePlan);
            this.Controls.Add(this.chBackupAndResory);
            this.Controls.Add(this.labeledLine1);
            this.Name = "HistoryCleanupCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.chSQLServerAgent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chMaintenancePlan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chBackupAndResory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chLiteSpeedActivity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chCentralActivity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chPurge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chLogshiping.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chShrink.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine labeledLine2;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chSQLServerAgent;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chMaintenancePlan;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chBackupAndResory;
        private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine labeledLine1;
        private Quest.MaintenancePlan.UI.Components.SelectThanTimeControl thanTimeControl;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chLiteSpeedActivity;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chCentralActivity;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chPurge;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chLogshiping;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chStatus;
        private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine lbLiteSpeedOp;
        private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine lbAddionalOp;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbNote;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chShrink;
    }
}
