using System;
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
	/// Where the differential task writes a full backup's differentials.
	/// </summary>
	public enum SmartDiffBackupSet
	{
		NewFile,
		AppendToFull
	}

	/// <summary>
	/// What the differential task verifies after a backup.
	/// </summary>
	public enum SmartDiffVerification
	{
		None,
		LastBackup,
		FullAndLast
	}

	/// <summary>
	/// When the differential task tells an operator.
	/// </summary>
	public enum SmartDiffNotification
	{
		None,
		OnFailure,
		OnSuccess,
		Always
	}

	/// <summary>
	/// The differential backup task: each run makes a differential backup of each database, or
	/// a full one when the last full is too old, the data changed too much, or, with escalation,
	/// there is none; then it verifies, cleans up old files and tells an operator as chosen.
	/// Its destinations are folders.
	/// </summary>
	public partial class SmartDiffTask
	{
		#region Fields
		private SmartDiffBackupSet backupSet = SmartDiffBackupSet.NewFile;
		private bool verifyExistsPrior, checkAlternateFolder, isDatabasePagesChanged = true, backupEscalation = true;
		private string alternateFolder = string.Empty, agentOperator = string.Empty;
		private int fullBackupUnits = 7, percentChanged = 35, fullDiffBackupRetention = 14, logBackupRetention = 7;
		private SmartDiffVerification verification = SmartDiffVerification.None;
		private SmartDiffNotification notification = SmartDiffNotification.None;
		private bool useBackupCleanup, useFullDiffBackupRetention, useLogBackupRetention;
		#endregion

		public SmartDiffTask()
		{
			DaysOfWeekSelector = Own(new DaysOfWeekSelector());
			DaysOfWeekSelector.Sunday = false;
			ApplyDefaults();
		}

		#region Destination
		protected override NamedDescription[] EngineDeviceTypes
		{
			get
			{
				return new[] { new NamedDescription("Differential folder", EnumBackupDeviceType.DiskSmartDelta), new NamedDescription("Virtual disk", EnumBackupDeviceType.LSVirtualDisk),
					new NamedDescription("Virtual tape", EnumBackupDeviceType.LSVirtualTape) };
			}
		}

		protected override string TypeLine
		{
			get { return null; }
		}

		[Browsable(false), XmlIgnore]
		public override bool ManualCreationTypeEnabled
		{
			get { return true; }
		}

		[Browsable(false), XmlIgnore]
		public override bool CanEnabledCreateSubFolder
		{
			get { return BackupPhisycalDestinationType == EnumBackupDeviceType.Disk; }
		}

		[Browsable(false), XmlIgnore]
		public override bool UseTemplateEnabled
		{
			get { return false; }
		}

		/// <summary>
		/// The differential task is the engine's: its warning shows while the engine is not licensed.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool ShowLicenseMessage
		{
			get { return TaskConnection == null || !TaskConnection.ServerInfo.LiteSpeedDescription.Supported; }
		}

		public SmartDiffBackupSet BackupSet
		{
			get { return backupSet; }
			set { Set(ref backupSet, value, "BackupSet"); }
		}

		[Browsable(false), XmlIgnore]
		public NamedDescription[] BackupSetList
		{
			get
			{
				return new[] { new NamedDescription("Write each backup to a new file", SmartDiffBackupSet.NewFile),
					new NamedDescription("Append differentials to their full backup's file", SmartDiffBackupSet.AppendToFull) };
			}
		}

		/// <summary>
		/// Before a differential, checks that its full backup's file is still there.
		/// </summary>
		public bool VerifyExistsPrior
		{
			get { return verifyExistsPrior; }
			set
			{
				if (Set(ref verifyExistsPrior, value, "VerifyExistsPrior"))
					OnPropertyChanged("CheckAlternateFolderEnabled");
			}
		}

		[Browsable(false), XmlIgnore]
		public bool VerifyExistsPriorEnabled
		{
			get { return BackupPhisycalDestinationType == EnumBackupDeviceType.Disk; }
		}

		/// <summary>
		/// Looks for the full backup in AlternateFolder too.
		/// </summary>
		public bool CheckAlternateFolder
		{
			get { return checkAlternateFolder; }
			set { Set(ref checkAlternateFolder, value, "CheckAlternateFolder"); }
		}

		[Browsable(false), XmlIgnore]
		public bool CheckAlternateFolderEnabled
		{
			get { return verifyExistsPrior && VerifyExistsPriorEnabled; }
		}

		public string AlternateFolder
		{
			get { return alternateFolder; }
			set { Set(ref alternateFolder, (value ?? string.Empty).TrimEnd('\\'), "AlternateFolder"); }
		}
		#endregion

		#region When a full backup is made
		/// <summary>
		/// A full backup is forced when the last is this many days old.
		/// </summary>
		public int FullBackupUnits
		{
			get { return fullBackupUnits; }
			set { Set(ref fullBackupUnits, value, "FullBackupUnits"); }
		}

		/// <summary>
		/// The days of the week no full backup is made on.
		/// </summary>
		public DaysOfWeekSelector DaysOfWeekSelector { get; private set; }

		/// <summary>
		/// Every day is excluded, so no full backup could ever be made.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool CheckWarningDaysOfWeek
		{
			get { return DaysOfWeekSelector.Mask == 127; }
		}

		/// <summary>
		/// The change is the share of modified pages; else the size of the last differential
		/// against the last full backup.
		/// </summary>
		public bool IsDatabasePagesChanged
		{
			get { return isDatabasePagesChanged; }
			set { Set(ref isDatabasePagesChanged, value, "IsDatabasePagesChanged"); }
		}

		[Browsable(false), XmlIgnore]
		public NamedDescription[] DatabaseChangedList
		{
			get { return new[] { new NamedDescription("Changed data pages", true), new NamedDescription("Size of the last differential backup", false) }; }
		}

		/// <summary>
		/// The change, in percent, from which a full backup is made.
		/// </summary>
		public int PercentChanged
		{
			get { return percentChanged; }
			set { Set(ref percentChanged, value, "PercentChanged"); }
		}

		[Browsable(false), XmlIgnore]
		public bool CanModifyEscalation
		{
			get { return true; }
		}

		/// <summary>
		/// A database without a full backup gets one instead of a differential.
		/// </summary>
		public bool BackupEscalation
		{
			get { return backupEscalation; }
			set { Set(ref backupEscalation, value, "BackupEscalation"); }
		}
		#endregion

		#region Verification, cleanup, notification
		public SmartDiffVerification Verification
		{
			get { return verification; }
			set { Set(ref verification, value, "Verification"); }
		}

		/// <summary>
		/// Verifying the full backup with the last needs it in the same file or checked beforehand.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public NamedDescription[] VerificationList
		{
			get
			{
				bool full = backupSet == SmartDiffBackupSet.AppendToFull || verifyExistsPrior;
				return new[] { new NamedDescription("Do not verify", SmartDiffVerification.None), new NamedDescription("Verify the last backup", SmartDiffVerification.LastBackup),
					new NamedDescription("Verify the full backup and the last backup", SmartDiffVerification.FullAndLast, full) };
			}
		}

		[Browsable(false), XmlIgnore]
		public bool CanModifyCleanupOption
		{
			get { return BackupPhisycalDestinationType == EnumBackupDeviceType.Disk; }
		}

		public bool UseBackupCleanup
		{
			get { return useBackupCleanup; }
			set { Set(ref useBackupCleanup, value, "UseBackupCleanup"); }
		}

		public bool UseFullDiffBackupRetention
		{
			get { return useFullDiffBackupRetention; }
			set { Set(ref useFullDiffBackupRetention, value, "UseFullDiffBackupRetention"); }
		}

		public int FullDiffBackupRetention
		{
			get { return fullDiffBackupRetention; }
			set { Set(ref fullDiffBackupRetention, value, "FullDiffBackupRetention"); }
		}

		public bool UseLogBackupRetention
		{
			get { return useLogBackupRetention; }
			set { Set(ref useLogBackupRetention, value, "UseLogBackupRetention"); }
		}

		public int LogBackupRetention
		{
			get { return logBackupRetention; }
			set { Set(ref logBackupRetention, value, "LogBackupRetention"); }
		}

		public SmartDiffNotification Notification
		{
			get { return notification; }
			set
			{
				if (Set(ref notification, value, "Notification"))
					OnPropertyChanged("NotificationEnabled");
			}
		}

		[Browsable(false), XmlIgnore]
		public NamedDescription[] NotificationList
		{
			get
			{
				return new[] { new NamedDescription("Do not notify", SmartDiffNotification.None), new NamedDescription("Notify on failure", SmartDiffNotification.OnFailure),
					new NamedDescription("Notify on success", SmartDiffNotification.OnSuccess), new NamedDescription("Always notify", SmartDiffNotification.Always) };
			}
		}

		[Browsable(false), XmlIgnore]
		public bool NotificationEnabled
		{
			get { return notification != SmartDiffNotification.None; }
		}

		public string AgentOperator
		{
			get { return agentOperator; }
			set { Set(ref agentOperator, value ?? string.Empty, "AgentOperator"); }
		}

		/// <summary>
		/// The agent operators of the plan's server.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public NamedDescription[] OperatorList
		{
			get { return Plan == null ? new NamedDescription[0] : Plan.ServerNames(c => c.QueryHelper.GetOperators().Select(o => o.Name)); }
		}
		#endregion

		#region T-SQL
		public override string BuildSql()
		{
			var sql = new StringBuilder();
			var folders = DestinationBackupList.Cast<ReadWriteBackupDevice>().Select(d => d.PhysicalLocation).ToArray();
			if (folders.Length == 0)
				return string.Empty;
			foreach (DatabaseDescription database in SelectedDescriptions().Where(d => d.State == "ONLINE"))
			{
				string name = database.Name;
				var declarations = new StringBuilder("DECLARE @full AS bit = 0\r\nDECLARE @file AS nvarchar(260)\r\n");
				var body = new StringBuilder();
				body.Append(FullCondition(name));
				if (verifyExistsPrior && VerifyExistsPriorEnabled)
					body.Append(FullFileCondition(name));
				body.Append("BEGIN TRY\r\n");
				body.Append("IF @full = 1\r\n\t").Append(Backup(declarations, name, folders, "Full", "INIT")).Append("\r\nELSE\r\n");
				if (backupSet == SmartDiffBackupSet.AppendToFull)
					body.Append("BEGIN\r\n\t").Append(LastFullFile(name))
						.Append("\tBACKUP DATABASE ").Append(Quote(name)).Append(" TO DISK = @file WITH DIFFERENTIAL, NOINIT, NAME = ").Append(RunTimeValue(declarations, "@DiffName", SetName(name, "Diff"))).Append("\r\nEND\r\n");
				else
					body.Append("\t").Append(Backup(declarations, name, folders, "Diff", "DIFFERENTIAL, INIT")).Append("\r\n");
				if (verification != SmartDiffVerification.None)
					body.Append(Verify(name));
				if (notification == SmartDiffNotification.OnSuccess || notification == SmartDiffNotification.Always)
					body.Append(Notify(name, "succeeded"));
				body.Append("END TRY\r\nBEGIN CATCH\r\n");
				if (notification == SmartDiffNotification.OnFailure || notification == SmartDiffNotification.Always)
					body.Append(Notify(name, "failed"));
				body.Append("\t;THROW\r\nEND CATCH\r\n");
				sql.Append(InDatabase(name, declarations.Append(body).ToString()));
			}
			if (useBackupCleanup && CanModifyCleanupOption)
				foreach (string folder in folders)
				{
					if (useFullDiffBackupRetention)
						sql.Append(CleanupStatement(folder, BackupFileExtension, CreateSubFolder, "DATEADD(day, -" + fullDiffBackupRetention + ", GETDATE())"));
					if (useLogBackupRetention)
						sql.Append(CleanupStatement(folder, "trn", CreateSubFolder, "DATEADD(day, -" + logBackupRetention + ", GETDATE())"));
				}
			return sql.ToString();
		}

		/// <summary>
		/// Sets @full when the database gets a full backup this run.
		/// </summary>
		private string FullCondition(string database)
		{
			string name = Literal(database);
			string last = "(SELECT MAX(backup_finish_date) FROM msdb.dbo.backupset WHERE database_name = " + name + " AND type = 'D')";
			string change = isDatabasePagesChanged
				? "(SELECT 100.0 * SUM(modified_extent_page_count) / NULLIF(SUM(allocated_extent_page_count), 0) FROM " + Quote(database) + ".sys.dm_db_file_space_usage)"
				: "(SELECT 100.0 * MAX(CASE WHEN type = 'I' THEN backup_size END) / NULLIF(MAX(CASE WHEN type = 'D' THEN backup_size END), 0) FROM msdb.dbo.backupset " +
				  "WHERE database_name = " + name + " AND backup_set_id IN (SELECT MAX(backup_set_id) FROM msdb.dbo.backupset WHERE database_name = " + name + " GROUP BY type))";
			var excluded = Enum.GetValues(typeof(DayOfWeek)).Cast<DayOfWeek>()
				.Where(d => (DaysOfWeekSelector.Mask & (1 << (int)d)) != 0)
				.Select(d => Literal(CultureInfo.InvariantCulture.DateTimeFormat.GetDayName(d))).ToArray();
			var sql = new StringBuilder();
			if (backupEscalation)
				sql.Append("IF ").Append(last).Append(" IS NULL SET @full = 1\r\n");
			sql.Append("IF ").Append(excluded.Length == 0 ? "1 = 1" : "DATENAME(weekday, GETDATE()) NOT IN (" + string.Join(", ", excluded) + ")")
				.Append(" AND (DATEDIFF(day, ").Append(last).Append(", GETDATE()) >= ").Append(fullBackupUnits)
				.Append(" OR ").Append(change).Append(" >= ").Append(percentChanged).Append(") SET @full = 1\r\n");
			return sql.ToString();
		}

		/// <summary>
		/// Sets @file to the file of the database's last full backup.
		/// </summary>
		private static string LastFullFile(string database)
		{
			return "SELECT TOP 1 @file = mf.physical_device_name FROM msdb.dbo.backupset AS bs JOIN msdb.dbo.backupmediafamily AS mf ON mf.media_set_id = bs.media_set_id " +
				"WHERE bs.database_name = " + Literal(database) + " AND bs.type = 'D' ORDER BY bs.backup_finish_date DESC\r\n";
		}

		/// <summary>
		/// Sets @full when the last full backup's file is neither where it was written nor, where
		/// asked, in the alternate folder.
		/// </summary>
		private string FullFileCondition(string database)
		{
			var sql = new StringBuilder(LastFullFile(database)).Append("DECLARE @exists AS int = 0\r\nIF @file IS NOT NULL\r\nBEGIN\r\n\tEXECUTE master.dbo.xp_fileexist @file, @exists OUTPUT\r\n");
			if (checkAlternateFolder && alternateFolder.Length > 0)
				sql.Append("\tDECLARE @alternate AS nvarchar(260) = ").Append(Literal(alternateFolder + "\\")).Append(" + RIGHT(@file, CHARINDEX(N'\\', REVERSE(@file)) - 1)\r\n")
					.Append("\tIF @exists = 0 EXECUTE master.dbo.xp_fileexist @alternate, @exists OUTPUT\r\n");
			return sql.Append("END\r\nIF @exists = 0 SET @full = 1\r\n").ToString();
		}

		/// <summary>
		/// The backup of the kind to a file in each folder, its names declared as the run makes them.
		/// </summary>
		private string Backup(StringBuilder declarations, string database, string[] folders, string kind, string options)
		{
			string setName = SetName(database, kind);
			string devices = string.Join(", ", folders.Select((f, i) =>
				"DISK = " + RunTimeValue(declarations, "@" + kind + "File" + (i + 1), InFolder(f, database, setName + "." + BackupFileExtension))).ToArray());
			return "BACKUP DATABASE " + Quote(database) + " TO " + devices + " WITH " + options + ", NAME = " + RunTimeValue(declarations, "@" + kind + "Name", setName);
		}

		/// <summary>
		/// RESTORE VERIFYONLY of the newest backup set, and of the full one with it.
		/// </summary>
		private string Verify(string database)
		{
			string name = Literal(database);
			string sets = "SELECT DISTINCT mf.physical_device_name FROM msdb.dbo.backupset AS bs JOIN msdb.dbo.backupmediafamily AS mf ON mf.media_set_id = bs.media_set_id " +
				"WHERE bs.backup_set_id IN (SELECT MAX(backup_set_id) FROM msdb.dbo.backupset WHERE database_name = " + name +
				(verification == SmartDiffVerification.FullAndLast ? " UNION SELECT MAX(backup_set_id) FROM msdb.dbo.backupset WHERE database_name = " + name + " AND type = 'D'" : string.Empty) + ")";
			return "\tDECLARE @verify AS nvarchar(260)\r\n\tDECLARE files CURSOR LOCAL FOR " + sets + "\r\n\tOPEN files\r\n\tFETCH NEXT FROM files INTO @verify\r\n" +
				"\tWHILE @@FETCH_STATUS = 0\r\n\tBEGIN\r\n\t\tRESTORE VERIFYONLY FROM DISK = @verify WITH NOUNLOAD\r\n\t\tFETCH NEXT FROM files INTO @verify\r\n\tEND\r\n\tCLOSE files\r\n";
		}

		private string Notify(string database, string outcome)
		{
			string subject = "Differential backup of " + database + " " + outcome;
			return "\tEXECUTE msdb.dbo.sp_notify_operator @name = " + Literal(agentOperator) + ", @subject = " + Literal(subject) +
				", @body = " + Literal(subject + " on " + (TaskConnection == null ? string.Empty : TaskConnection.ServerName) + ".") + "\r\n";
		}
		#endregion
	}
}
