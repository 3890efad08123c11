/*
 * Builds the T-SQL for a full, differential or log backup of each selected online database, and
 * keeps the task's option flags consistent for a bound editor. BuildSql picks the destination
 * devices for each database, writes the BACKUP statement with its filegroup clause and WITH
 * options, then the optional verify and log shrink, and wraps the result with InDatabase. After
 * all databases it may add one cleanup statement per backup folder. Most of the *Enabled
 * properties derive from planBackupType or backupTailLog, so the setters raise change
 * notifications for these too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceTask
{
	/// <summary>
	/// The backup task: a full, differential or log backup of the selected databases, or of
	/// filegroups and files of one database, with its options.
	/// </summary>
	public partial class LiteSpeedBackupTask
	{
		#region Fields
		private PlanBackupType planBackupType = PlanBackupType.Full;
		private bool isFileGroupBackupAction;
		private string fileGroupsFiles = string.Empty;
		private bool useExpiration;
		private bool inDays = true;
		private int retainDays = 14;
		/// <summary>
		/// Evaluated when the instance is created, so the default expiry date falls 14 days after
		/// that day, the same span as the default RetainDays.
		/// </summary>
		private DateTime expireDate = DateTime.Today.AddDays(14);
		private bool verifyIntegrity;
		private bool removeOlderThan;
		private bool backupCopyOnly;
		private bool backupTailLog;
		private bool shrinkLog;
		private CompressionOption backupCompressionOption = CompressionOption.ServerDefault;
		#endregion

		public LiteSpeedBackupTask()
		{
			OlderThanTimeUnit = Own(new OlderThanTime());
			AdvancedOptions = Own(new LiteSpeedAdvOptEdit(this));
			TSMStorage = Own(new TSMCoreClass());
			// The exact-type check keeps ApplyDefaults from running here when a derived type is
			// constructed.
			if (GetType() == typeof(LiteSpeedBackupTask))
				ApplyDefaults();
		}

		#region General
		public PlanBackupType PlanBackupType
		{
			get { return planBackupType; }
			set
			{
				// When Set reports no change, no dependent notifications are raised.
				if (!Set(ref planBackupType, value, "PlanBackupType"))
					return;
				// A log backup cannot target filegroups, so switching to it clears the filegroup
				// choice and, through that setter, also notifies IsDatabaseBackupAction.
				if (value == PlanBackupType.TransactionLog)
					IsFileGroupBackupAction = false;
				// Each of these getters reads planBackupType, so bindings must re-read them after
				// every change of type.
				foreach (string name in new[] { "BackupAction", "CanSelectBackupComponent", "BackupCopyOnlyEnabled", "BackupTailLogEnabled", "ShrinkLogEnabled" })
					OnPropertyChanged(name);
			}
		}

		protected override string TypeLine
		{
			// First throws when no entry of PlanBackupTypeList carries the current type.
			get { return "Type: " + PlanBackupTypeList.First(t => (PlanBackupType)t.Value == planBackupType).Name; }
		}

		protected override bool IsValidForBackup(DatabaseDescription database)
		{
			// Only a log backup is refused, and only for a database in SIMPLE recovery; full and
			// differential backups accept any recovery model.
			return planBackupType != PlanBackupType.TransactionLog || database.RecoveryModel != RecoveryModel.SIMPLE;
		}

		/// <summary>
		/// Files and filegroups can be chosen for a full or differential backup of one database.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool CanSelectBackupComponent
		{
			// For example, a differential backup with two selected databases gives false, and so
			// does a log backup with one.
			get { return planBackupType != PlanBackupType.TransactionLog && SelectedDatabases.Count == 1; }
		}

		[XmlIgnore]
		public bool IsDatabaseBackupAction
		{
			get { return !IsFileGroupBackupAction; }
			set { IsFileGroupBackupAction = !value; }
		}

		public bool IsFileGroupBackupAction
		{
			get { return isFileGroupBackupAction; }
			set
			{
				// IsDatabaseBackupAction is the inverse of this flag, so its binding is refreshed
				// too.
				if (Set(ref isFileGroupBackupAction, value, "IsFileGroupBackupAction"))
					OnPropertyChanged("IsDatabaseBackupAction");
			}
		}

		/// <summary>
		/// The chosen filegroups and files, e.g. "[PRIMARY], [ARCHIVE.Archive2]".
		/// </summary>
		public string FileGroupsFiles
		{
			get { return fileGroupsFiles; }
			// Null is stored as empty, which keeps the Split in FileGroupsSql working.
			set { Set(ref fileGroupsFiles, value ?? string.Empty, "FileGroupsFiles"); }
		}

		/// <summary>
		/// The filegroups of the first selected database, with their files.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public List<DatabaseFilegroup> FileGroupList
		{
			// Indexes the first selected database, so at least one must be selected; each read
			// runs a new query.
			get { return TaskConnection.QueryHelper.GetFilegroups(SelectedDatabases[0].ToString()); }
		}
		#endregion

		#region Options
		[Browsable(false), XmlIgnore]
		public bool CanChangeExpiration
		{
			// Options adds RETAINDAYS or EXPIREDATE only while this is true, so UseExpiration has
			// no effect on other device types.
			get { return BackupPhisycalDestinationType == EnumBackupDeviceType.Disk || BackupPhisycalDestinationType == EnumBackupDeviceType.Tape; }
		}

		public bool UseExpiration
		{
			get { return useExpiration; }
			set
			{
				// OnUseExpirationDate reads both UseExpiration and InDays.
				if (Set(ref useExpiration, value, "UseExpiration"))
					OnPropertyChanged("OnUseExpirationDate");
			}
		}

		/// <summary>
		/// The backup expires after RetainDays; else on ExpireDate.
		/// </summary>
		public bool InDays
		{
			get { return inDays; }
			set
			{
				if (Set(ref inDays, value, "InDays"))
					OnPropertyChanged("OnUseExpirationDate");
			}
		}

		public int RetainDays
		{
			get { return retainDays; }
			set { Set(ref retainDays, value, "RetainDays"); }
		}

		public DateTime ExpireDate
		{
			get { return expireDate; }
			set { Set(ref expireDate, value, "ExpireDate"); }
		}

		[Browsable(false), XmlIgnore]
		public bool OnUseExpirationDate
		{
			get { return useExpiration && !inDays; }
		}

		public bool VerifyIntegrity
		{
			get { return verifyIntegrity; }
			set { Set(ref verifyIntegrity, value, "VerifyIntegrity"); }
		}

		/// <summary>
		/// Deletes the backup files older than OlderThanTimeUnit after the backups.
		/// </summary>
		public bool RemoveOlderThan
		{
			get { return removeOlderThan; }
			set { Set(ref removeOlderThan, value, "RemoveOlderThan"); }
		}

		public OlderThanTime OlderThanTimeUnit { get; private set; }

		[Browsable(false), XmlIgnore]
		public bool BackupCopyOnlyEnabled
		{
			// With a differential backup, Options drops COPY_ONLY even if BackupCopyOnly is set.
			get { return planBackupType != PlanBackupType.Differential; }
		}

		public bool BackupCopyOnly
		{
			get { return backupCopyOnly; }
			set { Set(ref backupCopyOnly, value, "BackupCopyOnly"); }
		}

		[Browsable(false), XmlIgnore]
		public bool BackupTailLogEnabled
		{
			get { return planBackupType == PlanBackupType.TransactionLog; }
		}

		/// <summary>
		/// The log backup leaves the database restoring (a tail-log backup).
		/// </summary>
		public bool BackupTailLog
		{
			get { return backupTailLog; }
			set
			{
				// ShrinkLogEnabled turns false while the tail-log option is on.
				if (Set(ref backupTailLog, value, "BackupTailLog"))
					OnPropertyChanged("ShrinkLogEnabled");
			}
		}

		/// <summary>
		/// The log can be shrunk after a log backup that leaves the database online.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool ShrinkLogEnabled
		{
			// For example, a log backup with BackupTailLog on gives false, so BuildSql writes no
			// shrink even when ShrinkLog is set.
			get { return planBackupType == PlanBackupType.TransactionLog && !backupTailLog; }
		}

		/// <summary>
		/// Shrinks the database's log file after its log backup.
		/// </summary>
		public bool ShrinkLog
		{
			get { return shrinkLog; }
			set { Set(ref shrinkLog, value, "ShrinkLog"); }
		}

		public CompressionOption BackupCompressionOption
		{
			get { return backupCompressionOption; }
			set { Set(ref backupCompressionOption, value, "BackupCompressionOption"); }
		}

		[Browsable(false), XmlIgnore]
		public NamedDescription[] CompressionOptionList
		{
			get
			{
				return new[] { new NamedDescription("Use the default server setting", CompressionOption.ServerDefault),
					new NamedDescription("Compress backup", CompressionOption.Compress), new NamedDescription("Do not compress backup", CompressionOption.NoCompress) };
			}
		}

		/// <summary>
		/// The server's own compression: from SQL Server 2008 on, and not on the engine.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool CompressionOptionEnabled
		{
			// A null connection or a server major version below 10 gives false, and then no
			// COMPRESSION option is written.
			get { return !LiteSpeedEnabled && TaskConnection != null && TaskConnection.ServerMajorVersion >= 10; }
		}
		#endregion

		#region T-SQL
		public override string BuildSql()
		{
			var sql = new StringBuilder();
			// Databases that are not ONLINE, or that IsValidForBackup rejects, are skipped without
			// producing any statement.
			foreach (DatabaseDescription database in SelectedDescriptions().Where(d => IsValidForBackup(d) && d.State == "ONLINE"))
			{
				string name = database.Name;
				var body = new StringBuilder();
				// In automatic mode the device is one disk file named for the database and backup
				// type and declared in body; otherwise the configured destination devices are
				// used.
				string devices = AutoCreationType
					? "DISK = " + RunTimeValue(body, "@file", MadeFileName(DestinationAutoFolderPath, name, planBackupType))
					: DestinationDevices();
				// A database with no destination devices produces nothing.
				if (devices.Length == 0)
					continue;
				// The set name goes into body through RunTimeValue, like the file name, before the
				// BACKUP text is appended.
				string setName = RunTimeValue(body, "@name", SetName(name, "backup"));
				body.Append(planBackupType == PlanBackupType.TransactionLog ? "BACKUP LOG " : "BACKUP DATABASE ").Append(Quote(name));
				// The filegroup clause is ignored for log backups even when
				// IsFileGroupBackupAction is still set.
				if (isFileGroupBackupAction && planBackupType != PlanBackupType.TransactionLog)
					body.Append(FileGroupsSql());
				body.Append(" TO ").Append(devices).Append(" WITH ").Append(string.Join(", ", Options(setName).ToArray())).Append("\r\n");
				if (verifyIntegrity)
					body.Append(VerifyStatement(name, devices));
				// Both flags are checked, so a stored ShrinkLog has no effect unless this is a log
				// backup without the tail-log option.
				if (shrinkLog && ShrinkLogEnabled)
					body.Append("USE ").Append(Quote(name)).Append("\r\nDBCC SHRINKFILE(2)\r\n");
				sql.Append(InDatabase(name, body.ToString()));
			}
			// Cleanup runs once, after all databases, and only when no destination creation type
			// is set.
			if (removeOlderThan && (CreateOldStyle || LiteSpeedEnabled) && DestinationCreationType == Attributes.DestinationCreationType.None)
				foreach (string[] folder in CleanupFolders())
					sql.Append(CleanupStatement(folder[0], folder[1], AutoCreationType && CreateSubFolder, OlderThanTimeUnit.SqlMoment()));
			return sql.ToString();
		}

		/// <summary>
		/// "[FG1], [FG2.F1]" as FILEGROUP = N'FG1', FILE = N'F1'.
		/// </summary>
		private string FileGroupsSql()
		{
			var parts = new List<string>();
			foreach (string entry in fileGroupsFiles.Split(','))
			{
				// Example: "[PRIMARY], [ARCHIVE.Archive2]" splits into "PRIMARY" and
				// "ARCHIVE.Archive2"; the first becomes FILEGROUP = PRIMARY, and the second
				// becomes FILE = Archive2.
				string item = entry.Trim().TrimStart('[').TrimEnd(']');
				if (item.Length == 0)
					continue;
				// Everything after the first dot is taken as the file name, and the filegroup part
				// in front of it is dropped.
				int dot = item.IndexOf('.');
				parts.Add(dot < 0 ? "FILEGROUP = " + Literal(item) : "FILE = " + Literal(item.Substring(dot + 1)));
			}
			// The leading space separates the clause from the quoted database name.
			return " " + string.Join(", ", parts.ToArray());
		}

		private IEnumerable<string> Options(string setName)
		{
			// The options are yielded in a fixed order and joined with commas after WITH.
			if (planBackupType == PlanBackupType.Differential)
				yield return "DIFFERENTIAL";
			if (backupCopyOnly && BackupCopyOnlyEnabled)
				yield return "COPY_ONLY";
			if (backupTailLog && BackupTailLogEnabled)
				yield return "NO_TRUNCATE, NORECOVERY";
			if (useExpiration && CanChangeExpiration)
				yield return inDays ? "RETAINDAYS = " + retainDays : "EXPIREDATE = " + Literal(expireDate.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture));
			yield return "NOFORMAT";
			// INIT is written only for manual creation set to overwrite; every other case appends
			// with NOINIT.
			yield return ManualCreationType && ExistingBackupsAction == FileWriteMode.Overwrite ? "INIT" : "NOINIT";
			yield return "NAME = " + setName;
			yield return "SKIP, REWIND, NOUNLOAD";
			// With ServerDefault no compression option is written, so the server's own setting
			// applies.
			if (CompressionOptionEnabled && backupCompressionOption != CompressionOption.ServerDefault)
				yield return backupCompressionOption == CompressionOption.Compress ? "COMPRESSION" : "NO_COMPRESSION";
			yield return "STATS = 10";
		}

		/// <summary>
		/// The folders and extensions the cleanup deletes old backup files from.
		/// </summary>
		private IEnumerable<string[]> CleanupFolders()
		{
			// Automatic mode has one folder, derived from the automatic path with an empty name
			// for the type.
			if (AutoCreationType)
				return new[] { new[] { MadeFolder(DestinationAutoFolderPath, string.Empty, planBackupType), BackupFileExtension } };
			// Only physical file devices whose path contains a backslash count; the folder is the
			// text before the last backslash, and the extension is taken without its dot. For
			// example, C:\Bak\a.bak and c:\bak\b.BAK give the same key ignoring case, so only the
			// first is kept.
			return DestinationBackupList.Cast<ReadWriteBackupDevice>()
				.Where(d => !d.IsLogical && d.Type == LiteSpeedBackupDeviceType.File && d.PhysicalLocation.Contains("\\"))
				.Select(d => new[] { d.PhysicalLocation.Substring(0, d.PhysicalLocation.LastIndexOf('\\')), System.IO.Path.GetExtension(d.PhysicalLocation).TrimStart('.') })
				.GroupBy(f => f[0] + "|" + f[1], StringComparer.OrdinalIgnoreCase).Select(g => g.First());
		}
		#endregion
	}
}
