namespace Quest.MaintenancePlan.UI.EditControls {
    partial class SmartDiffOptionsCtrl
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup2 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.chBackupCleanup = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.label9 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.label4 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.udTLogRetention = new Quest.MaintenancePlan.UI.Components.Primitive.UpDown(this.components);
            this.udFullDiffRetention = new Quest.MaintenancePlan.UI.Components.Primitive.UpDown(this.components);
            this.chTLogRetention = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.chFullDiffRetention = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.chBackupEsc = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.labeledLine3 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.lblDataChange = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.lblDescription = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.label7 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.FullBackupUnits = new Quest.MaintenancePlan.UI.Components.Primitive.UpDown(this.components);
            this.label6 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.label5 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.labeledLine2 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.labeledLine1 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.label2 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.Agent = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
            this.Notify = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
            this.lblOperator = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.Verify = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
            this.lblSpecifyVerify = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.selectDaysOfWeek = new Quest.MaintenancePlan.UI.Components.SelectDaysOfWeek();
            this.PercentChanged = new Quest.MaintenancePlan.UI.Components.Primitive.UpDown(this.components);
            this.icChengedData = new Quest.MaintenancePlan.UI.Components.SelectItemControl();
            this.label1 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            ((System.ComponentModel.ISupportInitialize)(this.chBackupCleanup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTLogRetention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTLogRetention.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udFullDiffRetention)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udFullDiffRetention.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chTLogRetention.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chFullDiffRetention.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chBackupEsc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FullBackupUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FullBackupUnits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Agent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Notify.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Verify.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PercentChanged)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PercentChanged.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemRadioGroup2)).BeginInit();
            this.SuspendLayout();
            // 
            // chBackupCleanup
            // 
            this.chBackupCleanup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chBackupCleanup.Location = new System.Drawing.Point(25, 333);
            this.chBackupCleanup.Name = "chBackupCleanup";
            this.chBackupCleanup.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chBackupCleanup.Properties.Appearance.Options.UseFont = true;
            this.chBackupCleanup.Properties.Caption = "Enable backup &cleanup:";
            this.chBackupCleanup.Size = new System.Drawing.Size(142, 19);
            this.chBackupCleanup.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label9.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(489, 382);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(24, 13);
            this.label9.TabIndex = 53;
            this.label9.Text = "Days";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label4.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(489, 358);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 13);
            this.label4.TabIndex = 52;
            this.label4.Text = "Days";
            // 
            // udTLogRetention
            // 
            this.udTLogRetention.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.udTLogRetention.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.udTLogRetention.Location = new System.Drawing.Point(287, 380);
            this.udTLogRetention.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.udTLogRetention.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udTLogRetention.Name = "udTLogRetention";
            this.udTLogRetention.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.udTLogRetention.Properties.Appearance.Options.UseFont = true;
            this.udTLogRetention.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.udTLogRetention.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udTLogRetention.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udTLogRetention.Properties.IsFloatValue = false;
            this.udTLogRetention.Properties.Mask.EditMask = "N00";
            this.udTLogRetention.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.udTLogRetention.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udTLogRetention.Size = new System.Drawing.Size(196, 20);
            this.udTLogRetention.TabIndex = 19;
            // 
            // udFullDiffRetention
            // 
            this.udFullDiffRetention.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.udFullDiffRetention.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.udFullDiffRetention.Location = new System.Drawing.Point(287, 356);
            this.udFullDiffRetention.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.udFullDiffRetention.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udFullDiffRetention.Name = "udFullDiffRetention";
            this.udFullDiffRetention.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.udFullDiffRetention.Properties.Appearance.Options.UseFont = true;
            this.udFullDiffRetention.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.udFullDiffRetention.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udFullDiffRetention.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udFullDiffRetention.Properties.IsFloatValue = false;
            this.udFullDiffRetention.Properties.Mask.EditMask = "N00";
            this.udFullDiffRetention.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.udFullDiffRetention.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udFullDiffRetention.Size = new System.Drawing.Size(196, 20);
            this.udFullDiffRetention.TabIndex = 17;
            // 
            // chTLogRetention
            // 
            this.chTLogRetention.Location = new System.Drawing.Point(47, 383);
            this.chTLogRetention.Name = "chTLogRetention";
            this.chTLogRetention.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chTLogRetention.Properties.Appearance.Options.UseFont = true;
            this.chTLogRetention.Properties.Caption = "Clean up &transaction logs older than:";
            this.chTLogRetention.Size = new System.Drawing.Size(198, 19);
            this.chTLogRetention.TabIndex = 18;
            // 
            // chFullDiffRetention
            // 
            this.chFullDiffRetention.Location = new System.Drawing.Point(47, 358);
            this.chFullDiffRetention.Name = "chFullDiffRetention";
            this.chFullDiffRetention.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chFullDiffRetention.Properties.Appearance.Options.UseFont = true;
            this.chFullDiffRetention.Properties.Caption = "Clean up f&ull/differential backups older than:";
            this.chFullDiffRetention.Size = new System.Drawing.Size(234, 19);
            this.chFullDiffRetention.TabIndex = 16;
            // 
            // chBackupEsc
            // 
            this.chBackupEsc.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.chBackupEsc.Location = new System.Drawing.Point(25, 188);
            this.chBackupEsc.Name = "chBackupEsc";
            this.chBackupEsc.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chBackupEsc.Properties.Appearance.Options.UseFont = true;
            this.chBackupEsc.Properties.Caption = "Enable backup &escalation";
            this.chBackupEsc.Size = new System.Drawing.Size(446, 19);
            this.chBackupEsc.TabIndex = 9;
            // 
            // labeledLine3
            // 
            this.labeledLine3.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.labeledLine3.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labeledLine3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labeledLine3.Location = new System.Drawing.Point(10, 211);
            this.labeledLine3.Name = "labeledLine3";
            this.labeledLine3.Size = new System.Drawing.Size(469, 21);
            this.labeledLine3.TabIndex = 10;
            this.labeledLine3.Text = "Do not run full backup on specified days of week ";
            // 
            // lblDataChange
            // 
            this.lblDataChange.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblDataChange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDataChange.Location = new System.Drawing.Point(15, 110);
            this.lblDataChange.Name = "lblDataChange";
            this.lblDataChange.Size = new System.Drawing.Size(118, 13);
            this.lblDataChange.TabIndex = 7;
            this.lblDataChange.Text = "Data change calculation:";
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.lblDescription.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblDescription.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDescription.Location = new System.Drawing.Point(22, 80);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(425, 13);
            this.lblDescription.TabIndex = 6;
            this.lblDescription.Text = "This is the amount of data change allowed before FastCompression triggers a full " +
    "backup";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label7.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(357, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Days";
            // 
            // FullBackupUnits
            // 
            this.FullBackupUnits.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.FullBackupUnits.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.FullBackupUnits.Location = new System.Drawing.Point(163, 14);
            this.FullBackupUnits.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.FullBackupUnits.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.FullBackupUnits.Name = "FullBackupUnits";
            this.FullBackupUnits.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.FullBackupUnits.Properties.Appearance.Options.UseFont = true;
            this.FullBackupUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.FullBackupUnits.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.FullBackupUnits.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.FullBackupUnits.Properties.IsFloatValue = false;
            this.FullBackupUnits.Properties.Mask.EditMask = "N00";
            this.FullBackupUnits.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.FullBackupUnits.Properties.MinValue = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.FullBackupUnits.Size = new System.Drawing.Size(188, 20);
            this.FullBackupUnits.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(15, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(113, 13);
            this.label6.TabIndex = 3;
            this.label6.Text = "Data change &threshold:";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label5.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label5.Location = new System.Drawing.Point(357, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "%";
            // 
            // labeledLine2
            // 
            this.labeledLine2.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.labeledLine2.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labeledLine2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labeledLine2.Location = new System.Drawing.Point(10, 410);
            this.labeledLine2.Name = "labeledLine2";
            this.labeledLine2.Size = new System.Drawing.Size(469, 21);
            this.labeledLine2.TabIndex = 20;
            this.labeledLine2.Text = "Notification ";
            // 
            // labeledLine1
            // 
            this.labeledLine1.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.labeledLine1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.labeledLine1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labeledLine1.Location = new System.Drawing.Point(10, 281);
            this.labeledLine1.Name = "labeledLine1";
            this.labeledLine1.Size = new System.Drawing.Size(469, 21);
            this.labeledLine1.TabIndex = 12;
            this.labeledLine1.Text = "Verification and Cleanup ";
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label2.Location = new System.Drawing.Point(27, 435);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(216, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Specify the &notification options after backup:";
            // 
            // Agent
            // 
            this.Agent.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.Agent.Location = new System.Drawing.Point(249, 459);
            this.Agent.Name = "Agent";
            this.Agent.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Agent.Properties.Appearance.Options.UseFont = true;
            this.Agent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Agent.Properties.NullText = "";
            this.Agent.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.Agent.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.Agent.Properties.ShowFooter = false;
            this.Agent.Properties.ShowHeader = false;
            this.Agent.Size = new System.Drawing.Size(234, 20);
            this.Agent.TabIndex = 24;
            // 
            // Notify
            // 
            this.Notify.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.Notify.Location = new System.Drawing.Point(249, 432);
            this.Notify.Name = "Notify";
            this.Notify.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Notify.Properties.Appearance.Options.UseFont = true;
            this.Notify.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Notify.Properties.NullText = "";
            this.Notify.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.Notify.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.Notify.Properties.ShowFooter = false;
            this.Notify.Properties.ShowHeader = false;
            this.Notify.Size = new System.Drawing.Size(234, 20);
            this.Notify.TabIndex = 22;
            // 
            // lblOperator
            // 
            this.lblOperator.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblOperator.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblOperator.Location = new System.Drawing.Point(149, 459);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(78, 13);
            this.lblOperator.TabIndex = 23;
            this.lblOperator.Text = "Agent &operator:";
            // 
            // Verify
            // 
            this.Verify.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.Verify.Location = new System.Drawing.Point(249, 305);
            this.Verify.Name = "Verify";
            this.Verify.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Verify.Properties.Appearance.Options.UseFont = true;
            this.Verify.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.Verify.Properties.NullText = "";
            this.Verify.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.Verify.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.Verify.Properties.ShowFooter = false;
            this.Verify.Properties.ShowHeader = false;
            this.Verify.Size = new System.Drawing.Size(234, 20);
            this.Verify.TabIndex = 14;
            // 
            // lblSpecifyVerify
            // 
            this.lblSpecifyVerify.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblSpecifyVerify.Location = new System.Drawing.Point(27, 308);
            this.lblSpecifyVerify.Name = "lblSpecifyVerify";
            this.lblSpecifyVerify.Size = new System.Drawing.Size(216, 13);
            this.lblSpecifyVerify.TabIndex = 13;
            this.lblSpecifyVerify.Text = "Specify the &verification options after backup:";
            // 
            // selectDaysOfWeek
            // 
            this.selectDaysOfWeek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.selectDaysOfWeek.Font = new System.Drawing.Font("Tahoma", 8F);
            this.selectDaysOfWeek.Location = new System.Drawing.Point(20, 235);
            this.selectDaysOfWeek.Name = "selectDaysOfWeek";
            this.selectDaysOfWeek.Size = new System.Drawing.Size(463, 44);
            this.selectDaysOfWeek.TabIndex = 11;
            this.selectDaysOfWeek.UseShortPanel = true;
            // 
            // PercentChanged
            // 
            this.PercentChanged.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.PercentChanged.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.PercentChanged.Location = new System.Drawing.Point(163, 47);
            this.PercentChanged.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.PercentChanged.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PercentChanged.Name = "PercentChanged";
            this.PercentChanged.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.PercentChanged.Properties.Appearance.Options.UseFont = true;
            this.PercentChanged.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.PercentChanged.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.PercentChanged.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.PercentChanged.Properties.IsFloatValue = false;
            this.PercentChanged.Properties.Mask.EditMask = "N00";
            this.PercentChanged.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.PercentChanged.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PercentChanged.Size = new System.Drawing.Size(188, 20);
            this.PercentChanged.TabIndex = 4;
            // 
            // icChengedData
            // 
            this.icChengedData.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            repositoryItemRadioGroup2.Appearance.BackColor = System.Drawing.SystemColors.Control;
            repositoryItemRadioGroup2.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            repositoryItemRadioGroup2.Appearance.Options.UseBackColor = true;
            repositoryItemRadioGroup2.Appearance.Options.UseFont = true;
            repositoryItemRadioGroup2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.icChengedData.Items = repositoryItemRadioGroup2.Items;
            this.icChengedData.Location = new System.Drawing.Point(25, 129);
            this.icChengedData.Name = "icChengedData";
            this.icChengedData.Size = new System.Drawing.Size(446, 59);
            this.icChengedData.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.label1.Location = new System.Drawing.Point(15, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Force a full backup every:";
            // 
            // SmartDiffOptionsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chBackupCleanup);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.udTLogRetention);
            this.Controls.Add(this.udFullDiffRetention);
            this.Controls.Add(this.chTLogRetention);
            this.Controls.Add(this.chFullDiffRetention);
            this.Controls.Add(this.chBackupEsc);
            this.Controls.Add(this.labeledLine3);
            this.Controls.Add(this.lblDataChange);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.FullBackupUnits);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labeledLine2);
            this.Controls.Add(this.labeledLine1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Agent);
            this.Controls.Add(this.Notify);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.Verify);
            this.Controls.Add(this.lblSpecifyVerify);
            this.Controls.Add(this.selectDaysOfWeek);
            this.Controls.Add(this.PercentChanged);
            this.Controls.Add(this.icChengedData);
            this.Controls.Add(this.label1);
            this.Name = "SmartDiffOptionsCtrl";
            this.Size = new System.Drawing.Size(487, 489);
            ((System.ComponentModel.ISupportInitialize)(this.chBackupCleanup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTLogRetention.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udTLogRetention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udFullDiffRetention.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udFullDiffRetention)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chTLogRetention.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chFullDiffRetention.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chBackupEsc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FullBackupUnits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FullBackupUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Agent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Notify.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Verify.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PercentChanged.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PercentChanged)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemRadioGroup2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chBackupCleanup;
        private Quest.MaintenancePlan.UI.Components.Alias.Label label9;
        private Quest.MaintenancePlan.UI.Components.Alias.Label label4;
        private Quest.MaintenancePlan.UI.Components.Primitive.UpDown udTLogRetention;
        private Quest.MaintenancePlan.UI.Components.Primitive.UpDown udFullDiffRetention;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chTLogRetention;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chFullDiffRetention;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chBackupEsc;
        private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine labeledLine3;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblDataChange;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblDescription;
        private Quest.MaintenancePlan.UI.Components.Alias.Label label7;
        private Quest.MaintenancePlan.UI.Components.Primitive.UpDown FullBackupUnits;
        private Quest.MaintenancePlan.UI.Components.Alias.Label label6;
        private Quest.MaintenancePlan.UI.Components.Alias.Label label5;
        private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine labeledLine2;
        private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine labeledLine1;
        private Quest.MaintenancePlan.UI.Components.Alias.Label label2;
        private Quest.MaintenancePlan.UI.Components.Alias.LookComboBox Agent;
        private Quest.MaintenancePlan.UI.Components.Alias.LookComboBox Notify;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblOperator;
        private Quest.MaintenancePlan.UI.Components.Alias.LookComboBox Verify;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblSpecifyVerify;
        private Quest.MaintenancePlan.UI.Components.SelectDaysOfWeek selectDaysOfWeek;
        private Quest.MaintenancePlan.UI.Components.Primitive.UpDown PercentChanged;
        private Quest.MaintenancePlan.UI.Components.SelectItemControl icChengedData;
        private Quest.MaintenancePlan.UI.Components.Alias.Label label1;
    }
}
