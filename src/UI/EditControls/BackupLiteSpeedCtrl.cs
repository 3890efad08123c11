/*
 * Edits the backup settings held by Instance (compression, encryption, logging, double-click
 * options, mirror and attach lists, reliability flags) as a Windows Forms control built from
 * DevExpress editors. The constructor creates the controls and collects five checkboxes into
 * safeReadArray. OnInitializeInstance then binds each control to named properties of Instance
 * through BindingUtils. Whenever Instance reports a property change or LiteSpeedEnabled changes,
 * CheckProperty hands those checkboxes to BindingUtils.SafeReadValue. Connection changes are
 * pushed to both file lists, and a click on the advanced-options label calls
 * Instance.AdvancedOptionsEditUI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Quest.MaintenancePlan.Components;
using Quest.MaintenancePlan.Interfaces;
using Quest.MaintenancePlan.PL;
using DevExpress.XtraEditors.Repository;
using Quest.MaintenancePlan.UI.Components.Primitive;
using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.UI.Components.Backup;
using Quest.MaintenancePlan.Interfaces.Utils;
using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.EditControls
{
    public class BackupLiteSpeedCtrl : Components.Alias.BackupLiteSpeedAbstractCtrl
    {
        #region Fields (9) 

        /// <summary>
        /// Checkboxes whose Enabled property CheckProperty passes to BindingUtils.SafeReadValue
        /// after each change; the array is filled only after InitializeComponent has created them.
        /// </summary>
        IBindableComponent[] safeReadArray;
        private System.ComponentModel.IContainer components;
        private RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlUp;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbAdvancedOpt;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbSpecify;
        private SelectItemControl selectItemControl;
        private LookComboBox cmbAdaptiveCompression;
        private LookComboBox cmbLogining;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lbLogining;
        private UpDown udCompression;
        private SelectEncryptionControl encryptionControl;
        private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlDblClick;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chStubloaderOnly;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chkDlbClick;
        private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlOpt;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chContinueOnError;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chShecksum;
        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chkOLR;
        private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlDown;
        private SelectFileList AttachList;
        private SelectFileList MirrorList;

        #endregion Fields 

        #region Constructors (1) 

        public BackupLiteSpeedCtrl()
        {
            // Must run before safeReadArray is built, because the array captures the checkbox
            // fields and would otherwise hold nulls.
            InitializeComponent();
            // safe read array
            safeReadArray = new IBindableComponent[] { 
                chkDlbClick, chStubloaderOnly, chkOLR, chShecksum, chContinueOnError 
            };
            // advanced Options
            lbAdvancedOpt.Click += lbAdvancedOptClick;
        }

        #endregion Constructors 

        #region Properties (1) 

        /// <summary>
        /// Shows or hides the panel with the two double-click checkboxes; the attribute only tells
        /// the designer the default and sets nothing by itself.
        /// </summary>
        [DefaultValue(true)]
        protected bool VisibleDCR
        {
            get { return pnlDblClick.Visible; }
            set { pnlDblClick.Visible = value; }
        }

        #endregion Properties 

        #region Methods (15) 

        // Protected Methods (9) 

        protected override void OnInitializeInstance()
        {
            // Instance is assigned by the time this runs, so the bindings below read it directly;
            // in most calls the first property name is a CanChange or flag property and the second
            // holds the value.
            base.OnInitializeInstance();
            //
            // Now we can bind the controls to the instance
            //
            // encryption section
            encryptionControl.Instance = Instance;
            // dblClick
            BindingUtils.BindCheckBox(chkDlbClick, Instance, "CanChangeDlbClick", "DblClick");
            // DLB stubloader
            BindingUtils.BindCheckBox(chStubloaderOnly, Instance, "CanChangeDblClickStubloader",  "DblClickStubloaderOnly");
            // olr
            BindingUtils.BindCheckBox(chkOLR, Instance, "CanChangeOLRSpeed", "OptimizeOLRSpeed");
            // compression
            BindingUtils.BindValue(udCompression, Instance, "CanChangeCompression", "CompressionLevel");
            // The designer sets a maximum of 11; this binding makes the upper limit follow
            // Instance's MaxCompressionValue instead.
            BindingUtils.Bind(udCompression, "Maximum", Instance, "MaxCompressionValue");
            // adaptive compression
            BindingUtils.BindCombo(cmbLogining, Instance, "Logging", Instance.LoggingTypeList);
            // The adaptive-compression combo gets its own Enabled source here, while the logging
            // combo takes Enabled from LiteSpeedEnabled in the group binding below.
            BindingUtils.Bind(cmbAdaptiveCompression, "Enabled", Instance, "CanChangeAdaptiveCompression");
            BindingUtils.BindCombo(cmbAdaptiveCompression, Instance, "AdaptiveCompression", Instance.AdaptiveCompressionValueList);
            // advanced options
            selectItemControl.Items = Instance.AdaptiveCompressionTypeList;
            BindingUtils.BindEditValue(selectItemControl, Instance, "LiteSpeedEnabled", "CompressionType");
            // One call ties Enabled of these five components to LiteSpeedEnabled, so turning it
            // off greys out encryption, the advanced-options link and logging together.
            BindingUtils.Bind(new IBindableComponent[] { 
                encryptionControl, lbAdvancedOpt, lbSpecify, cmbLogining, lbLogining}, 
                "Enabled", Instance, "LiteSpeedEnabled");
            // Mirror List (folder)
            BindingUtils.BindFileList(MirrorList, Instance, BrowserMode.FolderBrowser,  "CanChangeMirrorList", "MirrorPathList");
            // Attach List (file and folder)
            BindingUtils.BindFileList(AttachList, Instance, BrowserMode.FileAndFolderBrowser, "LiteSpeedEnabled", "AttachedList");
            // reliability
            BindingUtils.BindCheckBox(chShecksum, Instance, "IsReliability", "Checksum");
            // Checksum and continue-after-error share IsReliability as their gating property.
            BindingUtils.BindCheckBox(chContinueOnError, Instance, "IsReliability", "ContinueAfterError");
            // caption
            chkDlbClick.Text = Instance.GreaterThanEquals(ScriptConsts.Version610) ? ResourcesUI.DCRWithoutOverride : ResourcesUI.DCRWithOverride;

            // Assigned once rather than bound, so this code does not pass a later change of
            // UseTemplateEnabled on to MirrorList.
            MirrorList.UseTemplate = Instance.UseTemplateEnabled;
        }

        protected override void TaskConnectionNameChanged()
        {
            base.TaskConnectionNameChanged();
            // Both file lists get the same connection, after the base class has handled the name
            // change.
            MirrorList.Connection = Instance.TaskConnection;
            AttachList.Connection = Instance.TaskConnection;
        }
        protected override void LiteSpeedEnabledChanged()
        {
            base.LiteSpeedEnabledChanged();
            // besides myself, the contained controls will react on this
            CheckProperty();
        }

        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            // Runs after the base handler for every property name, not only the gating ones, so
            // the checkboxes' Enabled state is refreshed on any change.
            CheckProperty();
        }

        private void CheckProperty()
        {
            BindingUtils.SafeReadValue(safeReadArray, "Enabled");
        }

        private void lbAdvancedOptClick(Object sender, EventArgs e)
        {
            // The click handler is attached in the constructor, before any Instance is assigned,
            // so a click with a null Instance does nothing.
            if (Instance != null)
                Instance.AdvancedOptionsEditUI();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the two combo boxes and the up-down, which were constructed with it,
            // so disposing it releases them before the base control cleans up.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupLiteSpeedCtrl));
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.pnlUp = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.lbAdvancedOpt = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.lbSpecify = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.selectItemControl = new Quest.MaintenancePlan.UI.Components.SelectItemControl();
            this.cmbAdaptiveCompression = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
            this.cmbLogining = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
            this.lbLogining = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.udCompression = new Quest.MaintenancePlan.UI.Components.Primitive.UpDown(this.components);
            this.encryptionControl = new Quest.MaintenancePlan.UI.Components.Backup.SelectEncryptionControl();
            this.pnlDblClick = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.chStubloaderOnly = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.chkDlbClick = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.pnlOpt = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.chContinueOnError = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.chShecksum = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.chkOLR = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.pnlDown = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.AttachList = new Quest.MaintenancePlan.UI.Components.Backup.SelectFileList();
            this.MirrorList = new Quest.MaintenancePlan.UI.Components.Backup.SelectFileList();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUp)).BeginInit();
            this.pnlUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectItemControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAdaptiveCompression.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLogining.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCompression)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCompression.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDblClick)).BeginInit();
            this.pnlDblClick.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chStubloaderOnly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDlbClick.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOpt)).BeginInit();
            this.pnlOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chContinueOnError.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chShecksum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOLR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDown)).BeginInit();
            this.pnlDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // repositoryItemRadioGroup1
            // 
            this.repositoryItemRadioGroup1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("repositoryItemRadioGroup1.Appearance.BackColor")));
            this.repositoryItemRadioGroup1.Appearance.Options.UseBackColor = true;
            this.repositoryItemRadioGroup1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            // 
            // pnlUp
            // 
            this.pnlUp.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlUp.Appearance.BackColor")));
            this.pnlUp.Appearance.Options.UseBackColor = true;
            this.pnlUp.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlUp.Controls.Add(this.lbAdvancedOpt);
            this.pnlUp.Controls.Add(this.lbSpecify);
            this.pnlUp.Controls.Add(this.selectItemControl);
            this.pnlUp.Controls.Add(this.cmbAdaptiveCompression);
            this.pnlUp.Controls.Add(this.cmbLogining);
            this.pnlUp.Controls.Add(this.lbLogining);
            this.pnlUp.Controls.Add(this.udCompression);
            resources.ApplyResources(this.pnlUp, "pnlUp");
            this.pnlUp.Name = "pnlUp";
            // 
            // lbAdvancedOpt
            // 
            this.lbAdvancedOpt.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbAdvancedOpt.Appearance.Font")));
            this.lbAdvancedOpt.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lbAdvancedOpt.Appearance.ForeColor")));
            this.lbAdvancedOpt.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lbAdvancedOpt, "lbAdvancedOpt");
            this.lbAdvancedOpt.Name = "lbAdvancedOpt";
            // 
            // lbSpecify
            // 
            this.lbSpecify.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbSpecify.Appearance.Font")));
            resources.ApplyResources(this.lbSpecify, "lbSpecify");
            this.lbSpecify.Name = "lbSpecify";
            // 
            // selectItemControl
            // 
            this.selectItemControl.Items = this.repositoryItemRadioGroup1.Items;
            resources.ApplyResources(this.selectItemControl, "selectItemControl");
            this.selectItemControl.Name = "selectItemControl";
            this.selectItemControl.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("selectItemControl.Properties.Appearance.BackColor")));
            this.selectItemControl.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("selectItemControl.Properties.Appearance.Font")));
            this.selectItemControl.Properties.Appearance.Options.UseBackColor = true;
            this.selectItemControl.Properties.Appearance.Options.UseFont = true;
            this.selectItemControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.selectItemControl.TabStop = false;
            // 
            // cmbAdaptiveCompression
            // 
            resources.ApplyResources(this.cmbAdaptiveCompression, "cmbAdaptiveCompression");
            this.cmbAdaptiveCompression.Name = "cmbAdaptiveCompression";
            this.cmbAdaptiveCompression.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbAdaptiveCompression.Properties.Appearance.Font")));
            this.cmbAdaptiveCompression.Properties.Appearance.Options.UseFont = true;
            this.cmbAdaptiveCompression.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbAdaptiveCompression.Properties.Buttons"))))});
            this.cmbAdaptiveCompression.Properties.NullText = resources.GetString("cmbAdaptiveCompression.Properties.NullText");
            this.cmbAdaptiveCompression.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveWordWrap;
            this.cmbAdaptiveCompression.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            this.cmbAdaptiveCompression.Properties.ShowFooter = false;
            this.cmbAdaptiveCompression.Properties.ShowHeader = false;
            // 
            // cmbLogining
            // 
            resources.ApplyResources(this.cmbLogining, "cmbLogining");
            this.cmbLogining.Name = "cmbLogining";
            this.cmbLogining.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbLogining.Properties.Appearance.Font")));
            this.cmbLogining.Properties.Appearance.Options.UseFont = true;
            this.cmbLogining.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbLogining.Properties.Buttons"))))});
            this.cmbLogining.Properties.NullText = resources.GetString("cmbLogining.Properties.NullText");
            this.cmbLogining.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveWordWrap;
            this.cmbLogining.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            this.cmbLogining.Properties.ShowFooter = false;
            this.cmbLogining.Properties.ShowHeader = false;
            // 
            // lbLogining
            // 
            this.lbLogining.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lbLogining.Appearance.Font")));
            resources.ApplyResources(this.lbLogining, "lbLogining");
            this.lbLogining.Name = "lbLogining";
            // 
            // udCompression
            // 
            resources.ApplyResources(this.udCompression, "udCompression");
            this.udCompression.Maximum = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this.udCompression.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.udCompression.Name = "udCompression";
            this.udCompression.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("udCompression.Properties.Appearance.Font")));
            this.udCompression.Properties.Appearance.Options.UseFont = true;
            this.udCompression.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.udCompression.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udCompression.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udCompression.Properties.IsFloatValue = false;
            this.udCompression.Properties.Mask.EditMask = resources.GetString("udCompression.Properties.Mask.EditMask");
            this.udCompression.Properties.MaxValue = new decimal(new int[] {
            11,
            0,
            0,
            0});
            // 
            // encryptionControl
            // 
            resources.ApplyResources(this.encryptionControl, "encryptionControl");
            this.encryptionControl.Name = "encryptionControl";
    // 
    // pnlDblClick
    // 
            this.pnlDblClick.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlDblClick.Appearance.BackColor")));
            this.pnlDblClick.Appearance.Options.UseBackColor = true;
            this.pnlDblClick.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDblClick.Controls.Add(this.chStubloaderOnly);
            this.pnlDblClick.Controls.Add(this.chkDlbClick);
            resources.ApplyResources(this.pnlDblClick, "pnlDblClick");
            this.pnlDblClick.Name = "pnlDblClick";
            // 
            // chStubloaderOnly
            // 
            resources.ApplyResources(this.chStubloaderOnly, "chStubloaderOnly");
            this.chStubloaderOnly.Name = "chStubloaderOnly";
            this.chStubloaderOnly.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chStubloaderOnly.Properties.Appearance.Font")));
            this.chStubloaderOnly.Properties.Appearance.Options.UseFont = true;
            this.chStubloaderOnly.Properties.Caption = resources.GetString("chStubloaderOnly.Properties.Caption");
            // 
            // chkDlbClick
            // 
            resources.ApplyResources(this.chkDlbClick, "chkDlbClick");
            this.chkDlbClick.Name = "chkDlbClick";
            this.chkDlbClick.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkDlbClick.Properties.Appearance.Font")));
            this.chkDlbClick.Properties.Appearance.Options.UseFont = true;
            this.chkDlbClick.Properties.Caption = resources.GetString("chkDlbClick.Properties.Caption");
            // 
            // pnlOpt
            // 
            this.pnlOpt.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlOpt.Appearance.BackColor")));
            this.pnlOpt.Appearance.Options.UseBackColor = true;
            this.pnlOpt.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlOpt.Controls.Add(this.chContinueOnError);
            this.pnlOpt.Controls.Add(this.chShecksum);
            this.pnlOpt.Controls.Add(this.chkOLR);
            resources.ApplyResources(this.pnlOpt, "pnlOpt");
            this.pnlOpt.Name = "pnlOpt";
            // 
            // chContinueOnError
            // 
            resources.ApplyResources(this.chContinueOnError, "chContinueOnError");
            this.chContinueOnError.Name = "chContinueOnError";
            this.chContinueOnError.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chContinueOnError.Properties.Appearance.Font")));
            this.chContinueOnError.Properties.Appearance.Options.UseFont = true;
            this.chContinueOnError.Properties.Caption = resources.GetString("chContinueOnError.Properties.Caption");
            // 
            // chShecksum
            // 
            resources.ApplyResources(this.chShecksum, "chShecksum");
            this.chShecksum.Name = "chShecksum";
            this.chShecksum.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chShecksum.Properties.Appearance.Font")));
            this.chShecksum.Properties.Appearance.Options.UseFont = true;
            this.chShecksum.Properties.Caption = resources.GetString("chShecksum.Properties.Caption");
            // 
            // chkOLR
            // 
            resources.ApplyResources(this.chkOLR, "chkOLR");
            this.chkOLR.Name = "chkOLR";
            this.chkOLR.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkOLR.Properties.Appearance.Font")));
            this.chkOLR.Properties.Appearance.Options.UseFont = true;
            this.chkOLR.Properties.Caption = resources.GetString("chkOLR.Properties.Caption");
            // 
            // pnlDown
            // 
            this.pnlDown.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("pnlDown.Appearance.BackColor")));
            this.pnlDown.Appearance.Options.UseBackColor = true;
            this.pnlDown.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDown.Controls.Add(this.AttachList);
            this.pnlDown.Controls.Add(this.MirrorList);
            resources.ApplyResources(this.pnlDown, "pnlDown");
            this.pnlDown.Name = "pnlDown";
            // 
            // AttachList
            // 
            resources.ApplyResources(this.AttachList, "AttachList");
            this.AttachList.Caption = "Select files/folders to &attach to the backup set";
            this.AttachList.FileList = ((System.Collections.ArrayList)(resources.GetObject("AttachList.FileList")));
            this.AttachList.Mode = Quest.MaintenancePlan.Components.BrowserMode.FileAndFolderBrowser;
            this.AttachList.Name = "AttachList";
            // 
            // MirrorList
            // 
            resources.ApplyResources(this.MirrorList, "MirrorList");
            this.MirrorList.Caption = "Select directories to &mirror the backup to (Overwrite must be selected)";
            this.MirrorList.FileList = ((System.Collections.ArrayList)(resources.GetObject("MirrorList.FileList")));
            this.MirrorList.Mode = Quest.MaintenancePlan.Components.BrowserMode.FolderBrowser;
            this.MirrorList.Name = "MirrorList";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.pnlOpt);
            this.Controls.Add(this.pnlDblClick);
            this.Controls.Add(this.encryptionControl);
            this.Controls.Add(this.pnlUp);
            this.Name = "BackupLiteSpeedCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlUp)).EndInit();
            this.pnlUp.ResumeLayout(false);
            this.pnlUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectItemControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAdaptiveCompression.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLogining.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCompression.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udCompression)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDblClick)).EndInit();
            this.pnlDblClick.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chStubloaderOnly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDlbClick.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlOpt)).EndInit();
            this.pnlOpt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chContinueOnError.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chShecksum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkOLR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDown)).EndInit();
            this.pnlDown.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion Methods 
    }
}
