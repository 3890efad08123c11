/*
 * Edits where a SmartDiff task sends its backup, showing one of three tab pages (file/tape list,
 * TSM, SmartDiff disk) according to Instance.BackupPhisycalDestinationType. OnInitializeInstance
 * binds the editors to task properties and loads the destination list. Later type, connection or
 * LiteSpeed changes rerun SetDestinationSource, which rebinds lbFiles, writes the active list back
 * to the task and picks the page. The Add, Edit and Remove buttons change the active list in place
 * and then call SetDestinationSource again. AllowStripe cuts the list to one entry when the
 * connection's engine compares below ScriptConsts.Version610.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.Utils.Browser;
using Quest.MaintenancePlan.Interfaces.TSM;
using Quest.MaintenancePlan.Components;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.Components.FolderBrowser;
using Quest.MaintenancePlan.Interfaces.Utils;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.UI.Components
{
    public partial class SelectSmartDiffDest : Components.Alias.AbstractSelectSmartDiffDestination
    {
        /// <summary>
        /// When false the list is held to one destination: AllowStripe trims extras, and bAdd stays
        /// disabled while an entry exists.
        /// </summary>
        private bool allowStripe;
        /// <summary>
        /// Makes BindTsmStorage pass the instance to the TSM control only once;
        /// OnInitializeInstance resets it so a new instance is bound again.
        /// </summary>
        private bool isBindTsmStorage;

        /// <summary>
        /// Disk and tape entries are kept in separate lists, so switching the device type keeps
        /// each type's entries; PathCollection picks the one for the current type.
        /// </summary>
        private ArrayList backupToDisk = new ArrayList();
        private ArrayList backupToTape = new ArrayList();

        public SelectSmartDiffDest()
        {
            this.InitializeComponent();

            // bEdit's Click is wired in InitializeComponent; the other buttons and the selection
            // change are wired here, after the controls exist.
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            this.bRemove.Click += new System.EventHandler(this.bRemove_Click);
            this.bContents.Click += new System.EventHandler(this.bContents_Click);
            this.lbFiles.SelectedIndexChanged += new EventHandler(lbFiles_SelectedIndexChanged);
        }

        [DefaultValue(null)]
        private ArrayList PathCollection
        {
            // Returns the stored list itself for Disk or Tape, so callers that Add or Remove
            // change it directly. For any other type it returns a new empty list on every read, so
            // changes made to that list are not kept.
            get
            {
                ArrayList paths = null;

                switch (Instance.BackupPhisycalDestinationType)
                {
                    case EnumBackupDeviceType.Disk:
                        paths = backupToDisk;
                        break;
                    case EnumBackupDeviceType.Tape:
                        paths = backupToTape;
                        break;
                    default:
                        paths = new ArrayList();
                        break;
                }

                return paths;
            }
            // Only Disk and Tape store the value; for DiskSmartDelta and every other type it is
            // ignored.
            set
            {
                switch (Instance.BackupPhisycalDestinationType)
                {
                    case EnumBackupDeviceType.DiskSmartDelta:
                        break;

                    case EnumBackupDeviceType.Disk:
                        backupToDisk = value;
                        break;
                    case EnumBackupDeviceType.Tape:
                        backupToTape = value;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Page follows the device type; the two LSVirtual types bind TSM storage first, and
        /// unlisted types keep the current page.
        /// </summary>
        private void SetPage()
        {
            switch (Instance.BackupPhisycalDestinationType)
            {
                case EnumBackupDeviceType.DiskSmartDelta:
                    this.tabCntrl.SelectedTabPage = this.pgSmardDiff;
                    break;

                case EnumBackupDeviceType.LSVirtualDisk:
                case EnumBackupDeviceType.LSVirtualTape:
                    this.BindTsmStorage();
                    this.tabCntrl.SelectedTabPage = this.pgTSM;
                    break;

                case EnumBackupDeviceType.Disk:
                case EnumBackupDeviceType.Tape:
                    this.tabCntrl.SelectedTabPage = this.pgDev;
                    break;

                default:
                    break;
            }
        }

        private void SetDestinationSource()
        {
            ArrayList collection = this.PathCollection;
            // Clearing DataSource first makes the list box rebind even when the same ArrayList is
            // assigned again, so in-place edits show up.
            this.lbFiles.DataSource = null;
            this.lbFiles.DataSource = collection;
            // Gives the task the list for the current type, e.g. after switching from Disk to Tape
            // the task holds backupToTape.
            Instance.DestinationBackupList = collection;

            this.SetPage();
        }

        private void BindTsmStorage()
        {
            if (!this.isBindTsmStorage)
            {
                this.selectTsmDestinationCtrl.Instance = this.Instance;
                this.isBindTsmStorage = true;
            }
        }

        /// <summary>
        /// Trims the list to its first entry when striping is off. With three paths the loop runs
        /// for i = 2 and 1, removing index 1 each time, which leaves one path.
        /// </summary>
        protected void AllowStripe(bool allow)
        {
            this.allowStripe = allow;
            if (!allowStripe && PathCollection.Count > 1)
            {
                for (int i = PathCollection.Count - 1; i >= 1; i--)
                {
                    PathCollection.RemoveAt(1);
                }

                SetDestinationSource();
            }
            // With striping off, Add is enabled only while the list is empty; for types that get a
            // fresh empty list, Count is 0 and Add stays enabled.
            bAdd.Enabled = allowStripe || PathCollection.Count == 0;
        }

        #region BaseTaskControl overrides

        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();

            SmartDiffTask instance = this.Instance;

            this.icBackupSet.Items = instance.BackupSetList;
            BindingUtils.Bind(this.icBackupSet, "EditValue", instance, "BackupSet");

            BindingUtils.Bind(this.chkVerifyFullBackup, "Checked", instance, "VerifyExistsPrior");
            BindingUtils.Bind(this.chkVerifyFullBackup, "Enabled", instance, "VerifyExistsPriorEnabled");

            BindingUtils.Bind(this.chkCheckForFull, "Checked", instance, "CheckAlternateFolder");
            BindingUtils.Bind(this.chkCheckForFull, "Enabled", instance, "CheckAlternateFolderEnabled");

            this.selectAltFolder.Mode = BrowserMode.FolderBrowser;
            this.selectAltFolder.Connection = instance.TaskConnection;
            BindingUtils.Bind(this.selectAltFolder, "Value", instance, "AlternateFolder");
            BindingUtils.Bind(this.selectAltFolder, "Enabled", instance, "CheckAlternateFolder");


            BindingUtils.Bind(this.lbBackupto, "Enabled", instance, "ManualCreationTypeEnabled");
            BindingUtils.Bind(this.backupDevType, "Enabled", instance, "ManualCreationTypeEnabled");

            BindingUtils.Bind(this.backupDevType, "EditValue", instance, "BackupPhisycalDestinationType");
            this.backupDevType.Items = instance.DeviceTypeList;

            // Stored only when the type is Disk or Tape; the DataSource below reads it back
            // through the getter.
            this.PathCollection = instance.DestinationBackupList;
            this.lbFiles.DisplayMember = "Name";
            this.lbFiles.DataSource = PathCollection;

            BindingUtils.BindCheckBox(this.checkCreateSubDirectory, instance, "CanEnabledCreateSubFolder", "CreateSubFolder");

            // Striping is allowed only when the engine compares at or above
            // ScriptConsts.Version610.
            AllowStripe(instance.TaskConnection.Engine.CompareTo(ScriptConsts.Version610) >= 0);

            //bind storage needed when select page
            this.isBindTsmStorage = false;
            // The SmartDiff disk control gets the instance straight away, unlike the TSM control,
            // which waits for its page.
            this.selectSmardDiskDestinationCtrl.Instance = instance;

            SetPage();
        }

        /// <summary>
        /// After the connection changes, the folder browser gets the new connection, striping is
        /// checked against the new engine, and the device list is rebuilt.
        /// </summary>
        protected override void TaskConnectionNameChanged()
        {
            base.TaskConnectionNameChanged();
      
            this.selectAltFolder.Connection = ((CoreSQLTask)Instance).TaskConnection;
            AllowStripe(((CoreSQLTask)Instance).TaskConnection.Engine.CompareTo(ScriptConsts.Version610) >= 0);
            this.LiteSpeedEnabledChanged();
        }

        /// <summary>
        /// Reloads the device-type choices and then resyncs the list and page with the current
        /// type.
        /// </summary>
        protected override void LiteSpeedEnabledChanged()
        {
            base.LiteSpeedEnabledChanged();

            this.backupDevType.Items = Instance.DeviceTypeList;
            this.SetDestinationSource();

            this.lbFiles.Refresh();
        }

        #endregion BaseTaskControl overrides

        /// <summary>
        /// Property names are compared case-insensitively; only a change of device type resyncs the
        /// list and page.
        /// </summary>
        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            if (string.Compare(property, "BackupPhisycalDestinationType", true) == 0)
            {
                this.SetDestinationSource();
            }
        }
        #region Event Handlers

        /// <summary>
        /// With append true the chosen folder is added; with false it replaces the selected entry.
        /// Nothing happens when there is no connection, the dialog is cancelled or the path is
        /// empty.
        /// </summary>
        private void SelectDest(bool append)
        {
            try
            {
                CoreConnection conn = ((BackupTask)this.Instance).TaskConnection;

                if (conn != null)
                {
                    int index = 0;

                    ReadWriteBackupDevice item = (ReadWriteBackupDevice)this.lbFiles.SelectedItem;

                    FolderBrowserForm form = new FolderBrowserForm();

                    form.SQLBrowserHelper = new SQLBrowserHelper(conn);
                    form.BrowserMode = BrowserMode.FolderBrowser;

                    form.Caption = ResourcesUI.ServerDesc + " " + conn.ServerName;
                    form.Description = ResourcesUI.SelectTheFolder;

                    if (!append)
                    {
                        // In edit mode the browser opens at the selected entry's location;
                        // bEdit_Click returns early when nothing is selected.
                        form.SelectedPath = item.PhysicalLocation;
                    }

                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        string destinationPath = form.SelectedPath;

                        if (!string.IsNullOrEmpty(destinationPath))
                        {
                            Form parentForm = this.ParentForm;

                            // Paths containing '%' are rejected unless templates are enabled for
                            // the task.
                            if (!this.Instance.UseTemplateEnabled && destinationPath.Contains("%"))
                            {
                                MessageBox.Show(Properties.Resources.strVariablesNotAllowedForSmartDiff, parentForm == null ? string.Empty : parentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // The chosen path serves as both name and physical location, with
                            // LiteSpeed type Disk.
                            ReadWriteBackupDevice dest = new ReadWriteBackupDevice(destinationPath, destinationPath, LiteSpeedBackupDeviceType.Disk);

                            if (append)
                            {
                                // Duplicates are checked only when adding and ignore case, so
                                // "D:\Bak" matches "d:\bak".
                                foreach (ReadWriteBackupDevice device in this.PathCollection)
                                {
                                    if (device.PhysicalLocation.Equals(destinationPath, StringComparison.OrdinalIgnoreCase))
                                    {
                                        MessageBox.Show(Properties.Resources.strBackupDestinationAlreadySelected, parentForm == null ? string.Empty : parentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                        return;
                                    }
                                }

                                this.PathCollection.Add(dest);
                            }
                            else
                            {
                                ArrayList paths = this.PathCollection;
                                index = paths.IndexOf(item);

                                // If the selected item is not in the active list, nothing is
                                // replaced, but the list is still resynced.
                                if (index > -1)
                                {
                                    paths[index] = dest;
                                }
                            }

                            this.SetDestinationSource();
                            this.lbFiles.Focus();

                            // With striping off, one entry fills the list, so Add is turned off.
                            if (!allowStripe)
                            {
                                this.bAdd.Enabled = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in browsing or validation is shown as an error instead of leaving
                // the handler.
                Utils.MsgBox.ShowError(this, ex);
            }
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            this.SelectDest(true);
        }

        private void bEdit_Click(object sender, EventArgs e)
        {
            if (this.lbFiles.SelectedIndex < 0) return;

            this.SelectDest(false);
        }

        private void bRemove_Click(object sender, EventArgs e)
        {
            if (this.lbFiles.SelectedIndex < 0) return;

            // Removes from the active list, then rebinds so lbFiles and the task both see the
            // change.
            this.PathCollection.Remove(this.lbFiles.SelectedItem);
            SetDestinationSource();
            if (!allowStripe)
            {
                // With striping off, removing the single entry frees the slot, so Add is enabled
                // again.
                this.bAdd.Enabled = true;
            }
        }

        private void bContents_Click(object sender, EventArgs e)
        {
            try
            {
                // With no selection the cast yields null and nothing is shown.
                object o = this.lbFiles.SelectedItem;
                ReadWriteBackupDevice item = (ReadWriteBackupDevice)o;

                if (item != null)
                {
                    BackupMedia media = new BackupMedia(item.Name, item.PhysicalLocation, item.Type);
                    // Asks the server, through the task's connection, for the media set at the
                    // selected location, then shows its contents in a modal form.
                    IBackupMediaSet resultSet = ((BackupTask)this.Instance).TaskConnection.QueryHelper.GetMediaSet(media);

                    ContentPropertyForm propertyForm = new ContentPropertyForm(resultSet, media);
                    propertyForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Utils.MsgBox.ShowError(this, ex);
            }
        }

        private void lbFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Remove, Contents and Edit need a selected entry, so they are enabled only when
            // SelectedIndex is 0 or more.
            bool enabled = this.lbFiles.SelectedIndex >= 0;
            this.bRemove.Enabled = enabled;
            this.bContents.Enabled = enabled;
            this.bEdit.Enabled = enabled;
        }
        #endregion Event Handlers
    }
}
