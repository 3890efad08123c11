namespace Quest.MaintenancePlan.UI.Components.Backup
{
    partial class SelectSmardDiskDestinationCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Quest.MaintenancePlan.UI.Components.Alias.TextBox txtSmardDiskHost;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chSmardDiskRecentRestories;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chSmartDiskAdvProccess;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chSmartDiskDublicate;
        private Quest.MaintenancePlan.UI.Components.Alias.Label label6;
        private Quest.MaintenancePlan.UI.Components.Alias.Label label5;
        private Quest.MaintenancePlan.UI.Components.Alias.TextBox txtSmartDiskPassword;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbSmardDiskPassword;
        private Quest.MaintenancePlan.UI.Components.Alias.TextBox txtSmartDiskUsername;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbSmardDiskUsername;
        private Quest.MaintenancePlan.UI.Components.Alias.NumEdit txtSmardDiskPort;
        private Quest.MaintenancePlan.UI.Components.Alias.Label label4;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectSmardDiskDestinationCtrl));
            this.txtSmardDiskHost = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.chSmardDiskRecentRestories = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.chSmartDiskAdvProccess = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.chSmartDiskDublicate = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.label6 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.label5 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.txtSmartDiskPassword = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.lbSmardDiskPassword = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.txtSmartDiskUsername = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.lbSmardDiskUsername = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.txtSmardDiskPort = new Quest.MaintenancePlan.UI.Components.Alias.NumEdit();
            this.label4 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtSmardDiskHost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chSmardDiskRecentRestories.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chSmartDiskAdvProccess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chSmartDiskDublicate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSmartDiskPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSmartDiskUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSmardDiskPort.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSmardDiskHost
            // 
            resources.ApplyResources(this.txtSmardDiskHost, "txtSmardDiskHost");
            this.txtSmardDiskHost.MaxLength = 0;
            this.txtSmardDiskHost.Name = "txtSmardDiskHost";
            this.txtSmardDiskHost.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtSmardDiskHost.Properties.Appearance.Options.UseFont = true;
            this.txtSmardDiskHost.ReadOnly = false;
            // 
            // chSmardDiskRecentRestories
            // 
            resources.ApplyResources(this.chSmardDiskRecentRestories, "chSmardDiskRecentRestories");
            this.chSmardDiskRecentRestories.Name = "chSmardDiskRecentRestories";
            this.chSmardDiskRecentRestories.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chSmardDiskRecentRestories.Properties.Appearance.Options.UseFont = true;
            this.chSmardDiskRecentRestories.Properties.Caption = resources.GetString("chSmardDiskRecentRestories.Properties.Caption");
            // 
            // chSmartDiskAdvProccess
            // 
            resources.ApplyResources(this.chSmartDiskAdvProccess, "chSmartDiskAdvProccess");
            this.chSmartDiskAdvProccess.Name = "chSmartDiskAdvProccess";
            this.chSmartDiskAdvProccess.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chSmartDiskAdvProccess.Properties.Appearance.Options.UseFont = true;
            this.chSmartDiskAdvProccess.Properties.Caption = resources.GetString("chSmartDiskAdvProccess.Properties.Caption");
            // 
            // chSmartDiskDublicate
            // 
            resources.ApplyResources(this.chSmartDiskDublicate, "chSmartDiskDublicate");
            this.chSmartDiskDublicate.Name = "chSmartDiskDublicate";
            this.chSmartDiskDublicate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chSmartDiskDublicate.Properties.Appearance.Options.UseFont = true;
            this.chSmartDiskDublicate.Properties.Caption = resources.GetString("chSmartDiskDublicate.Properties.Caption");
            // 
            // label6
            // 
            this.label6.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label6.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label5.Appearance.Options.UseFont = true;
            this.label5.Name = "label5";
            // 
            // txtSmartDiskPassword
            // 
            resources.ApplyResources(this.txtSmartDiskPassword, "txtSmartDiskPassword");
            this.txtSmartDiskPassword.MaxLength = 0;
            this.txtSmartDiskPassword.Name = "txtSmartDiskPassword";
            this.txtSmartDiskPassword.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtSmartDiskPassword.Properties.Appearance.Options.UseFont = true;
            this.txtSmartDiskPassword.Properties.PasswordChar = '*';
            this.txtSmartDiskPassword.ReadOnly = false;
            // 
            // lbSmardDiskPassword
            // 
            this.lbSmardDiskPassword.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lbSmardDiskPassword.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lbSmardDiskPassword, "lbSmardDiskPassword");
            this.lbSmardDiskPassword.Name = "lbSmardDiskPassword";
            // 
            // txtSmartDiskUsername
            // 
            resources.ApplyResources(this.txtSmartDiskUsername, "txtSmartDiskUsername");
            this.txtSmartDiskUsername.MaxLength = 0;
            this.txtSmartDiskUsername.Name = "txtSmartDiskUsername";
            this.txtSmartDiskUsername.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtSmartDiskUsername.Properties.Appearance.Options.UseFont = true;
            this.txtSmartDiskUsername.ReadOnly = false;
            // 
            // lbSmardDiskUsername
            // 
            this.lbSmardDiskUsername.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lbSmardDiskUsername.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lbSmardDiskUsername, "lbSmardDiskUsername");
            this.lbSmardDiskUsername.Name = "lbSmardDiskUsername";
            // 
            // txtSmardDiskPort
            // 
            resources.ApplyResources(this.txtSmardDiskPort, "txtSmardDiskPort");
            this.txtSmardDiskPort.Name = "txtSmardDiskPort";
            this.txtSmardDiskPort.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.txtSmardDiskPort.Properties.Appearance.Options.UseFont = true;
            this.txtSmardDiskPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtSmardDiskPort.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSmardDiskPort.Properties.IsFloatValue = false;
            this.txtSmardDiskPort.Properties.Mask.EditMask = resources.GetString("txtSmardDiskPort.Properties.Mask.EditMask");
            this.txtSmardDiskPort.Properties.MaxValue = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label4.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // SelectSmardDiskDestinationCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSmardDiskHost);
            this.Controls.Add(this.chSmardDiskRecentRestories);
            this.Controls.Add(this.chSmartDiskAdvProccess);
            this.Controls.Add(this.chSmartDiskDublicate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtSmartDiskPassword);
            this.Controls.Add(this.lbSmardDiskPassword);
            this.Controls.Add(this.txtSmartDiskUsername);
            this.Controls.Add(this.lbSmardDiskUsername);
            this.Controls.Add(this.txtSmardDiskPort);
            this.Controls.Add(this.label4);
            this.Name = "SelectSmardDiskDestinationCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.txtSmardDiskHost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chSmardDiskRecentRestories.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chSmartDiskAdvProccess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chSmartDiskDublicate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSmartDiskPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSmartDiskUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSmardDiskPort.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
