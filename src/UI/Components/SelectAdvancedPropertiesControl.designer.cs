namespace Quest.MaintenancePlan.UI.Components
{
    partial class SelectAdvancedPropertiesControl
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) { components.Dispose(); }
            }
            base.Dispose(disposing);
        }

        private Alias.CheckBox cbxOnlineMode;
        private Alias.CheckBox cbxOrdered;
        private Alias.CheckBox cbxExclude;
        private Primitive.LabeledLine labeledLine1;
        private Primitive.LabeledLine labeledLine2;
        private Alias.CheckBox cbxLogShipping;
        private Alias.CheckBox cbxWildcard;
        private Alias.CheckBox cbxVBScript;
        private Alias.CheckBox cbxDeleted;
        private Primitive.ButtonEdit txtWildcard;
        private Primitive.ButtonEdit txtVBScript;
        private Alias.CheckBox cbIgnoreSecondaryReplica;
        private Primitive.LabeledLine labeledLine3;
        private Alias.CheckBox cbPrimary;
        private Alias.CheckBox cbSecondory;
        private Alias.CheckBox cbxReadOnly;
        protected Alias.LookComboBox cbAgExcludeMode;     

        #region Component Designer generated code

        /// <summary>
        /// Требуемый метод для поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectAdvancedPropertiesControl));
            this.cbxOnlineMode = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.cbxOrdered = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.cbxExclude = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.cbxLogShipping = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.cbxWildcard = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.cbxVBScript = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.cbxDeleted = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.txtVBScript = new Quest.MaintenancePlan.UI.Components.Primitive.ButtonEdit();
            this.txtWildcard = new Quest.MaintenancePlan.UI.Components.Primitive.ButtonEdit();
            this.labeledLine2 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.labeledLine1 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.cbIgnoreSecondaryReplica = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.labeledLine3 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.cbPrimary = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.cbSecondory = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.cbxReadOnly = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.cbAgExcludeMode = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.cbxOnlineMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxOrdered.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxExclude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLogShipping.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWildcard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxVBScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDeleted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIgnoreSecondaryReplica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrimary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSecondory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxReadOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgExcludeMode.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbxOnlineMode
            // 
            resources.ApplyResources(this.cbxOnlineMode, "cbxOnlineMode");
            this.cbxOnlineMode.Name = "cbxOnlineMode";
            this.cbxOnlineMode.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbxOnlineMode.Properties.Appearance.Font")));
            this.cbxOnlineMode.Properties.Appearance.Options.UseFont = true;
            this.cbxOnlineMode.Properties.Caption = resources.GetString("cbxOnlineMode.Properties.Caption");
            // 
            // cbxOrdered
            // 
            resources.ApplyResources(this.cbxOrdered, "cbxOrdered");
            this.cbxOrdered.Name = "cbxOrdered";
            this.cbxOrdered.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbxOrdered.Properties.Appearance.Font")));
            this.cbxOrdered.Properties.Appearance.Options.UseFont = true;
            this.cbxOrdered.Properties.Caption = resources.GetString("cbxOrdered.Properties.Caption");
            // 
            // cbxExclude
            // 
            resources.ApplyResources(this.cbxExclude, "cbxExclude");
            this.cbxExclude.Name = "cbxExclude";
            this.cbxExclude.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbxExclude.Properties.Appearance.Font")));
            this.cbxExclude.Properties.Appearance.Options.UseFont = true;
            this.cbxExclude.Properties.Caption = resources.GetString("cbxExclude.Properties.Caption");
            // 
            // cbxLogShipping
            // 
            resources.ApplyResources(this.cbxLogShipping, "cbxLogShipping");
            this.cbxLogShipping.Name = "cbxLogShipping";
            this.cbxLogShipping.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbxLogShipping.Properties.Appearance.Font")));
            this.cbxLogShipping.Properties.Appearance.Options.UseFont = true;
            this.cbxLogShipping.Properties.Caption = resources.GetString("cbxLogShipping.Properties.Caption");
            // 
            // cbxWildcard
            // 
            resources.ApplyResources(this.cbxWildcard, "cbxWildcard");
            this.cbxWildcard.Name = "cbxWildcard";
            this.cbxWildcard.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbxWildcard.Properties.Appearance.Font")));
            this.cbxWildcard.Properties.Appearance.Options.UseFont = true;
            this.cbxWildcard.Properties.Caption = resources.GetString("cbxWildcard.Properties.Caption");
            // 
            // cbxVBScript
            // 
            resources.ApplyResources(this.cbxVBScript, "cbxVBScript");
            this.cbxVBScript.Name = "cbxVBScript";
            this.cbxVBScript.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbxVBScript.Properties.Appearance.Font")));
            this.cbxVBScript.Properties.Appearance.Options.UseFont = true;
            this.cbxVBScript.Properties.Caption = resources.GetString("cbxVBScript.Properties.Caption");
            // 
            // cbxDeleted
            // 
            resources.ApplyResources(this.cbxDeleted, "cbxDeleted");
            this.cbxDeleted.Name = "cbxDeleted";
            this.cbxDeleted.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbxDeleted.Properties.Appearance.Font")));
            this.cbxDeleted.Properties.Appearance.Options.UseFont = true;
            this.cbxDeleted.Properties.Caption = resources.GetString("cbxDeleted.Properties.Caption");
            // 
            // txtVBScript
            // 
            resources.ApplyResources(this.txtVBScript, "txtVBScript");
            this.txtVBScript.MinimumSize = new System.Drawing.Size(0, 22);
            this.txtVBScript.Name = "txtVBScript";
            this.txtVBScript.TextEnabled = false;
            this.txtVBScript.ButtonClick += new System.EventHandler(this.btnVBScript_Click);
            // 
            // txtWildcard
            // 
            resources.ApplyResources(this.txtWildcard, "txtWildcard");
            this.txtWildcard.MinimumSize = new System.Drawing.Size(0, 22);
            this.txtWildcard.Name = "txtWildcard";
            this.txtWildcard.TextEnabled = false;
            this.txtWildcard.ButtonClick += new System.EventHandler(this.btnWildcard_Click);
            // 
            // labeledLine2
            // 
            resources.ApplyResources(this.labeledLine2, "labeledLine2");
            this.labeledLine2.Name = "labeledLine2";
            // 
            // labeledLine1
            // 
            resources.ApplyResources(this.labeledLine1, "labeledLine1");
            this.labeledLine1.Name = "labeledLine1";
            // 
            // cbIgnoreSecondaryReplica
            // 
            resources.ApplyResources(this.cbIgnoreSecondaryReplica, "cbIgnoreSecondaryReplica");
            this.cbIgnoreSecondaryReplica.Name = "cbIgnoreSecondaryReplica";
            this.cbIgnoreSecondaryReplica.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbIgnoreSecondaryReplica.Properties.Appearance.Font")));
            this.cbIgnoreSecondaryReplica.Properties.Appearance.Options.UseFont = true;
            this.cbIgnoreSecondaryReplica.Properties.Caption = resources.GetString("cbIgnoreSecondaryReplica.Properties.Caption");
            // 
            // labeledLine3
            // 
            resources.ApplyResources(this.labeledLine3, "labeledLine3");
            this.labeledLine3.Name = "labeledLine3";
            // 
            // cbPrimary
            // 
            resources.ApplyResources(this.cbPrimary, "cbPrimary");
            this.cbPrimary.Name = "cbPrimary";
            this.cbPrimary.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbPrimary.Properties.Appearance.Font")));
            this.cbPrimary.Properties.Appearance.Options.UseFont = true;
            this.cbPrimary.Properties.Caption = resources.GetString("cbPrimary.Properties.Caption");
            // 
            // cbSecondory
            // 
            resources.ApplyResources(this.cbSecondory, "cbSecondory");
            this.cbSecondory.Name = "cbSecondory";
            this.cbSecondory.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbSecondory.Properties.Appearance.Font")));
            this.cbSecondory.Properties.Appearance.Options.UseFont = true;
            this.cbSecondory.Properties.Caption = resources.GetString("cbSecondory.Properties.Caption");
            // 
            // cbxReadOnly
            // 
            resources.ApplyResources(this.cbxReadOnly, "cbxReadOnly");
            this.cbxReadOnly.Name = "cbxReadOnly";
            this.cbxReadOnly.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbxReadOnly.Properties.Appearance.Font")));
            this.cbxReadOnly.Properties.Appearance.Options.UseFont = true;
            this.cbxReadOnly.Properties.Caption = resources.GetString("cbxReadOnly.Properties.Caption");
            // 
            // cbAgExcludeMode
            // 
            resources.ApplyResources(this.cbAgExcludeMode, "cbAgExcludeMode");
            this.cbAgExcludeMode.Name = "cbAgExcludeMode";
            this.cbAgExcludeMode.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cbAgExcludeMode.Properties.Appearance.Font")));
            this.cbAgExcludeMode.Properties.Appearance.Options.UseFont = true;
            this.cbAgExcludeMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbAgExcludeMode.Properties.Buttons"))))});
            this.cbAgExcludeMode.Properties.NullText = resources.GetString("cbAgExcludeMode.Properties.NullText");
            this.cbAgExcludeMode.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cbAgExcludeMode.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.cbAgExcludeMode.Properties.ShowFooter = false;
            this.cbAgExcludeMode.Properties.ShowHeader = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbAgExcludeMode);
            this.Controls.Add(this.cbxReadOnly);
            this.Controls.Add(this.cbSecondory);
            this.Controls.Add(this.cbPrimary);
            this.Controls.Add(this.labeledLine3);
            this.Controls.Add(this.cbIgnoreSecondaryReplica);
            this.Controls.Add(this.txtVBScript);
            this.Controls.Add(this.txtWildcard);
            this.Controls.Add(this.cbxDeleted);
            this.Controls.Add(this.cbxVBScript);
            this.Controls.Add(this.cbxWildcard);
            this.Controls.Add(this.cbxLogShipping);
            this.Controls.Add(this.labeledLine2);
            this.Controls.Add(this.labeledLine1);
            this.Controls.Add(this.cbxOnlineMode);
            this.Controls.Add(this.cbxOrdered);
            this.Controls.Add(this.cbxExclude);
            this.Name = "SelectAdvancedPropertiesControl";
            ((System.ComponentModel.ISupportInitialize)(this.cbxOnlineMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxOrdered.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxExclude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxLogShipping.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxWildcard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxVBScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxDeleted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIgnoreSecondaryReplica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrimary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSecondory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxReadOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAgExcludeMode.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code

    }
}
