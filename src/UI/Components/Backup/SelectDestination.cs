/*
 * A settings panel lets a user choose where a backup task writes its output, and binds its
 * controls to the task's properties. OnInitializeInstance wires every binding once Instance is
 * set. It then shows the tab page that matches the device type. Disk and Tape each keep their own
 * destination list in this control, and PathCollection picks between them by the task's current
 * device type. Every edit to the list goes through SetDestinationSource, which rebinds the list
 * box and writes the chosen list back to the task. Device type changes arrive through
 * OnPropertyChanged, and connection changes arrive through TaskConnectionNameChanged.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Quest.MaintenancePlan.Components;
using Quest.MaintenancePlan.Interfaces.TSM;
using Quest.MaintenancePlan.Interfaces.Utils;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.UI.Dialogs;
using Quest.MaintenancePlan.Utils;

namespace Quest.MaintenancePlan.UI.Components.Backup
{
	public class SelectDestination : Alias.AbstractSelectDestination
	{
		/// <summary>
		/// Makes the TSM sub-control get Instance only once per initialization.
		/// </summary>
		private bool isBindTsmStorage;
		/// <summary>
		/// Disk and Tape destinations live in separate lists, so switching the device type back and
		/// forth keeps each list's entries.
		/// </summary>
		private ArrayList backupToDisk = new ArrayList();
		private ArrayList backupToTape = new ArrayList();
		/// <summary>
		/// Holds the timestamp suffix format; its ToString() is the text shown in beTimeStamp
		/// through TimeStampStr.
		/// </summary>
		private readonly CustomSuffix customSuffix = new CustomSuffix();

		private System.ComponentModel.IContainer components;
		private Alias.TabControl tabCntrl;
		private Alias.TabPage pgTSM;
		private Alias.TabPage pgDev;
		private Alias.ListBox lbFiles;
		private Alias.LookComboBox lbOverwrite;
		private Alias.Button bRemove;
		private Alias.Button bContents;
		private Alias.Button bAdd;
		private Alias.Label lblIfExists;
		private Alias.RadioButton rbOneFile;
		private Alias.Label lblDestination;
		private SelectFolderOrFile DestinationFolder;
		private Alias.CheckBox checkCreateSubDirectory;
		private Alias.RadioButton rbBackupDirectory;
		private Alias.TextBox textBackupFileExtension;
		private Alias.Label lblBackupFileExtension;
		private Alias.Label lblDestinationFolder;
		private SelectItemControl backupDevType;
		private Alias.Label lbBackupto;
		private Alias.TabControl tabFileFormat;
		private Alias.TabPage noFileFormat;
		private Alias.TabPage useFileFormat;
		private Primitive.ButtonEdit beTimeStamp;
		private Alias.Label lbTimestamp;
		private Alias.Label lbFileFormat;
		private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup2;
		private BackupFileFormat backupFileFormat;
		private Alias.Button btEdit;
		private Alias.TabPage pgSmartDisk;
		private SelectSmardDiskDestinationCtrl selectSmardDiskDestinationCtrl;
		private SelectTsmDestinationCtrl selectTsmDestinationCtrl;

		public SelectDestination()
		{
			InitializeComponent();
			// InitializeComponent leaves pgTSM selected, so the device page is forced here until
			// SetPage chooses by device type.
			tabCntrl.SelectedTabPage = pgDev;
		}

		protected override void OnInitializeInstance()
		{
			base.OnInitializeInstance();

			var task = Instance;

			BindingUtils.Bind(rbOneFile, "Checked", task, "ManualCreationType");
			BindingUtils.Bind(lbOverwrite, "Enabled", task, "ManualCreationTypeEnabled");
			BindingUtils.BindCombo(lbOverwrite, task, "ExistingBackupsAction", task.FileWriteModeList);

			BindingUtils.Bind(lbBackupto, "Enabled", task, "ManualCreationTypeEnabled");
			BindingUtils.Bind(backupDevType, "Enabled", task, "ManualCreationTypeEnabled");
			BindingUtils.Bind(backupDevType, "EditValue", task, "BackupPhisycalDestinationType");
			backupDevType.Items = task.DeviceTypeList;

			BindingUtils.Bind(tabCntrl, "Enabled", task, "ManualCreationTypeEnabled");

			// Seeds the list for the current device type from the task, then shows it by the
			// "Name" of each entry.
			PathCollection = task.DestinationBackupList;
			lbFiles.DisplayMember = "Name";
			lbFiles.DataSource = PathCollection;

			BindingUtils.Bind(tabFileFormat, "Enabled", task, "CanChangeTimeStamp");
			backupFileFormat.Instance = Instance;

			customSuffix.Display = task.BackupFileFormat;
			BindingUtils.Bind(lbTimestamp, "Enabled", task, "CanChangeTimeStamp");
			BindingUtils.Bind(beTimeStamp, "Text", this, "TimeStampStr");
			BindingUtils.Bind(beTimeStamp, "Enabled", task, "CanChangeTimeStamp");
			// FormatDate is set after Display and after the Text binding is made.
			customSuffix.FormatDate = task.TimestampSuffix;

			BindingUtils.Bind(rbBackupDirectory, "Checked", task, "AutoCreationType");
			BindingUtils.Bind(lblDestinationFolder, "Enabled", task, "AutoCreationTypeEnabled");
			BindingUtils.Bind(DestinationFolder, "Enabled", task, "AutoCreationTypeEnabled");
			DestinationFolder.Mode = BrowserMode.FolderBrowser;
			DestinationFolder.Connection = task.TaskConnection;
			BindingUtils.Bind(DestinationFolder, "Value", task, "DestinationAutoFolderPath");
			BindingUtils.Bind(DestinationFolder, "ShowIntelliSense", task, "UseTemplateEnabled");

			BindingUtils.Bind(lblBackupFileExtension, "Enabled", task, "AutoCreationTypeEnabled");
			BindingUtils.BindTextBox(textBackupFileExtension, task, "AutoCreationTypeEnabled", "BackupFileExtension");

			// Reset so that a newly assigned Instance is handed to the TSM control again the next
			// time a TSM or Pipe page is shown.
			isBindTsmStorage = false;

			selectSmardDiskDestinationCtrl.Instance = task;
			BindingUtils.BindCheckBox(checkCreateSubDirectory, task, "CanEnabledCreateSubFolder", "CreateSubFolder");
			SetPage();
			SetFormat();
		}

		protected override void TaskConnectionNameChanged()
		{
			base.TaskConnectionNameChanged();
			DestinationFolder.Connection = Instance.TaskConnection;
			// Rerun so the device type choices, which may depend on the connection, are reloaded
			// for the new connection.
			LiteSpeedEnabledChanged();
			SetFormat();
		}

		protected override void LiteSpeedEnabledChanged()
		{
			base.LiteSpeedEnabledChanged();
			backupDevType.Items = Instance.DeviceTypeList;
			SetDestinationSource();
			lbFiles.Refresh();
		}

		protected override void OnPropertyChanged(string property)
		{
			base.OnPropertyChanged(property);
			// The property name is compared case-insensitively, so "backupphisycaldestinationtype"
			// also triggers the swap.
			if (String.Compare(property, "BackupPhisycalDestinationType", true) == 0)
			{
				// Switches the list box to the list for the new device type and selects the
				// matching page.
				SetDestinationSource();
				customSuffix.Display = Instance.BackupFileFormat;
				// Re-reads TimeStampStr so the box shows the suffix in the new display format.
				BindingUtils.SafeReadValue(beTimeStamp, "Text");
			}
		}

		private void SetPage()
		{
			// Any device type not listed here leaves the selected page unchanged.
			switch (Instance.BackupPhisycalDestinationType)
			{
				case Interfaces.Enumerations.EnumBackupDeviceType.Disk:
				case Interfaces.Enumerations.EnumBackupDeviceType.Tape:
					tabCntrl.SelectedTabPage = pgDev;
					break;

				case Interfaces.Enumerations.EnumBackupDeviceType.Pipe:
				case Interfaces.Enumerations.EnumBackupDeviceType.TSM:
					tabCntrl.SelectedTabPage = pgTSM;
					// The TSM control is bound lazily, the first time a TSM or Pipe type is shown
					// after initialization.
					BindTsmStorage();
					break;

				case Interfaces.Enumerations.EnumBackupDeviceType.SmartDisk:
					tabCntrl.SelectedTabPage = pgSmartDisk;
					break;
			}
		}

		private void SetFormat() 
		{
			// Index 0 is noFileFormat (timestamp editor) and index 1 is useFileFormat, following
			// the page order added in InitializeComponent.
			tabFileFormat.SelectedTabPageIndex = Instance.UseBackupFileFormat ? 1 : 0;
		}

		private void BindTsmStorage()
		{
			if (!isBindTsmStorage)
			{
				selectTsmDestinationCtrl.Instance = Instance;
				isBindTsmStorage = true;
			}
		}

		private void SetDestinationSource()
		{
			var dataSource = PathCollection;

			// Clearing the DataSource first makes the list box rebuild its items; assigning the
			// same ArrayList again would not show added or removed entries.
			lbFiles.DataSource = null;
			lbFiles.DataSource = dataSource;

			// The task always receives the list for its current type, so edits made in the list
			// box reach the task only through this call.
			Instance.DestinationBackupList = dataSource;
			SetPage();
		}

		[System.ComponentModel.DefaultValue("")]
		public string TimeStampStr
		{
			get { return customSuffix.ToString(); }
		}

		// Task files destination list
		[System.ComponentModel.DefaultValue(null)]
		private ArrayList PathCollection
		{
			get
			{
				if (Instance != null)
				{
					switch (Instance.BackupPhisycalDestinationType)
					{
						case Interfaces.Enumerations.EnumBackupDeviceType.Disk:
							return backupToDisk;

						case Interfaces.Enumerations.EnumBackupDeviceType.Tape:
							return backupToTape;

						default:
							return new ArrayList();
					}
				}
				return new ArrayList();
			}
			set
			{
				if (Instance == null)
				{
					backupToDisk = value;
				}
				else
				{
					switch (Instance.BackupPhisycalDestinationType)
					{
						case Interfaces.Enumerations.EnumBackupDeviceType.Disk:
							backupToDisk = value;
							break;

						case Interfaces.Enumerations.EnumBackupDeviceType.Tape:
							backupToTape = value;
							break;
					}
				}
			}
		}

		private void bAdd_Click(object sender, EventArgs e)
		{
			try
			{
				var dest = new SelectDestinationForm { Task = Instance };
				if (dest.ShowDialog() == DialogResult.OK)
				{
					var resDest = dest.Destination;
					if (resDest != null)
					{
						// A path differing only in case counts as a duplicate, for example
						// "D:\Bak\a.bak" against "d:\bak\A.BAK", and the add is refused with a
						// warning.
						foreach (ReadWriteBackupDevice rwbd in PathCollection)
						{
							if (rwbd.PhysicalLocation.Equals(resDest.PhysicalLocation, StringComparison.OrdinalIgnoreCase))
							{
								MessageBox.Show(Properties.Resources.strBackupDestinationAlreadySelected, ParentForm.Text,
									MessageBoxButtons.OK, MessageBoxIcon.Warning);
								return;
							}
						}
						// Each PathCollection read returns the stored list for Disk or Tape, so
						// the add lands in the field that SetDestinationSource then rebinds.
						PathCollection.Add(resDest);
						SetDestinationSource();
						lbFiles.Focus();
					}
				}
			}
			catch (Exception generalException)
			{
				MsgBox.ShowError(this, generalException);
			}
		}

		private void btEdit_Click(object sender, EventArgs e)
		{
			// With no selection there is nothing to edit; the handler returns before opening the
			// dialog.
			if (lbFiles.SelectedIndex < 0)
			{
				return;
			}

			try
			{
				var device = (ReadWriteBackupDevice)lbFiles.SelectedItem;
				// The dialog is opened on the selected entry's current location so the user edits
				// it in place.
				var dest = new SelectDestinationForm { Task = Instance, PhisycalLocation = device.PhysicalLocation };
				if (dest.ShowDialog() == DialogResult.OK)
				{
					var dataSource = PathCollection;
					// The entry is replaced at its old position so list order is kept; if the
					// device is no longer in the current list, the result is discarded.
					var index = dataSource.IndexOf(device);
					if (index > -1)
					{
						dataSource[index] = dest.Destination;
						SetDestinationSource();
						lbFiles.Focus();
					}
				}
			}
			catch (Exception generalException)
			{
				MsgBox.ShowError(this, generalException);
			}
		}

		private void bRemove_Click(object sender, EventArgs e)
		{
			if (lbFiles.SelectedIndex < 0)
			{
				return;
			}

			// Removes by object identity using the selected item, then rebinds so the task gets
			// the shortened list.
			PathCollection.Remove(lbFiles.SelectedItem);
			SetDestinationSource();
		}

		private void bContents_Click(object sender, EventArgs e)
		{
			try
			{
				var device = (ReadWriteBackupDevice)lbFiles.SelectedItem;
				if (device != null)
				{
					var backupMedia = new BackupMedia(device.Name, device.PhysicalLocation, device.Type);
					// Reads the media set at that location through the task's connection, so this
					// needs a live connection; any failure is shown by the catch below.
					var mediaSet = Instance.TaskConnection.QueryHelper.GetMediaSet(backupMedia);
					var contentForm = new ContentPropertyForm(mediaSet, backupMedia);
					contentForm.ShowDialog();
				}
			}
			catch (Exception generalException)
			{
				MsgBox.ShowError(this, generalException);
			}
		}

		private void lbFiles_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Edit, Remove and Contents all need a selected entry, so they are enabled and
			// disabled together.
			var selectedItem = lbFiles.SelectedIndex >= 0;
			bRemove.Enabled = selectedItem;
			bContents.Enabled = selectedItem;
			btEdit.Enabled = selectedItem;
		}

		private void lbHotLinkClick(object sender, EventArgs e)
		{
			// Only an accepted edit changes anything: the new format is copied to the task, and
			// the box re-reads TimeStampStr to show it.
			if (customSuffix.EditGUI())
			{
				Instance.TimestampSuffix = customSuffix.FormatDate;
				BindingUtils.SafeReadValue(beTimeStamp, "Text");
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
		/// Designer layout. The tab order pgDev, pgTSM, pgSmartDisk and the file format pages
		/// noFileFormat and useFileFormat set the indexes that SetFormat relies on.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDestination));
			repositoryItemRadioGroup2 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
			tabCntrl = new Alias.TabControl();
			pgTSM = new Alias.TabPage();
			selectTsmDestinationCtrl = new SelectTsmDestinationCtrl();
			pgDev = new Alias.TabPage();
			btEdit = new Alias.Button();
			lbFiles = new Alias.ListBox();
			lbOverwrite = new Alias.LookComboBox();
			bRemove = new Alias.Button();
			bContents = new Alias.Button();
			bAdd = new Alias.Button();
			lblIfExists = new Alias.Label();
			pgSmartDisk = new Alias.TabPage();
			selectSmardDiskDestinationCtrl = new SelectSmardDiskDestinationCtrl();
			rbOneFile = new Alias.RadioButton();
			lblDestination = new Alias.Label();
			DestinationFolder = new SelectFolderOrFile();
			checkCreateSubDirectory = new Alias.CheckBox();
			rbBackupDirectory = new Alias.RadioButton();
			textBackupFileExtension = new Alias.TextBox();
			lblBackupFileExtension = new Alias.Label();
			lblDestinationFolder = new Alias.Label();
			backupDevType = new SelectItemControl();
			lbBackupto = new Alias.Label();
			tabFileFormat = new Alias.TabControl();
			noFileFormat = new Alias.TabPage();
			beTimeStamp = new Primitive.ButtonEdit();
			lbTimestamp = new Alias.Label();
			useFileFormat = new Alias.TabPage();
			backupFileFormat = new BackupFileFormat();
			lbFileFormat = new Alias.Label();
			((System.ComponentModel.ISupportInitialize)repositoryItemRadioGroup2).BeginInit();
			((System.ComponentModel.ISupportInitialize)tabCntrl).BeginInit();
			tabCntrl.SuspendLayout();
			pgTSM.SuspendLayout();
			pgDev.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)lbFiles).BeginInit();
			((System.ComponentModel.ISupportInitialize)lbOverwrite.Properties).BeginInit();
			pgSmartDisk.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)checkCreateSubDirectory.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)textBackupFileExtension.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)backupDevType.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)tabFileFormat).BeginInit();
			tabFileFormat.SuspendLayout();
			noFileFormat.SuspendLayout();
			useFileFormat.SuspendLayout();
			SuspendLayout();
			// 
			// repositoryItemRadioGroup2
			// 
			repositoryItemRadioGroup2.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("repositoryItemRadioGroup2.Appearance.BackColor");
			repositoryItemRadioGroup2.Appearance.Options.UseBackColor = true;
			repositoryItemRadioGroup2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			repositoryItemRadioGroup2.Name = "repositoryItemRadioGroup2";
			// 
			// tabCntrl
			// 
			resources.ApplyResources(tabCntrl, "tabCntrl");
			tabCntrl.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("tabCntrl.Appearance.BackColor");
			tabCntrl.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("tabCntrl.Appearance.ForeColor");
			tabCntrl.Appearance.Options.UseBackColor = true;
			tabCntrl.Appearance.Options.UseForeColor = true;
			tabCntrl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			tabCntrl.LookAndFeel.UseDefaultLookAndFeel = false;
			tabCntrl.Name = "tabCntrl";
			tabCntrl.SelectedTabPage = pgTSM;
			tabCntrl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { pgDev, pgTSM, pgSmartDisk });
			// 
			// pgTSM
			// 
			pgTSM.Controls.Add(selectTsmDestinationCtrl);
			resources.ApplyResources(pgTSM, "pgTSM");
			pgTSM.Name = "pgTSM";
			// 
			// selectTsmDestinationCtrl
			// 
			resources.ApplyResources(selectTsmDestinationCtrl, "selectTsmDestinationCtrl");
			selectTsmDestinationCtrl.Name = "selectTsmDestinationCtrl";
			selectTsmDestinationCtrl.TsmButtonCaption = "TSM Objects";
			// 
			// pgDev
			// 
			pgDev.Controls.Add(btEdit);
			pgDev.Controls.Add(lbFiles);
			pgDev.Controls.Add(lbOverwrite);
			pgDev.Controls.Add(bRemove);
			pgDev.Controls.Add(bContents);
			pgDev.Controls.Add(bAdd);
			pgDev.Controls.Add(lblIfExists);
			resources.ApplyResources(pgDev, "pgDev");
			pgDev.Name = "pgDev";
			// 
			// btEdit
			// 
			resources.ApplyResources(btEdit, "btEdit");
			btEdit.Appearance.Font = (System.Drawing.Font)resources.GetObject("btEdit.Appearance.Font");
			btEdit.Appearance.Options.UseFont = true;
			btEdit.Name = "btEdit";
			btEdit.UseVisualStyleBackColor = true;
			btEdit.Click += btEdit_Click;
			// 
			// lbFiles
			// 
			resources.ApplyResources(lbFiles, "lbFiles");
			lbFiles.Appearance.Font = (System.Drawing.Font)resources.GetObject("lbFiles.Appearance.Font");
			lbFiles.Appearance.Options.UseFont = true;
			lbFiles.HorizontalScrollbar = true;
			lbFiles.Name = "lbFiles";
			lbFiles.SelectedIndexChanged += lbFiles_SelectedIndexChanged;
			// 
			// lbOverwrite
			// 
			resources.ApplyResources(lbOverwrite, "lbOverwrite");
			lbOverwrite.Name = "lbOverwrite";
			lbOverwrite.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("lbOverwrite.Properties.Appearance.Font");
			lbOverwrite.Properties.Appearance.Options.UseFont = true;
			lbOverwrite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("lbOverwrite.Properties.Buttons"))
			});
			lbOverwrite.Properties.NullText = resources.GetString("lbOverwrite.Properties.NullText");
			lbOverwrite.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.FrameResize;
			lbOverwrite.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
			lbOverwrite.Properties.ShowFooter = false;
			lbOverwrite.Properties.ShowHeader = false;
			// 
			// bRemove
			// 
			resources.ApplyResources(bRemove, "bRemove");
			bRemove.Appearance.Font = (System.Drawing.Font)resources.GetObject("bRemove.Appearance.Font");
			bRemove.Appearance.Options.UseFont = true;
			bRemove.Name = "bRemove";
			bRemove.UseVisualStyleBackColor = true;
			bRemove.Click += bRemove_Click;
			// 
			// bContents
			// 
			resources.ApplyResources(bContents, "bContents");
			bContents.Appearance.Font = (System.Drawing.Font)resources.GetObject("bContents.Appearance.Font");
			bContents.Appearance.Options.UseFont = true;
			bContents.Name = "bContents";
			bContents.UseVisualStyleBackColor = true;
			bContents.Click += bContents_Click;
			// 
			// bAdd
			// 
			resources.ApplyResources(bAdd, "bAdd");
			bAdd.Appearance.Font = (System.Drawing.Font)resources.GetObject("bAdd.Appearance.Font");
			bAdd.Appearance.Options.UseFont = true;
			bAdd.Name = "bAdd";
			bAdd.UseVisualStyleBackColor = true;
			bAdd.Click += bAdd_Click;
			// 
			// lblIfExists
			// 
			resources.ApplyResources(lblIfExists, "lblIfExists");
			lblIfExists.Appearance.Font = (System.Drawing.Font)resources.GetObject("lblIfExists.Appearance.Font");
			lblIfExists.Name = "lblIfExists";
			// 
			// pgSmartDisk
			// 
			pgSmartDisk.Controls.Add(selectSmardDiskDestinationCtrl);
			resources.ApplyResources(pgSmartDisk, "pgSmartDisk");
			pgSmartDisk.Name = "pgSmartDisk";
			// 
			// selectSmardDiskDestinationCtrl
			// 
			resources.ApplyResources(selectSmardDiskDestinationCtrl, "selectSmardDiskDestinationCtrl");
			selectSmardDiskDestinationCtrl.Name = "selectSmardDiskDestinationCtrl";
			// 
			// rbOneFile
			// 
			resources.ApplyResources(rbOneFile, "rbOneFile");
			rbOneFile.Checked = true;
			rbOneFile.Name = "rbOneFile";
			rbOneFile.TabStop = true;
			rbOneFile.UseVisualStyleBackColor = true;
			// 
			// lblDestination
			// 
			resources.ApplyResources(lblDestination, "lblDestination");
			lblDestination.Appearance.Font = (System.Drawing.Font)resources.GetObject("lblDestination.Appearance.Font");
			lblDestination.Name = "lblDestination";
			// 
			// DestinationFolder
			// 
			resources.ApplyResources(DestinationFolder, "DestinationFolder");
			DestinationFolder.Name = "DestinationFolder";
			// 
			// checkCreateSubDirectory
			// 
			resources.ApplyResources(checkCreateSubDirectory, "checkCreateSubDirectory");
			checkCreateSubDirectory.Name = "checkCreateSubDirectory";
			checkCreateSubDirectory.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("checkCreateSubDirectory.Properties.Appearance.Font");
			checkCreateSubDirectory.Properties.Appearance.Options.UseFont = true;
			checkCreateSubDirectory.Properties.Caption = resources.GetString("checkCreateSubDirectory.Properties.Caption");
			// 
			// rbBackupDirectory
			// 
			resources.ApplyResources(rbBackupDirectory, "rbBackupDirectory");
			rbBackupDirectory.Name = "rbBackupDirectory";
			rbBackupDirectory.UseVisualStyleBackColor = true;
			// 
			// textBackupFileExtension
			// 
			resources.ApplyResources(textBackupFileExtension, "textBackupFileExtension");
			textBackupFileExtension.MaxLength = 0;
			textBackupFileExtension.Name = "textBackupFileExtension";
			textBackupFileExtension.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("textBackupFileExtension.Properties.Appearance.Font");
			textBackupFileExtension.Properties.Appearance.Options.UseFont = true;
			textBackupFileExtension.ReadOnly = false;
			// 
			// lblBackupFileExtension
			// 
			lblBackupFileExtension.Appearance.Font = (System.Drawing.Font)resources.GetObject("lblBackupFileExtension.Appearance.Font");
			resources.ApplyResources(lblBackupFileExtension, "lblBackupFileExtension");
			lblBackupFileExtension.Name = "lblBackupFileExtension";
			// 
			// lblDestinationFolder
			// 
			lblDestinationFolder.Appearance.Font = (System.Drawing.Font)resources.GetObject("lblDestinationFolder.Appearance.Font");
			resources.ApplyResources(lblDestinationFolder, "lblDestinationFolder");
			lblDestinationFolder.Name = "lblDestinationFolder";
			// 
			// backupDevType
			// 
			resources.ApplyResources(backupDevType, "backupDevType");
			backupDevType.Items = repositoryItemRadioGroup2.Items;
			backupDevType.Name = "backupDevType";
			backupDevType.Properties.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("backupDevType.Properties.Appearance.BackColor");
			backupDevType.Properties.Appearance.Font = (System.Drawing.Font)resources.GetObject("backupDevType.Properties.Appearance.Font");
			backupDevType.Properties.Appearance.Options.UseBackColor = true;
			backupDevType.Properties.Appearance.Options.UseFont = true;
			backupDevType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			// 
			// lbBackupto
			// 
			lbBackupto.Appearance.Font = (System.Drawing.Font)resources.GetObject("lbBackupto.Appearance.Font");
			resources.ApplyResources(lbBackupto, "lbBackupto");
			lbBackupto.Name = "lbBackupto";
			// 
			// tabFileFormat
			// 
			resources.ApplyResources(tabFileFormat, "tabFileFormat");
			tabFileFormat.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("tabFileFormat.Appearance.BackColor");
			tabFileFormat.Appearance.ForeColor = (System.Drawing.Color)resources.GetObject("tabFileFormat.Appearance.ForeColor");
			tabFileFormat.Appearance.Options.UseBackColor = true;
			tabFileFormat.Appearance.Options.UseForeColor = true;
			tabFileFormat.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			tabFileFormat.LookAndFeel.UseDefaultLookAndFeel = false;
			tabFileFormat.Name = "tabFileFormat";
			tabFileFormat.SelectedTabPage = noFileFormat;
			tabFileFormat.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { noFileFormat, useFileFormat });
			// 
			// noFileFormat
			// 
			noFileFormat.Controls.Add(beTimeStamp);
			noFileFormat.Controls.Add(lbTimestamp);
			resources.ApplyResources(noFileFormat, "noFileFormat");
			noFileFormat.Name = "noFileFormat";
			// 
			// beTimeStamp
			// 
			resources.ApplyResources(beTimeStamp, "beTimeStamp");
			beTimeStamp.MinimumSize = new System.Drawing.Size(0, 22);
			beTimeStamp.Name = "beTimeStamp";
			beTimeStamp.TabStop = false;
			beTimeStamp.TextReadOnly = true;
			beTimeStamp.ButtonClick += lbHotLinkClick;
			// 
			// lbTimestamp
			// 
			lbTimestamp.Appearance.Font = (System.Drawing.Font)resources.GetObject("lbTimestamp.Appearance.Font");
			resources.ApplyResources(lbTimestamp, "lbTimestamp");
			lbTimestamp.Name = "lbTimestamp";
			// 
			// useFileFormat
			// 
			useFileFormat.Controls.Add(backupFileFormat);
			useFileFormat.Controls.Add(lbFileFormat);
			resources.ApplyResources(useFileFormat, "useFileFormat");
			useFileFormat.Name = "useFileFormat";
			// 
			// backupFileFormat
			// 
			resources.ApplyResources(backupFileFormat, "backupFileFormat");
			backupFileFormat.Name = "backupFileFormat";
			// 
			// lbFileFormat
			// 
			lbFileFormat.Appearance.Font = (System.Drawing.Font)resources.GetObject("lbFileFormat.Appearance.Font");
			resources.ApplyResources(lbFileFormat, "lbFileFormat");
			lbFileFormat.Name = "lbFileFormat";
			// 
			// SelectDestination
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tabFileFormat);
			Controls.Add(backupDevType);
			Controls.Add(lbBackupto);
			Controls.Add(DestinationFolder);
			Controls.Add(checkCreateSubDirectory);
			Controls.Add(rbBackupDirectory);
			Controls.Add(textBackupFileExtension);
			Controls.Add(lblBackupFileExtension);
			Controls.Add(lblDestinationFolder);
			Controls.Add(rbOneFile);
			Controls.Add(lblDestination);
			Controls.Add(tabCntrl);
			Name = "SelectDestination";
			((System.ComponentModel.ISupportInitialize)repositoryItemRadioGroup2).EndInit();
			((System.ComponentModel.ISupportInitialize)tabCntrl).EndInit();
			tabCntrl.ResumeLayout(false);
			pgTSM.ResumeLayout(false);
			pgDev.ResumeLayout(false);
			pgDev.PerformLayout();
			((System.ComponentModel.ISupportInitialize)lbFiles).EndInit();
			((System.ComponentModel.ISupportInitialize)lbOverwrite.Properties).EndInit();
			pgSmartDisk.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)checkCreateSubDirectory.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)textBackupFileExtension.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)backupDevType.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)tabFileFormat).EndInit();
			tabFileFormat.ResumeLayout(false);
			noFileFormat.ResumeLayout(false);
			noFileFormat.PerformLayout();
			useFileFormat.ResumeLayout(false);
			useFileFormat.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
