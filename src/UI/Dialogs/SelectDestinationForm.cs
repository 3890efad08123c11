/*
 * Lets the user pick a backup destination, either a physical location or one of the task's
 * existing backup devices, and hands it back through Destination. selectMode records which kind is
 * chosen, and destination holds the chosen device object. Assigning Task fills the device list and
 * binds the disk or tape control to the location. The constructor binds the radio buttons to
 * IsPhisycal and IsVirtual, and OK to EnabledOK. Task must be set before physical mode is entered
 * or Destination is read in that mode, because both dereference task.
 */
using System;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.Components;

namespace Quest.MaintenancePlan.UI.Dialogs
{
    public class SelectDestinationForm : CoreDialogEditUI
    {
        /// <summary>
        /// Tells which radio button drives the result: a typed or picked location, or an item from
        /// the device list.
        /// </summary>
        private enum SelectMode
        {
            Phisycal,
            Virtual
        }

        /// <summary>
        /// Starts as Phisycal, the enum's first value, which matches rbFileName being checked by
        /// default in InitializeComponent.
        /// </summary>
        private SelectMode selectMode;
        /// <summary>
        /// Holds the disk path or tape name; an empty value keeps OK disabled while physical mode
        /// is selected.
        /// </summary>
        private string phisycalLocation = string.Empty;
        /// <summary>
        /// Stays null until Task is assigned; physical mode dereferences it.
        /// </summary>
        private BackupTask task = null;

        private System.ComponentModel.IContainer components = null;
        private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbBackupDevice;
        private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbFileName;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblDescription;
        private System.Windows.Forms.PictureBox pictureBox;
        private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine TopLine;
        private Quest.MaintenancePlan.UI.Components.Alias.Button btnNewDevice;
        private Quest.MaintenancePlan.UI.Components.Alias.ComboBox cmbTapes;
        private System.Windows.Forms.ListBox backupDevices;
        private Quest.MaintenancePlan.UI.Components.SelectFolderOrFile selectFile;

        public bool IsPhisycal
        {
            get { return selectMode == SelectMode.Phisycal; }
            set
            {
                if (value)
                {
                    selectMode = SelectMode.Phisycal;
                    // Builds a new device from the current location, passing the location as both
                    // of the first two arguments and copying the device type from the task, so
                    // each call yields a fresh object.
                    destination = new ReadWriteBackupDevice(this.phisycalLocation, this.phisycalLocation, Interfaces.Enumerations.LiteSpeedBackupDeviceType.SQLiteSpeed)
                    {
                        DeviceType = task.BackupPhisycalDestinationType
                    };
                }
                else
                {
                    selectMode = SelectMode.Virtual;
                    // Takes the list's current selection; with nothing selected this is null and
                    // EnabledOK turns false.
                    destination = (ReadWriteBackupDevice)backupDevices.SelectedItem;
                }
                // Reads the bound Enabled values again so OK and the mode's controls follow it.
                BindingUtils.SafeReadValue(new IBindableComponent[] { OkButton, cmbTapes, backupDevices, btnNewDevice }, "Enabled");
            }    
        }

        /// <summary>
        /// The exact inverse of IsPhisycal, so both radio buttons drive the single selectMode
        /// field.
        /// </summary>
        public bool IsVirtual
        {
            get
            {
                return !IsPhisycal;
            }
            set
            {
                IsPhisycal = !value;
            }
        }
        /// <summary>
        /// Re-reads OK's enabled state after each change, since EnabledOK depends on the location
        /// being non-empty.
        /// </summary>
        public string PhisycalLocation
        {
            get { return this.phisycalLocation; }
            set
            {
                this.phisycalLocation = value;
                BindingUtils.SafeReadValue(OkButton, "Enabled");
            }
        }

        /// <summary>
        /// In physical mode the location must be non-empty; in virtual mode a device must be
        /// selected. For example, physical mode with an empty path gives false.
        /// </summary>
        public bool EnabledOK
        {
            get
            {
                if (selectMode == SelectMode.Phisycal)
                {
                    return !string.IsNullOrEmpty(this.phisycalLocation);
                }
                else
                {
                    return destination != null;
                }
            }
        }
        public SelectDestinationForm()
            : base()
        {
            InitializeComponent();

            btnNewDevice.Click += new EventHandler(DoClick);
            // Each mode's controls follow its radio button: tapes with the physical choice, and
            // the device list plus New Device with the virtual choice.
            BindingUtils.Bind(rbFileName, "Checked", this, "IsPhisycal");
            BindingUtils.Bind(cmbTapes, "Enabled", this, "IsPhisycal");
            BindingUtils.Bind(rbBackupDevice, "Checked", this, "IsVirtual");
            BindingUtils.Bind(backupDevices, "Enabled", this, "IsVirtual");
            BindingUtils.Bind(btnNewDevice, "Enabled", this, "IsVirtual");
        }

        /// <summary>
        /// The last chosen device. In physical mode the Destination getter rebuilds it, so any
        /// value stored here is replaced.
        /// </summary>
        ReadWriteBackupDevice destination;

        public ReadWriteBackupDevice Destination
        {
            get
            {
                // A physical destination is built here from the current location, so a caller
                // reads the path last typed or picked, whether or not the radio buttons were toggled.
                if (IsPhisycal)
                {
                    this.IsPhisycal = true;
                }
                return destination;
            }
            set
            {
                // Stored as given, but a later get in physical mode overwrites it with a device
                // built from the location.
                destination = value;
            }
        }

        /// <summary>
        /// Updates destination even in physical mode; that is harmless because the physical getter
        /// rebuilds it.
        /// </summary>
        private void DoSelectedIndexChanged(object sender, EventArgs e)
        {
            destination = (ReadWriteBackupDevice)backupDevices.SelectedItem;
            BindingUtils.SafeReadValue(OkButton, "Enabled");
        }

        public BackupTask Task
        {
            get
            {
                return task;
            }
            set
            {
                // Assigning the same task again does nothing; a null task is stored but no
                // controls are bound.
                if (!ReferenceEquals(task, value))
                {
                    task = value;
                    if (task != null)
                    {
                        backupDevices.DisplayMember = "Name";
                        backupDevices.DataSource = task.BackupDeviceList;
                        backupDevices.SelectedIndexChanged += new EventHandler(DoSelectedIndexChanged);
                        // A disk type wires the file browser to the location, a tape type wires
                        // the tape list to it, and any other type binds neither.
                        if (task.BackupPhisycalDestinationType == Interfaces.Enumerations.EnumBackupDeviceType.Disk)
                        {
                            selectFile.Connection = task.TaskConnection;
                            selectFile.Mode = BrowserMode.FileBrowser;
                            BindingUtils.Bind(selectFile, "Value", this, "phisycalLocation");
                            BindingUtils.Bind(selectFile, "ShowIntelliSense", task, "UseTemplateEnabled");
                            rbFileName.Text = Properties.Resources.backupFile;
                        }                          
                        else if (task.BackupPhisycalDestinationType == Interfaces.Enumerations.EnumBackupDeviceType.Tape)
                        {
                            cmbTapes.DisplayMember = "Name";
                            cmbTapes.ValueMember = "Name";
                            cmbTapes.DataSource = task.BackupTapeList;
                            BindingUtils.Bind(cmbTapes, "SelectedValue", this, "phisycalLocation");
                            rbFileName.Text = Properties.Resources.backupTape;
                        }
                        // The task decides which physical control is visible; OK is bound last,
                        // once the location source exists.
                        BindingUtils.Bind(cmbTapes, "Visible", task, "TapeControlVisible");
                        BindingUtils.Bind(selectFile, "Visible", task, "DiskControlVisible");
                        BindingUtils.Bind(OkButton, "Enabled", this, "EnabledOK");
                    }
                }
            }
        }

        /// <summary>
        /// Opens the new-device dialog on the same task. After OK, the list is reassigned to the
        /// task's current device list and the selection is re-read into destination.
        /// </summary>
        private void DoClick(object sender, EventArgs e)
        {
            SelectNewDeviceForm frm = new SelectNewDeviceForm
            {
                Task = Task
            };
            if (frm.ShowDialog() == DialogResult.OK)
            {
                backupDevices.DataSource = task.BackupDeviceList;
                DoSelectedIndexChanged(backupDevices, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls from resources, with rbFileName checked so the form opens in
        /// physical mode.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDestinationForm));
            this.rbBackupDevice = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.rbFileName = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.lblDescription = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.TopLine = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.btnNewDevice = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.cmbTapes = new Quest.MaintenancePlan.UI.Components.Alias.ComboBox();
            this.backupDevices = new System.Windows.Forms.ListBox();
            this.selectFile = new Quest.MaintenancePlan.UI.Components.SelectFolderOrFile();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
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
            // rbBackupDevice
            // 
            resources.ApplyResources(this.rbBackupDevice, "rbBackupDevice");
            this.rbBackupDevice.Name = "rbBackupDevice";
            this.rbBackupDevice.UseVisualStyleBackColor = true;
            // 
            // rbFileName
            // 
            resources.ApplyResources(this.rbFileName, "rbFileName");
            this.rbFileName.Checked = true;
            this.rbFileName.Name = "rbFileName";
            this.rbFileName.TabStop = true;
            this.rbFileName.UseVisualStyleBackColor = true;
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.AutoEllipsis = true;
            this.lblDescription.Name = "lblDescription";
            // 
            // pictureBox
            // 
            this.pictureBox.Image = Properties.Resources.backup_image_32;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            // 
            // TopLine
            // 
            resources.ApplyResources(this.TopLine, "TopLine");
            this.TopLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TopLine.Name = "TopLine";
            // 
            // btnNewDevice
            // 
            resources.ApplyResources(this.btnNewDevice, "btnNewDevice");
            this.btnNewDevice.Name = "btnNewDevice";
            this.btnNewDevice.UseVisualStyleBackColor = true;
            // 
            // cmbTapes
            // 
            resources.ApplyResources(this.cmbTapes, "cmbTapes");
            this.cmbTapes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTapes.FormattingEnabled = true;
            this.cmbTapes.Name = "cmbTapes";
            // 
            // backupDevices
            // 
            resources.ApplyResources(this.backupDevices, "backupDevices");
            this.backupDevices.FormattingEnabled = true;
            this.backupDevices.Name = "backupDevices";
            // 
            // selectFile
            // 
            resources.ApplyResources(this.selectFile, "selectFile");
            this.selectFile.Name = "selectFile";
            // 
            // SelectDestinationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.selectFile);
            this.Controls.Add(this.backupDevices);
            this.Controls.Add(this.cmbTapes);
            this.Controls.Add(this.btnNewDevice);
            this.Controls.Add(this.TopLine);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.rbFileName);
            this.Controls.Add(this.rbBackupDevice);
            this.Name = "SelectDestinationForm";
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.Controls.SetChildIndex(this.rbBackupDevice, 0);
            this.Controls.SetChildIndex(this.rbFileName, 0);
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.pictureBox, 0);
            this.Controls.SetChildIndex(this.TopLine, 0);
            this.Controls.SetChildIndex(this.btnNewDevice, 0);
            this.Controls.SetChildIndex(this.cmbTapes, 0);
            this.Controls.SetChildIndex(this.backupDevices, 0);
            this.Controls.SetChildIndex(this.selectFile, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
