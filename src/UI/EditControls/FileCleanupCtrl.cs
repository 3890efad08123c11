/*
 * Edits a file cleanup task by binding its controls to the task object. The two radio buttons pick
 * the mode: one deletes a single file, the other searches a folder by extension. Each mode's
 * inputs are bound to that mode's flag, so only the chosen mode can be edited. The age filter is
 * enabled only while AgeBased is set. DoChangeConnection fills in the parts that depend on the
 * connection: both browsers' connection, the file type list and the subfolder caption. It runs
 * once after binding and again whenever the LiteSpeed flag or the connection name changes.
 */
using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.MaintenanceHead;


namespace Quest.MaintenancePlan.UI.EditControls {
    [MaintenanceTaskEditAttribute(typeof(Quest.MaintenancePlan.PL.MaintenanceTask.FileCleanupTask))]
    public partial class FileCleanupCtrl : Quest.MaintenancePlan.UI.Components.Alias.FileCleanupAbstractCtrl {
        public FileCleanupCtrl() {
            InitializeComponent();
        }

		/// <summary>
		/// Instance must be a CoreSQLTask here, because the cast throws otherwise.
		/// </summary>
		private void DoChangeConnection() {
			CoreConnection currentConnection = ((CoreSQLTask)Instance).TaskConnection;
			this.selectFile.Connection = currentConnection;
			this.selectFolder.Connection = currentConnection;
			this.selectFileType.Items = this.Instance.FileBackupTypeList;
			// The caption has a separate text for when LiteSpeed is enabled.
			chCleanSubFolders.Text = (((CoreSQLTask)Instance).LiteSpeedEnabled ? ResourcesUI.delSubFolderLS : ResourcesUI.delSubFolder);
		}

        /// <summary>
        /// The base call comes first, and DoChangeConnection runs last, after every binding is set
        /// up.
        /// </summary>
        protected override void OnInitializeInstance() {
            base.OnInitializeInstance();

            Quest.MaintenancePlan.PL.MaintenanceTask.FileCleanupTask inst = Instance;
            //binding
            BindingUtils.Bind(rbDeleteSpecificFile, "Checked", inst, "DeleteSpecificFile");
            // The mode is set before Value is bound, so this browser picks files while
            // selectFolder picks folders.
            this.selectFile.Mode = Quest.MaintenancePlan.Components.BrowserMode.FileBrowser;
            BindingUtils.Bind(selectFile, "Value", inst, "FilePath");
            BindingUtils.Bind(selectFile, "Enabled", inst, "DeleteSpecificFile");
            BindingUtils.Bind(selectFile, "ShowIntelliSense", inst, "UseTemplateEnabled");

            BindingUtils.Bind(rbSearchFolder, "Checked", inst, "DeleteFileBasedOnExtention");
            this.selectFolder.Mode = Quest.MaintenancePlan.Components.BrowserMode.FolderBrowser;
            BindingUtils.Bind(selectFolder, "Value", inst, "FolderPath");
            BindingUtils.Bind(selectFolder, "Enabled", inst, "DeleteFileBasedOnExtention");
            BindingUtils.Bind(selectFolder, "ShowIntelliSense", inst, "UseTemplateEnabled");

            BindingUtils.Bind(FileExtension, "Text", inst, "FileExtension");
            BindingUtils.Bind(chCleanSubFolders, "Checked", inst, "CleanSubFolders");
            BindingUtils.Bind(FileExtension, "Enabled", inst, "DeleteFileBasedOnExtention");
            BindingUtils.Bind(chCleanSubFolders, "Enabled", inst, "DeleteFileBasedOnExtention");

            // Whether this checkbox can be changed depends on the task's
            // CanModifyDeleteEmptyFolder, not on the radio buttons.
            BindingUtils.Bind(chDelEmptySubfolder, "Enabled", inst, "CanModifyDeleteEmptyFolder");
            BindingUtils.Bind(chDelEmptySubfolder, "Checked", inst, "DeleteEmptyFolder");
            BindingUtils.Bind(chAgeBased, "Checked", inst, "AgeBased");
            // The time control is handed the task itself rather than bound; its unit count is
            // limited to 1 to 9999.
            this.thanTimeControl.OlderThanTime = inst;
            BindingUtils.Bind(this.thanTimeControl, "Enabled", inst, "AgeBased");
            BindingUtils.Bind(this.selectFileType, "EditValue", inst, "FileTypeSelected");

			DoChangeConnection();
        }

		/// <summary>
		/// A LiteSpeed change alters the caption and possibly the file type list, so they are
		/// rebuilt.
		/// </summary>
		protected override void LiteSpeedEnabledChanged() {
			base.LiteSpeedEnabledChanged();
			DoChangeConnection();
		}

		protected override void TaskConnectionNameChanged() {
			base.TaskConnectionNameChanged();
			DoChangeConnection();
		}
    }
}
