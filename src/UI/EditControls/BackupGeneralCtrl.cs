/*
 * General page of the backup-task editor. OnInitializeInstance hands the bound task to the
 * database selector and the destination picker, and binds the backup-type combo and the
 * database-or-filegroups choice to the task's properties. Choosing Files, or clicking the
 * filegroups button, opens SelectFilegroupForm. The form is preselected by parsing the task's
 * FileGroupsFiles string, and the chosen path is written back into the bound text box. Property
 * changes re-run the database validity prompts when BackupAction changes, and refresh the Enabled
 * state of the backup-component controls.
 */
namespace Quest.MaintenancePlan.UI.EditControls
{
    using DevExpress.XtraEditors.Controls;
    using Quest.MaintenancePlan.PL.MaintenanceTask;
    using Quest.MaintenancePlan.PL.Utils.Objects;
    using Quest.MaintenancePlan.UI.Components;
    using Quest.MaintenancePlan.UI.Components.Alias;
    using Quest.MaintenancePlan.UI.Dialogs;
    using Quest.MaintenancePlan.Utils;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class BackupGeneralCtrl : BackupGeneralAbstractCtrl, IAllowesDatbaseSelection
    {
        /// <summary>
        /// Controls whose bound Enabled value is re-read after every property change in
        /// OnPropertyChanged.
        /// </summary>
        private readonly IBindableComponent[] safeReadArray;
        private IContainer components;
        private Quest.MaintenancePlan.UI.Components.Backup.SelectDestination Destination;
        private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlBackupComponent;
        private Quest.MaintenancePlan.UI.Components.Primitive.ButtonEdit textFilegroups;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblBackupComponent;
        private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbDatabase;
        private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbFiles;
        protected SelectDatabasesControl selectDatabases;
        private Quest.MaintenancePlan.UI.Components.Alias.Panel pnlBackupType;
        private LookComboBox selectItemComboControl;
        private Quest.MaintenancePlan.UI.Components.Alias.Label lblBackupType;

        public BackupGeneralCtrl()
        {
            this.InitializeComponent();
            this.safeReadArray = new IBindableComponent[] { this.pnlBackupComponent, this.textFilegroups, this.rbDatabase, this.rbFiles };
        }

        /// <summary>
        /// Returns whether the selected databases are accepted. If some databases are not valid for
        /// backup, a Yes answer removes them and the result of that removal is used; a No answer
        /// leaves the result true. Only while the result is still true, an availability-group check
        /// can ask a second question, and that answer decides the result.
        /// </summary>
        internal static bool CheckSelectedDatabases(LiteSpeedBackupTask task)
        {
            bool flag = true;
            if (!task.CheckDatabaseValidForBackup())
            {
                if (MsgBox.ShowQuestionYesNo(ResourcesUI.QTransactionLogBackup, ResourcesUI.QTransactionLogBackupCaption) == DialogResult.Yes)
                {
                    flag = task.RemoveNotValidDatabaseForBackup();
                }
            }
            if (flag && !task.CheckDatabaseValidForAgBackup())
            {
                flag = MsgBox.ShowQuestionYesNo(ResourcesUI.QTransactionLogBackupAg, ResourcesUI.QTransactionLogBackupCaption) == DialogResult.Yes;
            }
            return flag;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BackupGeneralCtrl));
            this.Destination = new Quest.MaintenancePlan.UI.Components.Backup.SelectDestination();
            this.pnlBackupComponent = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.textFilegroups = new Quest.MaintenancePlan.UI.Components.Primitive.ButtonEdit();
            this.lblBackupComponent = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.rbDatabase = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.rbFiles = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.selectDatabases = new SelectDatabasesControl();
            this.pnlBackupType = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.selectItemComboControl = new LookComboBox(this.components);
            this.lblBackupType = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.pnlBackupComponent.BeginInit();
            this.pnlBackupComponent.SuspendLayout();
            this.pnlBackupType.BeginInit();
            this.pnlBackupType.SuspendLayout();
            this.selectItemComboControl.Properties.BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.Destination, "Destination");
            this.Destination.Name = "Destination";
            this.pnlBackupComponent.Appearance.BackColor = Color.Transparent;
            this.pnlBackupComponent.Appearance.Options.UseBackColor = true;
            this.pnlBackupComponent.Appearance.Options.UseForeColor = true;
            this.pnlBackupComponent.BorderStyle = BorderStyles.NoBorder;
            this.pnlBackupComponent.Controls.Add(this.textFilegroups);
            this.pnlBackupComponent.Controls.Add(this.lblBackupComponent);
            this.pnlBackupComponent.Controls.Add(this.rbDatabase);
            this.pnlBackupComponent.Controls.Add(this.rbFiles);
            resources.ApplyResources(this.pnlBackupComponent, "pnlBackupComponent");
            this.pnlBackupComponent.Name = "pnlBackupComponent";
            resources.ApplyResources(this.textFilegroups, "textFilegroups");
            this.textFilegroups.MinimumSize = new Size(0, 20);
            this.textFilegroups.Name = "textFilegroups";
            this.textFilegroups.TextReadOnly = true;
            resources.ApplyResources(this.lblBackupComponent, "lblBackupComponent");
            this.lblBackupComponent.Name = "lblBackupComponent";
            resources.ApplyResources(this.rbDatabase, "rbDatabase");
            this.rbDatabase.Checked = true;
            this.rbDatabase.Name = "rbDatabase";
            this.rbDatabase.TabStop = true;
            this.rbDatabase.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.rbFiles, "rbFiles");
            this.rbFiles.Name = "rbFiles";
            this.rbFiles.UseVisualStyleBackColor = true;
            this.rbFiles.CheckedChanged += new EventHandler(this.rbFiles_CheckedChanged);
            resources.ApplyResources(this.selectDatabases, "selectDatabases");
            this.selectDatabases.Name = "selectDatabases";
            this.pnlBackupType.Appearance.BackColor = Color.Transparent;
            this.pnlBackupType.Appearance.Options.UseBackColor = true;
            this.pnlBackupType.BorderStyle = BorderStyles.NoBorder;
            this.pnlBackupType.Controls.Add(this.selectItemComboControl);
            this.pnlBackupType.Controls.Add(this.lblBackupType);
            resources.ApplyResources(this.pnlBackupType, "pnlBackupType");
            this.pnlBackupType.Name = "pnlBackupType";
            resources.ApplyResources(this.selectItemComboControl, "selectItemComboControl");
            this.selectItemComboControl.Name = "selectItemComboControl";
            this.selectItemComboControl.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines) resources.GetObject("selectItemComboControl.Properties.Buttons")) });
            this.selectItemComboControl.Properties.NullText = resources.GetString("selectItemComboControl.Properties.NullText");
            this.selectItemComboControl.Properties.PopupResizeMode = ResizeMode.FrameResize;
            this.selectItemComboControl.Properties.SearchMode = SearchMode.AutoComplete;
            this.selectItemComboControl.Properties.ShowFooter = false;
            this.selectItemComboControl.Properties.ShowHeader = false;
            resources.ApplyResources(this.lblBackupType, "lblBackupType");
            this.lblBackupType.Name = "lblBackupType";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.Destination);
            base.Controls.Add(this.pnlBackupComponent);
            base.Controls.Add(this.selectDatabases);
            base.Controls.Add(this.pnlBackupType);
            base.Name = "BackupGeneralCtrl";
            this.pnlBackupComponent.EndInit();
            this.pnlBackupComponent.ResumeLayout(false);
            this.pnlBackupComponent.PerformLayout();
            this.pnlBackupType.EndInit();
            this.pnlBackupType.ResumeLayout(false);
            this.pnlBackupType.PerformLayout();
            this.selectItemComboControl.Properties.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Rebinds the backup-type combo so its list is read again from the task after the
        /// LiteSpeed setting changes.
        /// </summary>
        protected override void LiteSpeedEnabledChanged()
        {
            base.LiteSpeedEnabledChanged();
            this.UpdateBindingBackupType();
        }

        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();
            // Removing the handler first stops it from being attached twice when the control is
            // initialized again for another instance; it is re-attached at the end.
            this.textFilegroups.ButtonClick -= new EventHandler(this.TextFilegroupsButtonClick);
            this.selectDatabases.Task = base.Instance;
            this.UpdateBindingBackupType();
            BindingUtils.Bind(this.pnlBackupComponent, "Enabled", base.Instance, "CanSelectBackupComponent");
            BindingUtils.Bind(this.rbDatabase, "Checked", base.Instance, "IsDatabaseBackupAction");
            BindingUtils.Bind(this.rbFiles, "Checked", base.Instance, "IsFileGroupBackupAction");
            BindingUtils.Bind(this.textFilegroups, "Text", base.Instance, "FileGroupsFiles");
            this.Destination.Instance = base.Instance;
            this.textFilegroups.ButtonClick += new EventHandler(this.TextFilegroupsButtonClick);
        }

        /// <summary>
        /// The value CheckSelectedDatabases returns is ignored here; only its prompts and possible
        /// removals take effect.
        /// </summary>
        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            if (property.Equals("BackupAction"))
            {
                CheckSelectedDatabases(base.Instance);
            }
            // Runs for every property, not just BackupAction, so the Enabled state of the panel
            // and its children stays in step with the task.
            BindingUtils.SafeReadValue(this.safeReadArray, "Enabled");
        }

        private void rbFiles_CheckedChanged(object sender, EventArgs e)
        {
            // The picker opens only when switching to Files with no filegroups chosen yet; an
            // existing selection is kept without prompting.
            if (this.rbFiles.Checked && (this.textFilegroups.Text.Length == 0))
            {
                this.ShowFilegroups();
            }
        }

        /// <summary>
        /// Returns true only when the user confirms the dialog with OK. Any exception, including
        /// one raised when no database is selected, is shown as an error and yields false.
        /// </summary>
        private bool ShowFilegroups()
        {
            bool flag = false;
            try
            {
                ArrayList list = new ArrayList();
                string databaseName = base.Instance.SelectedDatabases[0].ToString();
                List<DatabaseFilegroup> fileGroupList = base.Instance.FileGroupList;
                // Each comma-separated entry is trimmed and stripped of its first and last
                // character, then split on '.'. For example, "[FG1.f1]" yields FG1 and f1 and
                // preselects file f1 of filegroup FG1, while "[FG1]" preselects the whole
                // filegroup. Entries of two characters or fewer are skipped.
                string[] entries = base.Instance.FileGroupsFiles.Split(new char[] { ',' });
                foreach (string entry in entries)
                {
                    string trimmed = entry.Trim();
                    if (trimmed.Length > 2)
                    {
                        string[] parts = trimmed.Substring(1, trimmed.Length - 2).Split(new char[] { '.' });
                        DatabaseFilegroup item = new DatabaseFilegroup(parts[0], databaseName);
                        // Entries whose filegroup is not found in FileGroupList are skipped rather
                        // than reported.
                        int index = fileGroupList.IndexOf(item);
                        if (index > -1)
                        {
                            DatabaseFilegroup filegroup = fileGroupList[index];
                            if (parts.Length == 1)
                            {
                                list.Add(filegroup);
                            }
                            else
                            {
                                list.Add(filegroup[parts[1]]);
                            }
                        }
                    }
                }
                using (SelectFilegroupForm form = new SelectFilegroupForm(databaseName, fileGroupList))
                {
                    form.SelectedObjects = list;
                    flag = form.ShowDialog(this) == DialogResult.OK;
                    if (flag)
                    {
                        // Cancelling while no filegroups are chosen switches back to the Database
                        // option, so Files is never left checked with an empty selection.
                        this.textFilegroups.Text = form.SelectedPath;
                    }
                    else if (this.textFilegroups.Text.Length == 0)
                    {
                        this.rbDatabase.Checked = true;
                    }
                }
            }
            catch (Exception exception)
            {
                MsgBox.ShowError(this, exception.Message);
            }
            return flag;
        }

        private void TextFilegroupsButtonClick(object sender, EventArgs e)
        {
            // The text box was just filled by ShowFilegroups, so checking Files here does not make
            // rbFiles_CheckedChanged reopen the dialog unless the selected path was empty.
            if (this.ShowFilegroups())
            {
                this.rbFiles.Checked = true;
            }
        }

        /// <summary>
        /// Hiding the selector is the only effect of this flag; the selector still receives the
        /// task.
        /// </summary>
        [DefaultValue(true)]
        public bool AllowesDatbaseSelection
        {
            get
            {
                return this.selectDatabases.Visible;
            }
            set
            {
                this.selectDatabases.Visible = value;
            }
        }

        protected override void TaskConnectionNameChanged()
        {
            base.TaskConnectionNameChanged();
            // Passes the task to the selector again after the connection changes, so the selector
            // works with the current connection.
            this.selectDatabases.Task = base.Instance;
        }

        private void UpdateBindingBackupType()
        {
            // Existing bindings are cleared first, because WinForms throws when the same property
            // is bound twice. The cast requires Instance to be a BackupTask.
            this.selectItemComboControl.DataBindings.Clear();
            BindingUtils.BindCombo(this.selectItemComboControl, base.Instance, "PlanBackupType", ((BackupTask) base.Instance).PlanBackupTypeList);
        }
    }
}
