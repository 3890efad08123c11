/*
 * A WinForms control that edits the TSM backup destination settings of the current instance by
 * binding its editors to the instance's TSM storage object. When the instance is initialized, it
 * locks the storage, binds every editor, picks a default management class and loads the stored
 * backup path list. The control keeps two path lists, one for TSM and one for TSM archive.
 * TsmPathCollection picks the list that matches the instance's destination type, and UpdateTsmPath
 * pushes that list into the storage. The select-object button replaces the current list with the
 * paths chosen in a dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.PL;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.Utils;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.Components;

namespace Quest.MaintenancePlan.UI.Components.Backup
{
    /// <summary>
    /// Represents the user interface component used to manage a select TSM destination.
    /// </summary>
    public class SelectTsmDestinationCtrl : AbstractTsmDestinationCtrl
    {
        #region Fields (2)

        private IContainer components;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectTsmDestinationCtrl"/> class.
        /// </summary>
        public SelectTsmDestinationCtrl()
        {
            // The combo and button start disabled. OnInitializeInstance enables the combo only
            // when a TSMCoreClass storage is found, and binding later drives the button's Enabled
            // from CanSelectObject.
            this.InitializeComponent();
            this.cmbManagementClass.Enabled = false;
            this.btnSelectTSMObject.Enabled = false;
        }

        #endregion Constructors

        #region Properties (2)

        /// <summary>
        /// Gets or sets the TSM button caption.
        /// </summary>
        [DefaultValue("")]
        public string TsmButtonCaption
        {
            get { return this.btnSelectTSMObject.Text; }
            set { this.btnSelectTSMObject.Text = value; }
        }

        /// <summary>
        /// Routes to the list for the current destination type. For example, type TSMArchieve reads
        /// and writes backupToTsmArchive. For any other type the getter returns null and the setter
        /// does nothing.
        /// </summary>
        private ArrayList TsmPathCollection
        {
            get
            {
                ArrayList result = null;
                switch (this.Instance.BackupPhisycalDestinationType)
                {
                    case EnumBackupDeviceType.TSM:
                        result = this.backupToTsm;
                        break;
                    case EnumBackupDeviceType.TSMArchieve:
                        result = this.backupToTsmArchive;
                        break;
                }
                return result;
            }
            set
            {
                switch (this.Instance.BackupPhisycalDestinationType)
                {
                    case EnumBackupDeviceType.TSMArchieve:
                        this.backupToTsmArchive = value;
                        break;
                    case EnumBackupDeviceType.TSM:
                        this.backupToTsm = value;
                        break;
                }
            }
        }

        #endregion Properties

        #region Methods (8)

        /// <summary>
        /// A null list (any non-TSM type) leaves the storage untouched. Otherwise the list object
        /// itself is assigned to BackupPath, and the Text binding of the path box is read again so
        /// the display follows.
        /// </summary>
        private void UpdateTsmPath()
        {
            ArrayList list = this.TsmPathCollection;
            if (!ReferenceEquals(list, null))
            {
                this.Instance.TSMStorage.BackupPath = list;
                BindingUtils.SafeReadValue(this.textTSMPath, "Text");
            }
        }

        #region Event Handling (4)

        void cmbManagementClassFillDataSource(object sender, EventArgs e)
        {
            // The data source is supplied only when the combo raises FillDataSource.
            this.cmbManagementClass.DataSource = this.Instance.TSMManagementClassList;
        }

        private void btnSelectTSMObjectClick(object sender, System.EventArgs e)
        {
            try
            {
                TSMSelectObject objSelect = this.Instance.SelectTSMPath;
                // The selected paths are stored and pushed only when EditGUI returns true. Any
                // exception from the dialog or the update is shown as an error message instead of
                // propagating.
                if (objSelect.EditGUI())
                {
                    this.TsmPathCollection = objSelect.ObjectPaths;
                    this.UpdateTsmPath();
                }
            }
            catch (Exception exc)
            {
                // FindForm returns null when the control is not hosted on a form, so the caption
                // falls back to empty.
                Form findForm = this.FindForm();
                MsgBox.ShowError(this, exc.Message,
                    (!ReferenceEquals(findForm, null)) ? findForm.Text : string.Empty);
            }
        }

        #endregion Event Handling

        #region Core Layers Members (3)

        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();
            // The storage may be another type. In that case nothing is bound and the combo stays
            // disabled.
            TSMCoreClass instance = this.Instance.TSMStorage as TSMCoreClass;
            bool hasTsmCore = !ReferenceEquals(instance, null);
            if (hasTsmCore)
            {
                // Lock/Unlock brackets all the bindings. The finally block ensures Unlock runs
                // even if a binding throws.
                instance.Lock();
                try
                {
                    BindingUtils.BindTextBox(this.txtClientNode, instance, "CanModifyPassword", "ClientNode");
                    BindingUtils.BindTextBox(this.txtClientOwnerPassword, instance, "CanModifyPassword", "ClientOwnerPassword");

                    this.selectCfgFile.Mode = BrowserMode.FileBrowser;
                    this.selectCfgFile.Connection = this.Instance.TaskConnection;
                    BindingUtils.Bind(this.selectCfgFile, "Value", instance, "ConfigurationFile");
                    BindingUtils.BindCombo(this.cmbManagementClass, instance, "ManagementClass", this.Instance.TSMManagementClassList);
                    BindingUtils.Bind(this.chkUsePasswordAccess, "Checked", instance, "UsePasswordAccessGenerate");
                    BindingUtils.Bind(this.textTSMPath, "Text", instance, "TSMPathList");
                    BindingUtils.Bind(this.btnSelectTSMObject, "Enabled", instance, "CanSelectObject");
                    BindingUtils.Bind(this.chDeviceTimeout, "Checked", instance, "DeviceTimeoutEnabled");
                    BindingUtils.BindValue(this.udDeviceTimeout, instance, "DeviceTimeoutEnabled", "DeviceTimeoutMinutes");

                    // When no management class has been saved yet, the combo's current selection
                    // becomes the default. This is skipped if the combo has nothing selected.
                    if (string.IsNullOrEmpty(instance.ManagementClass) && !ReferenceEquals(this.cmbManagementClass.SelectedValue, null))
                    {
                        instance.ManagementClass = this.cmbManagementClass.SelectedValue.ToString();
                    }
                    
                    // The stored path is copied into the slot for the current type first, so the
                    // following push writes the same list back rather than an empty one.
                    this.TsmPathCollection = instance.BackupPath;
                    this.UpdateTsmPath();
                }
                finally
                {
                    instance.Unlock();
                }
            }
            // Runs whether or not binding happened, so the combo's state always matches the
            // storage type.
            this.cmbManagementClass.Enabled = hasTsmCore;
        }

        protected override void TaskConnectionNameChanged()
        {
            base.TaskConnectionNameChanged();
            // The config-file browser must follow the new connection. The path list is pushed
            // again as well.
            this.selectCfgFile.Connection = this.Instance.TaskConnection;
            this.UpdateTsmPath();
        }

        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            // Switching the destination type swaps which list is pushed. Going from TSM to
            // TSMArchieve makes backupToTsmArchive the storage's BackupPath.
            if (property.Equals("BackupPhisycalDestinationType"))
            {
                this.UpdateTsmPath();
            }
        }

        #endregion Core Layers Members

        #region Disposable Members (1)

        protected override void Dispose(bool disposing)
        {
            if (disposing && !ReferenceEquals(this.components, null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Disposable Members

        #region Private members

        /// <summary>
        /// Both lists start empty, so a type with no selection yet pushes an empty list rather than
        /// null.
        /// </summary>
        private System.Collections.ArrayList backupToTsm = new System.Collections.ArrayList();
        private System.Collections.ArrayList backupToTsmArchive = new System.Collections.ArrayList(); 
        #endregion Private members

        #endregion Methods

        /// <summary>
        /// Builds and lays out the child editors. Only the path box is read-only, the password box
        /// masks input with '*', and the timeout up-down is limited to whole numbers from 0 to
        /// 1000000.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectTsmDestinationCtrl));
            this.udDeviceTimeout = new Quest.MaintenancePlan.UI.Components.Primitive.UpDown();
            this.chDeviceTimeout = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.selectCfgFile = new SelectFolderOrFile();
            this.btnSelectTSMObject = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.cmbManagementClass = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox();
            this.txtClientNode = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.textTSMPath = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.txtClientOwnerPassword = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.chkUsePasswordAccess = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.label3 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.label2 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.label1 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.lblClientNode = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            ((System.ComponentModel.ISupportInitialize)(this.udDeviceTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDeviceTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chDeviceTimeout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbManagementClass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientNode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTSMPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientOwnerPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsePasswordAccess.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // udDeviceTimeout
            // 
            resources.ApplyResources(this.udDeviceTimeout, "udDeviceTimeout");
            this.udDeviceTimeout.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.udDeviceTimeout.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.udDeviceTimeout.Name = "udDeviceTimeout";
            this.udDeviceTimeout.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("udDeviceTimeout.Properties.Appearance.Font")));
            this.udDeviceTimeout.Properties.Appearance.Options.UseFont = true;
            this.udDeviceTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.udDeviceTimeout.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udDeviceTimeout.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.udDeviceTimeout.Properties.IsFloatValue = false;
            this.udDeviceTimeout.Properties.Mask.EditMask = resources.GetString("udDeviceTimeout.Properties.Mask.EditMask");
            this.udDeviceTimeout.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // chDeviceTimeout
            // 
            resources.ApplyResources(this.chDeviceTimeout, "chDeviceTimeout");
            this.chDeviceTimeout.Name = "chDeviceTimeout";
            this.chDeviceTimeout.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chDeviceTimeout.Properties.Appearance.Font")));
            this.chDeviceTimeout.Properties.Appearance.Options.UseFont = true;
            this.chDeviceTimeout.Properties.Caption = resources.GetString("chDeviceTimeout.Properties.Caption");
            // 
            // selectCfgFile
            // 
            resources.ApplyResources(this.selectCfgFile, "selectCfgFile");
            this.selectCfgFile.Name = "selectCfgFile";
            // 
            // btnSelectTSMObject
            // 
            this.btnSelectTSMObject.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnSelectTSMObject.Appearance.Font")));
            this.btnSelectTSMObject.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.btnSelectTSMObject, "btnSelectTSMObject");
            this.btnSelectTSMObject.Name = "btnSelectTSMObject";
            this.btnSelectTSMObject.UseVisualStyleBackColor = true;
            this.btnSelectTSMObject.Click += new System.EventHandler(this.btnSelectTSMObjectClick);
            // 
            // cmbManagementClass
            // 
            resources.ApplyResources(this.cmbManagementClass, "cmbManagementClass");
            this.cmbManagementClass.Name = "cmbManagementClass";
            this.cmbManagementClass.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("cmbManagementClass.Properties.Appearance.Font")));
            this.cmbManagementClass.Properties.Appearance.Options.UseFont = true;
            this.cmbManagementClass.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbManagementClass.Properties.Buttons"))))});
            this.cmbManagementClass.Properties.NullText = resources.GetString("cmbManagementClass.Properties.NullText");
            this.cmbManagementClass.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.AutoSize;
            this.cmbManagementClass.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.cmbManagementClass.Properties.ShowFooter = false;
            this.cmbManagementClass.Properties.ShowHeader = false;
            this.cmbManagementClass.FillDataSource += new System.EventHandler(this.cmbManagementClassFillDataSource);
            // 
            // txtClientNode
            // 
            resources.ApplyResources(this.txtClientNode, "txtClientNode");
            this.txtClientNode.MaxLength = 0;
            this.txtClientNode.Name = "txtClientNode";
            this.txtClientNode.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtClientNode.Properties.Appearance.Font")));
            this.txtClientNode.Properties.Appearance.Options.UseFont = true;
            this.txtClientNode.ReadOnly = false;
            // 
            // textTSMPath
            // 
            resources.ApplyResources(this.textTSMPath, "textTSMPath");
            this.textTSMPath.MaxLength = 0;
            this.textTSMPath.Name = "textTSMPath";
            this.textTSMPath.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("textTSMPath.Properties.Appearance.Font")));
            this.textTSMPath.Properties.Appearance.Options.UseFont = true;
            this.textTSMPath.Properties.ReadOnly = true;
            this.textTSMPath.ReadOnly = true;
            // 
            // txtClientOwnerPassword
            // 
            resources.ApplyResources(this.txtClientOwnerPassword, "txtClientOwnerPassword");
            this.txtClientOwnerPassword.MaxLength = 0;
            this.txtClientOwnerPassword.Name = "txtClientOwnerPassword";
            this.txtClientOwnerPassword.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("txtClientOwnerPassword.Properties.Appearance.Font")));
            this.txtClientOwnerPassword.Properties.Appearance.Options.UseFont = true;
            this.txtClientOwnerPassword.Properties.PasswordChar = '*';
            this.txtClientOwnerPassword.ReadOnly = false;
            // 
            // chkUsePasswordAccess
            // 
            resources.ApplyResources(this.chkUsePasswordAccess, "chkUsePasswordAccess");
            this.chkUsePasswordAccess.Name = "chkUsePasswordAccess";
            this.chkUsePasswordAccess.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("chkUsePasswordAccess.Properties.Appearance.Font")));
            this.chkUsePasswordAccess.Properties.Appearance.Options.UseFont = true;
            this.chkUsePasswordAccess.Properties.Caption = resources.GetString("chkUsePasswordAccess.Properties.Caption");
            // 
            // label3
            // 
            this.label3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label3.Appearance.Font")));
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label2.Appearance.Font")));
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("label1.Appearance.Font")));
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblClientNode
            // 
            this.lblClientNode.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblClientNode.Appearance.Font")));
            resources.ApplyResources(this.lblClientNode, "lblClientNode");
            this.lblClientNode.Name = "lblClientNode";
            // 
            // SelectTsmDestinationCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.udDeviceTimeout);
            this.Controls.Add(this.chDeviceTimeout);
            this.Controls.Add(this.selectCfgFile);
            this.Controls.Add(this.btnSelectTSMObject);
            this.Controls.Add(this.cmbManagementClass);
            this.Controls.Add(this.txtClientNode);
            this.Controls.Add(this.textTSMPath);
            this.Controls.Add(this.txtClientOwnerPassword);
            this.Controls.Add(this.chkUsePasswordAccess);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblClientNode);
            this.Name = "SelectTsmDestinationCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.udDeviceTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDeviceTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chDeviceTimeout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbManagementClass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientNode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textTSMPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtClientOwnerPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsePasswordAccess.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private UI.Components.Primitive.UpDown udDeviceTimeout;
        private UI.Components.Alias.CheckBox chDeviceTimeout;
        private SelectFolderOrFile selectCfgFile;
        private UI.Components.Alias.Button btnSelectTSMObject;
        private UI.Components.Alias.LookComboBox cmbManagementClass;
        private UI.Components.Alias.TextBox txtClientNode;
        private UI.Components.Alias.TextBox textTSMPath;
        private UI.Components.Alias.TextBox txtClientOwnerPassword;
        private UI.Components.Alias.CheckBox chkUsePasswordAccess;
        private UI.Components.Alias.Label label3;
        private UI.Components.Alias.Label label2;
        private UI.Components.Alias.Label label1;
        private UI.Components.Alias.Label lblClientNode;
    }
}
