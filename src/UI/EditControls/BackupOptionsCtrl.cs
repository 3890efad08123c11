/*
 * Binds the backup-option editors to Instance and to three computed enable flags on this control.
 * The flags combine several Instance properties. After any property change, OnPropertyChanged asks
 * BindingUtils to read Enabled again for the controls listed in safeReadArray, so controls whose
 * enablement depends on other settings follow those settings.
 */
using System.Windows.Forms;

using Quest.MaintenancePlan.PL.Attributes;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.UI.Components.Primitive;
using Quest.MaintenancePlan.Properties;
using Quest.MaintenancePlan.UI.Components;

namespace Quest.MaintenancePlan.UI.EditControls
{
    public class BackupOptionsCtrl : BackupOptionsAbstractCtrl
    {
        /// <summary>
        /// Controls whose Enabled binding is read again after every property change.
        /// </summary>
        private readonly IBindableComponent[] safeReadArray;
        private System.ComponentModel.IContainer components;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chCopyOnly;
        private LookComboBox cbCompressionOptions;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbCompressionOptions;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chBackupTailLog;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chShrinkLog;
        private Quest.MaintenancePlan.UI.Components.Alias.GroupBox gbUseExpiration;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblDays;
        private UpDown udAfter;
        private SelectItemControl selectItemControl;
        private Quest.MaintenancePlan.UI.Components.Alias.DateEdit dtOn;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox checkVerify;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chRmOlderThan;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chExpire;
        private SelectThanTimeControl selectRMOlderThan;

        public BackupOptionsCtrl()
        {
            InitializeComponent();
            // Built after InitializeComponent because the control fields are null until it creates
            // them.
            safeReadArray = new IBindableComponent[]
              { selectRMOlderThan,
                chExpire,
                gbUseExpiration,
                chRmOlderThan,
                selectRMOlderThan,
                chBackupTailLog,
                lbCompressionOptions,
                cbCompressionOptions,
                chShrinkLog};
        }

        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();

            //Options
            BindingUtils.BindCheckBox(chExpire, Instance, "CanChangeExpiration", "UseExpiration");
            // Bound to this control's computed isEnabledExpireControl rather than to Instance,
            // since it needs both CanChangeExpiration and UseExpiration.
            BindingUtils.Bind(gbUseExpiration, "Enabled", this, "isEnabledExpireControl");
            BindingUtils.Bind(checkVerify, "Checked", Instance, "VerifyIntegrity");

            BindingUtils.BindValue(udAfter, Instance, "InDays", "RetainDays");
            BindingUtils.BindEditValue(dtOn, Instance, "OnUseExpirationDate", "ExpireDate");
            // The second argument of each item is the value that the EditValue binding below
            // writes to InDays, so picking strAfter sets InDays to true and picking strOn sets it
            // to false.
            selectItemControl.Items = new NamedDescription[]{
                new NamedDescription(Resources.strAfter,true), 
                new NamedDescription(Resources.strOn,false)};
            BindingUtils.Bind(selectItemControl, "EditValue", Instance, "InDays");

            BindingUtils.Bind(chRmOlderThan, "Checked", Instance, "RemoveOlderThan");
            BindingUtils.Bind(chRmOlderThan, "Enabled", this, "isEnabledchRmOlderThan");
            BindingUtils.Bind(selectRMOlderThan, "Enabled", this, "isEnabledselectRMOlderThan");
            // Assigned once here instead of through BindingUtils, so the value is taken when the
            // instance is initialized.
            selectRMOlderThan.OlderThanTime = Instance.OlderThanTimeUnit;

            BindingUtils.BindCheckBox(chCopyOnly, Instance, "BackupCopyOnlyEnabled", "BackupCopyOnly");

            BindingUtils.BindCheckBox(chBackupTailLog, Instance, "BackupTailLogEnabled", "BackupTailLog");
            BindingUtils.BindCheckBox(chShrinkLog, Instance, "ShrinkLogEnabled", "ShrinkLog");

            BindingUtils.BindCombo(cbCompressionOptions, Instance, "BackupCompressionOption", Instance.CompressionOptionList);
            // The label and the combo share one Enabled binding, so they are always enabled or
            // disabled together.
            BindingUtils.Bind(new IBindableComponent[] {lbCompressionOptions, cbCompressionOptions }, "Enabled", Instance, "CompressionOptionEnabled");
        }

        protected override void OnPropertyChanged(string property)
        {
            // The base handling runs first, so Instance already holds the new value when the
            // dependent Enabled values are read.
            base.OnPropertyChanged(property);

            //read dependent properties
            BindingUtils.SafeReadValue(safeReadArray, "Enabled");
        }

        public bool isEnabledExpireControl
        {
            get
            {
                return (Instance.CanChangeExpiration && Instance.UseExpiration);
            }
        }

        public bool isEnabledchRmOlderThan
        {
            get
            {
                // Example: CreateOldStyle false, LiteSpeedEnabled true and DestinationCreationType
                // None gives true; any other destination type gives false whatever the other two
                // flags are.
                return (Instance.CreateOldStyle || Instance.LiteSpeedEnabled) && Instance.DestinationCreationType == DestinationCreationType.None;
            }
        }

        public bool isEnabledselectRMOlderThan
        {
            get
            {
                // The picker is enabled only when its checkbox is both enabled and checked.
                return isEnabledchRmOlderThan && Instance.RemoveOlderThan;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls and applies their resources. udAfter is limited to 1 to 9999,
        /// and dtOn rejects null input and displays dates as "dd MMMM yyyy".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupOptionsCtrl));
            DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.chCopyOnly = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.cbCompressionOptions = new LookComboBox(this.components);
            this.lbCompressionOptions = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.chBackupTailLog = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.chShrinkLog = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.gbUseExpiration = new Quest.MaintenancePlan.UI.Components.Alias.GroupBox();
            this.lblDays = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.udAfter = new UpDown(this.components);
            this.selectItemControl = new SelectItemControl();
            this.dtOn = new Quest.MaintenancePlan.UI.Components.Alias.DateEdit(this.components);
            this.checkVerify = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.chRmOlderThan = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.chExpire = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.selectRMOlderThan = new SelectThanTimeControl();
            ((System.ComponentModel.ISupportInitialize)(this.chCopyOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCompressionOptions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chBackupTailLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chShrinkLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbUseExpiration)).BeginInit();
            this.gbUseExpiration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udAfter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemRadioGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOn.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkVerify.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chRmOlderThan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chExpire.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chCopyOnly
            // 
            resources.ApplyResources(this.chCopyOnly, "chCopyOnly");
            this.chCopyOnly.Name = "chCopyOnly";
            this.chCopyOnly.Properties.Caption = resources.GetString("chCopyOnly.Properties.Caption");
            // 
            // cbCompressionOptions
            // 
            resources.ApplyResources(this.cbCompressionOptions, "cbCompressionOptions");
            this.cbCompressionOptions.Name = "cbCompressionOptions";
            this.cbCompressionOptions.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbCompressionOptions.Properties.Buttons"))))});
            this.cbCompressionOptions.Properties.NullText = resources.GetString("cbCompressionOptions.Properties.NullText");
            this.cbCompressionOptions.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.FrameResize;
            this.cbCompressionOptions.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.cbCompressionOptions.Properties.ShowFooter = false;
            this.cbCompressionOptions.Properties.ShowHeader = false;
            // 
            // lbCompressionOptions
            // 
            resources.ApplyResources(this.lbCompressionOptions, "lbCompressionOptions");
            this.lbCompressionOptions.Name = "lbCompressionOptions";
            // 
            // chBackupTailLog
            // 
            resources.ApplyResources(this.chBackupTailLog, "chBackupTailLog");
            this.chBackupTailLog.Name = "chBackupTailLog";
            this.chBackupTailLog.Properties.Caption = resources.GetString("chBackupTailLog.Properties.Caption");
            // 
            // chShrinkLog
            // 
            resources.ApplyResources(this.chShrinkLog, "chShrinkLog");
            this.chShrinkLog.Name = "chShrinkLog";
            this.chShrinkLog.Properties.Caption = resources.GetString("chShrinkLog.Properties.Caption");
            // 
            // gbUseExpiration
            // 
            resources.ApplyResources(this.gbUseExpiration, "gbUseExpiration");
            this.gbUseExpiration.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.gbUseExpiration.Appearance.Options.UseBackColor = true;
            this.gbUseExpiration.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gbUseExpiration.Controls.Add(this.lblDays);
            this.gbUseExpiration.Controls.Add(this.udAfter);
            this.gbUseExpiration.Controls.Add(this.selectItemControl);
            this.gbUseExpiration.Controls.Add(this.dtOn);
            this.gbUseExpiration.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.gbUseExpiration.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gbUseExpiration.Name = "gbUseExpiration";
            // 
            // lblDays
            // 
            resources.ApplyResources(this.lblDays, "lblDays");
            this.lblDays.Name = "lblDays";
            // 
            // udAfter
            // 
            resources.ApplyResources(this.udAfter, "udAfter");
            this.udAfter.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.udAfter.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udAfter.Name = "udAfter";
            this.udAfter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.udAfter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udAfter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udAfter.Properties.IsFloatValue = false;
            this.udAfter.Properties.Mask.EditMask = resources.GetString("udAfter.Properties.Mask.EditMask");
            this.udAfter.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.udAfter.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // selectItemControl
            // 
            repositoryItemRadioGroup.Appearance.BackColor = System.Drawing.SystemColors.Control;
            repositoryItemRadioGroup.Appearance.Options.UseBackColor = true;
            repositoryItemRadioGroup.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.selectItemControl.Items = repositoryItemRadioGroup.Items;
            resources.ApplyResources(this.selectItemControl, "selectItemControl");
            this.selectItemControl.Name = "selectItemControl";
            this.selectItemControl.TabStop = false;
            // 
            // dtOn
            // 
            resources.ApplyResources(this.dtOn, "dtOn");
            this.dtOn.Name = "dtOn";
            this.dtOn.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtOn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dtOn.Properties.Buttons"))))});
            this.dtOn.Properties.DisplayFormat.FormatString = "dd MMMM yyyy";
            this.dtOn.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtOn.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.dtOn.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // checkVerify
            // 
            resources.ApplyResources(this.checkVerify, "checkVerify");
            this.checkVerify.Name = "checkVerify";
            this.checkVerify.Properties.Caption = resources.GetString("checkVerify.Properties.Caption");
            // 
            // chRmOlderThan
            // 
            resources.ApplyResources(this.chRmOlderThan, "chRmOlderThan");
            this.chRmOlderThan.Name = "chRmOlderThan";
            this.chRmOlderThan.Properties.Caption = resources.GetString("chRmOlderThan.Properties.Caption");
            // 
            // chExpire
            // 
            resources.ApplyResources(this.chExpire, "chExpire");
            this.chExpire.Name = "chExpire";
            this.chExpire.Properties.Caption = resources.GetString("chExpire.Properties.Caption");
            // 
            // selectRMOlderThan
            // 
            resources.ApplyResources(this.selectRMOlderThan, "selectRMOlderThan");
            this.selectRMOlderThan.Name = "selectRMOlderThan";
            // 
            // BackupOptionsCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.selectRMOlderThan);
            this.Controls.Add(this.chCopyOnly);
            this.Controls.Add(this.cbCompressionOptions);
            this.Controls.Add(this.lbCompressionOptions);
            this.Controls.Add(this.chBackupTailLog);
            this.Controls.Add(this.chShrinkLog);
            this.Controls.Add(this.gbUseExpiration);
            this.Controls.Add(this.checkVerify);
            this.Controls.Add(this.chRmOlderThan);
            this.Controls.Add(this.chExpire);
            this.Name = "BackupOptionsCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.chCopyOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCompressionOptions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chBackupTailLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chShrinkLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbUseExpiration)).EndInit();
            this.gbUseExpiration.ResumeLayout(false);
            this.gbUseExpiration.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udAfter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemRadioGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOn.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkVerify.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chRmOlderThan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chExpire.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
