using System;
using System.Collections;
using System.Linq;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenancePlan;
using Quest.MaintenancePlan.PL.MaintenanceSubplan;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils.Browser;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Xunit;

namespace Quest.MaintenancePlan.Tests
{
	public class BackupTaskTests
	{
		private const string Stamp = "FORMAT(@now, N'yyyy_MM_dd_HHmmss', N'en-US')";

		private static T NewTask<T>(params string[] databases) where T : BackupTask
		{
			CoreMaintenancePlan plan = new CoreMaintenancePlan();
			CoreConnection connection = plan.MakeNewConnection();
			connection.ServerName = "(local)";
			connection.Parent = plan;
			CoreMaintenanceSubplan subplan = (CoreMaintenanceSubplan)plan.MakeNew();
			T task = (T)subplan.MakeNew(typeof(T));
			// The selection type is set before ticking. A requested name that is not among
			// PermissibleDatabases is skipped without error, so NewTask with no names selects
			// nothing.
			task.DatabasesSelectedList.DatabaseSelectionType = DatabaseSelectionType.AtLeastOne;
			foreach (StateDescriptor item in task.DatabasesSelectedList.PermissibleDatabases.Where(d => databases.Contains(d.Name)))
				item.Checked = true;
			return task;
		}

		private static ReadWriteBackupDevice File(string path)
		{
			// A disk destination whose name and physical path are both the given path.
			return new ReadWriteBackupDevice(path, path, LiteSpeedBackupDeviceType.SQLiteSpeed) { DeviceType = EnumBackupDeviceType.Disk };
		}

		private static LiteSpeedBackupTask ToFiles(params string[] paths)
		{
			LiteSpeedBackupTask task = NewTask<LiteSpeedBackupTask>("Sales");
			// With manual creation the listed files themselves become the destinations, written as
			// literal DISK = N'…' clauses instead of the @file variable.
			task.ManualCreationType = true;
			task.DestinationBackupList = new ArrayList(paths.Select(File).ToArray());
			return task;
		}

		[Fact]
		public void FullDifferentialAndLogBackupsOfTheSelectedDatabases()
		{
			LiteSpeedBackupTask task = NewTask<LiteSpeedBackupTask>("Sales", "Staging");
			task.DestinationAutoFolderPath = @"C:\Backup\";
			string sql = task.SqlBatchCommands;
			// With the auto folder C:\Backup\, each database gets @now, @file and @name
			// declarations. For Sales, @file is N'C:\Backup\Sales_backup_' plus the stamp plus
			// N'.bak'. The default options are NOFORMAT and NOINIT.
			Assert.Contains("DECLARE @now AS datetime = GETDATE()\r\nDECLARE @file AS nvarchar(260) = N'C:\\Backup\\Sales_backup_' + " + Stamp + " + N'.bak'\r\n"
				+ "DECLARE @name AS nvarchar(260) = N'Sales_backup_' + " + Stamp + "\r\nBACKUP DATABASE [Sales] TO DISK = @file WITH NOFORMAT, NOINIT, NAME = @name", sql);
			Assert.Contains("BACKUP DATABASE [Staging] TO", sql);

			task.PlanBackupType = PlanBackupType.Differential;
			Assert.Contains("Type: Differential", task.Description);
			// Switching to differential puts DIFFERENTIAL ahead of the other WITH options.
			Assert.Contains("[Sales] TO DISK = @file WITH DIFFERENTIAL, ", task.SqlBatchCommands);
			task.PlanBackupType = PlanBackupType.TransactionLog;
			task.BackupTailLog = true;
			// A log backup with the tail-log option adds NO_TRUNCATE and NORECOVERY.
			Assert.Contains("BACKUP LOG [Sales] TO DISK = @file WITH NO_TRUNCATE, NORECOVERY, ", task.SqlBatchCommands);
			sql = task.SqlBatchCommands;
			// A wait of over a second would change any second-resolution stamp fixed at build
			// time, so equal text shows that the time is read only by GETDATE() when the batch
			// runs.
			System.Threading.Thread.Sleep(1100);
			Assert.Equal(sql, task.SqlBatchCommands);
		}

		[Fact]
		public void FileAndFilegroupBackupNamesTheChosenParts()
		{
			LiteSpeedBackupTask task = ToFiles(@"C:\Backup\Sales.bak");
			Assert.True(task.CanSelectBackupComponent);
			// The filegroups the task offers for Sales, in the order the task lists them.
			Assert.Equal(new[] { "ARCHIVE", "PRIMARY" }, task.FileGroupList.Select(f => f.Name));
			task.IsFileGroupBackupAction = true;
			// Bracketed entries name the parts to back up. [PRIMARY] becomes FILEGROUP =
			// N'PRIMARY', and [ARCHIVE.Sales_Archive] becomes FILE = N'Sales_Archive'.
			task.FileGroupsFiles = "[PRIMARY], [ARCHIVE.Sales_Archive]";
			Assert.Contains("BACKUP DATABASE [Sales] FILEGROUP = N'PRIMARY', FILE = N'Sales_Archive' TO DISK", task.SqlBatchCommands);
			task.PlanBackupType = PlanBackupType.TransactionLog;
			// Switching to a log backup clears the file and filegroup choice and the option to
			// choose parts.
			Assert.False(task.IsFileGroupBackupAction);
			Assert.False(task.CanSelectBackupComponent);
		}

		[Fact]
		public void DestinationsOfFilesTapesAndDevices()
		{
			LiteSpeedBackupTask task = ToFiles(@"C:\Backup\a.bak", @"D:\Backup\b.bak");
			// Two files give comma-separated DISK clauses in the order they were listed.
			Assert.Contains(@"TO DISK = N'C:\Backup\a.bak', DISK = N'D:\Backup\b.bak' WITH", task.SqlBatchCommands);

			task.BackupPhisycalDestinationType = EnumBackupDeviceType.Tape;
			Assert.True(task.TapeControlVisible);
			string tape = ((BackupMedia)task.BackupTapeList[0]).Name;
			task.DestinationBackupList = new ArrayList { new ReadWriteBackupDevice(tape, tape, LiteSpeedBackupDeviceType.SQLiteSpeed) { DeviceType = EnumBackupDeviceType.Tape } };
			// The first tape that BackupTapeList offers is written as the TAPE path \\.\Tape0.
			Assert.Contains(@"TO TAPE = N'\\.\Tape0' WITH", task.SqlBatchCommands);

			// With the tape type only the tape device is listed. After switching back to disk, the
			// list includes SalesDevice, which is written by its bracketed name.
			Assert.Equal(new[] { "TapeDevice" }, task.BackupDeviceList.Cast<ReadWriteBackupDevice>().Select(d => d.Name));
			task.BackupPhisycalDestinationType = EnumBackupDeviceType.Disk;
			ReadWriteBackupDevice device = task.BackupDeviceList.Cast<ReadWriteBackupDevice>().Single(d => d.Name == "SalesDevice");
			task.DestinationBackupList = new ArrayList { device };
			Assert.Contains("TO [SalesDevice] WITH", task.SqlBatchCommands);
			IBackupMediaSetContent(task, device);
		}

		[Fact]
		public void BrowserCreatesBackupDevicesButNoFolderOnTheServerNode()
		{
			LiteSpeedBackupTask task = NewTask<LiteSpeedBackupTask>();
			var browser = new SQLBrowserHelper(task.TaskConnection);
			// BackupHelper.Create returns a device under C:\Backup named after the device with
			// .bak. The task's device list then includes it.
			Assert.Equal(@"C:\Backup\WeeklyDevice.bak", browser.BackupHelper.Create("WeeklyDevice", "WeeklyDevice").Path);
			Assert.Contains("WeeklyDevice", task.BackupDeviceList.Cast<ReadWriteBackupDevice>().Select(d => d.Name));
			// Creating a folder on the server node is refused with NotSupportedException.
			Assert.Throws<NotSupportedException>(() => browser.Create("New Folder", "New Folder"));
		}

		/// <summary>
		/// What the content form shows for a destination: the medium's sets as the server reads them.
		/// </summary>
		private static void IBackupMediaSetContent(BackupTask task, ReadWriteBackupDevice device)
		{
			var mediaSet = task.TaskConnection.QueryHelper.GetMediaSet(new BackupMedia(device.Name, device.PhysicalLocation, device.Type));
			Assert.Equal("SalesDevice", mediaSet.Name);
			// The set read back must be named SalesDevice and hold exactly one backup, of
			// Inventory. Single throws if there are none or several.
			Assert.Equal("Inventory", mediaSet.BackupContent.Single().DatabaseName);
		}

		[Fact]
		public void FilePerDatabaseInSubfoldersWithTimeStamp()
		{
			LiteSpeedBackupTask task = NewTask<LiteSpeedBackupTask>("Sales");
			task.DestinationAutoFolderPath = @"%DEFAULTDIR%\%SERVER%";
			task.CreateSubFolder = true;
			task.BackupFileExtension = ".full";
			task.TimestampSuffix = "yy-M-d";
			// %DEFAULTDIR% becomes C:\Backup and %SERVER% becomes SQLHOST. CreateSubFolder adds a
			// folder named Sales, the extension is .full, and the suffix format yy-M-d is passed
			// to FORMAT.
			Assert.Contains(@"@file AS nvarchar(260) = N'C:\Backup\SQLHOST\Sales\Sales_backup_' + FORMAT(@now, N'yy-M-d', N'en-US') + N'.full'", task.SqlBatchCommands);
		}

		[Fact]
		public void TimeStampSuffixReadsBackItsParts()
		{
			CustomSuffix suffix = new CustomSuffix { FormatDate = "yyMMMd" };
			Assert.False(suffix.UseCharDivider);
			Assert.Equal(SuffixType.Date, suffix.SuffixType);
			// "yyMMMd" is split into its year, month and day parts, with no divider.
			Assert.Equal(new[] { "yy", "MMM", "d" }, new[] { suffix.FmtYear, suffix.FmtMonth, suffix.FmtDay });
			suffix.UseCharDivider = true;
			suffix.CharDivider = "-";
			suffix.SuffixType = SuffixType.DateTime;
			// With the divider "-" and date and time, 14 December 2026 at 07:05:09 gives 26, Dec
			// and 14 joined by dividers, then 070509 after one more divider.
			Assert.Equal("26-Dec-14-070509", suffix.Expand(new DateTime(2026, 12, 14, 7, 5, 9)));
			suffix.Display = "Sales_backup_{0}.bak";
			suffix.SetToDefault();
			// After SetToDefault the display shows the default stamp, four-digit year, month, day
			// and six-digit time joined by underscores, the same format as Stamp.
			Assert.Matches(@"^Sales_backup_\d{4}_\d\d_\d\d_\d{6}\.bak$", suffix.ToString());
		}

		[Fact]
		public void ExpirationVerifyAndCleanupOfOlderFiles()
		{
			LiteSpeedBackupTask task = ToFiles(@"C:\Backup\Sales.bak");
			task.UseExpiration = true;
			task.RetainDays = 30;
			// Expiration in days gives RETAINDAYS = 30.
			Assert.Contains("RETAINDAYS = 30,", task.SqlBatchCommands);
			task.InDays = false;
			task.ExpireDate = new DateTime(2027, 1, 31);
			Assert.True(task.OnUseExpirationDate);
			// An expiry date instead of days is written as an ISO date-time literal.
			Assert.Contains("EXPIREDATE = N'2027-01-31T00:00:00',", task.SqlBatchCommands);

			task.VerifyIntegrity = true;
			Assert.Contains(@"RESTORE VERIFYONLY FROM DISK = N'C:\Backup\Sales.bak' WITH FILE = @backupSetId", task.SqlBatchCommands);
			task.AutoCreationType = true;
			task.DestinationAutoFolderPath = @"C:\Backup\%Y";
			// Verification points at the literal path for manual files and at @file once automatic
			// creation is on.
			Assert.Contains("RESTORE VERIFYONLY FROM DISK = @file WITH FILE = @backupSetId", task.SqlBatchCommands);

			task.RemoveOlderThan = true;
			// Removing older files adds nothing to the batch until the plan's CreateOldStyle is
			// set.
			Assert.DoesNotContain("xp_delete_file", task.SqlBatchCommands);
			task.Plan.CreateOldStyle = true;
			task.OlderThanTimeUnit.OlderThanTimeUnitType = TimeUnit.Days;
			// %Y in the folder becomes FORMAT(@now, N'yyyy'). The test never sets the count of 4,
			// so the expected cut-off rests on the task's starting value.
			Assert.Contains("DECLARE @folder AS nvarchar(260) = N'C:\\Backup\\' + FORMAT(@now, N'yyyy', N'en-US')\r\n"
				+ "DECLARE @olderThan AS datetime = DATEADD(day, -4, GETDATE())\r\nEXECUTE master.dbo.xp_delete_file 0, @folder, N'bak', @olderThan, 0", task.SqlBatchCommands);
		}

		[Fact]
		public void AppendOrOverwriteOnlyForChosenFiles()
		{
			LiteSpeedBackupTask task = ToFiles(@"C:\Backup\Sales.bak");
			task.ExistingBackupsAction = FileWriteMode.Overwrite;
			// Overwrite turns NOINIT into INIT for chosen files.
			Assert.Contains("NOFORMAT, INIT,", task.SqlBatchCommands);
			task.AutoCreationType = true;
			Assert.False(task.ManualCreationTypeEnabled);
			// Automatic creation disables manual creation, and the batch goes back to NOINIT even
			// though Overwrite is still set.
			Assert.Contains("NOFORMAT, NOINIT,", task.SqlBatchCommands);
		}

		[Fact]
		public void LogBackupOfSimpleRecoveryDatabasesIsRefused()
		{
			LiteSpeedBackupTask task = NewTask<LiteSpeedBackupTask>("Sales", "Inventory", "Reports");
			Assert.True(task.CheckDatabaseValidForBackup());
			// The three databases pass the backup check but fail the availability-group check.
			Assert.False(task.CheckDatabaseValidForAgBackup());
			task.PlanBackupType = PlanBackupType.TransactionLog;
			Assert.False(task.CheckDatabaseValidForBackup());
			// As a log backup the check fails, and the batch leaves out Inventory and Reports.
			Assert.DoesNotContain("[Inventory]", task.SqlBatchCommands);
			Assert.DoesNotContain("[Reports]", task.SqlBatchCommands);
			Assert.True(task.RemoveNotValidDatabaseForBackup());
			// RemoveNotValidDatabaseForBackup reports a change but keeps Reports selected along
			// with Sales, even though Reports is missing from the log batch.
			Assert.Equal(new[] { "Reports", "Sales" }, task.SelectedDatabases.Cast<string>());
		}

		[Fact]
		public void DifferentialTaskDecidesOnFullBackupsAndNotifies()
		{
			SmartDiffTask task = NewTask<SmartDiffTask>("Sales");
			Assert.IsAssignableFrom<LiteSpeedBackupTask>(task);
			// Without a destination the differential task builds an empty batch.
			Assert.Equal(string.Empty, task.SqlBatchCommands);
			task.DestinationBackupList = new ArrayList { new ReadWriteBackupDevice(@"C:\Diff", @"C:\Diff", LiteSpeedBackupDeviceType.Disk) };
			task.FullBackupUnits = 3;
			task.PercentChanged = 20;
			task.DaysOfWeekSelector.Monday = true;
			task.Notification = SmartDiffNotification.OnFailure;
			task.AgentOperator = "DBA Team";
			task.Verification = SmartDiffVerification.FullAndLast;
			task.UseBackupCleanup = task.UseFullDiffBackupRetention = true;
			string sql = task.SqlBatchCommands;
			// Monday appears in the NOT IN list of weekday names, and FullBackupUnits 3 becomes
			// the days-since-last-full test >= 3.
			Assert.Contains("DATENAME(weekday, GETDATE()) NOT IN (N'Monday') AND (DATEDIFF(day, (SELECT MAX(backup_finish_date) FROM msdb.dbo.backupset WHERE database_name = N'Sales' AND type = 'D'), GETDATE()) >= 3", sql);
			// PercentChanged 20 becomes the changed-space test >= 20. When the condition holds, it
			// sets @full.
			Assert.Contains("[Sales].sys.dm_db_file_space_usage) >= 20) SET @full = 1", sql);
			Assert.Contains("DECLARE @FullFile1 AS nvarchar(260) = N'C:\\Diff\\Sales_Full_' + " + Stamp + " + N'.bak'\r\nDECLARE @FullName AS nvarchar(260) = N'Sales_Full_' + " + Stamp, sql);
			// @full chooses between a full backup to @FullFile1 and, on the ELSE branch, a
			// differential backup to @DiffFile1, both with INIT.
			Assert.Contains("IF @full = 1\r\n\tBACKUP DATABASE [Sales] TO DISK = @FullFile1 WITH INIT, NAME = @FullName\r\n", sql);
			Assert.Contains("ELSE\r\n\tBACKUP DATABASE [Sales] TO DISK = @DiffFile1 WITH DIFFERENTIAL, INIT, NAME = @DiffName", sql);
			Assert.Contains("RESTORE VERIFYONLY FROM DISK = @verify", sql);
			// OnFailure places sp_notify_operator for the named operator in the CATCH block.
			Assert.Contains("BEGIN CATCH\r\n\tEXECUTE msdb.dbo.sp_notify_operator @name = N'DBA Team'", sql);
			// Cleanup deletes .bak files in the destination folder, C:\Diff.
			Assert.Contains("N'C:\\Diff', N'bak', @olderThan", sql);
			// The test only reads these two flags here and expects each value shown.
			Assert.False(task.CheckWarningDaysOfWeek);
			Assert.True(task.ShowLicenseMessage);
		}

		[Fact]
		public void DifferentialTakesAFullBackupWhenTheLastFullFileIsInNeitherFolder()
		{
			SmartDiffTask task = NewTask<SmartDiffTask>("Sales");
			task.DestinationBackupList = new ArrayList { new ReadWriteBackupDevice(@"C:\Diff", @"C:\Diff", LiteSpeedBackupDeviceType.Disk) };
			task.VerifyExistsPrior = true;
			task.CheckAlternateFolder = true;
			task.AlternateFolder = @"\\archive\O'Brien\";
			string sql = task.SqlBatchCommands;
			// Finds the file of the latest full backup of Sales from msdb and checks whether it
			// exists.
			Assert.Contains("SELECT TOP 1 @file = mf.physical_device_name FROM msdb.dbo.backupset AS bs JOIN msdb.dbo.backupmediafamily AS mf ON mf.media_set_id = bs.media_set_id "
				+ "WHERE bs.database_name = N'Sales' AND bs.type = 'D' ORDER BY bs.backup_finish_date DESC\r\nDECLARE @exists AS int = 0\r\nIF @file IS NOT NULL\r\nBEGIN\r\n"
				+ "\tEXECUTE master.dbo.xp_fileexist @file, @exists OUTPUT\r\n", sql);
			// The quote in O'Brien is doubled in the literal. The file name is cut from @file
			// after its last backslash: for N'C:\Diff\a.bak', REVERSE puts that backslash at
			// position 6, so RIGHT keeps 5 characters, a.bak. If neither copy exists, @full is set
			// to 1.
			Assert.Contains("\tDECLARE @alternate AS nvarchar(260) = N'\\\\archive\\O''Brien\\' + RIGHT(@file, CHARINDEX(N'\\', REVERSE(@file)) - 1)\r\n"
				+ "\tIF @exists = 0 EXECUTE master.dbo.xp_fileexist @alternate, @exists OUTPUT\r\nEND\r\nIF @exists = 0 SET @full = 1\r\nBEGIN TRY", sql);
			task.CheckAlternateFolder = false;
			// Without the alternate folder the second check and its variable are dropped.
			Assert.DoesNotContain("@alternate", task.SqlBatchCommands);
		}

		[Fact]
		public void EngineSettingsStayOutOfTheSqlWhileItsLicenceIsRefused()
		{
			LiteSpeedBackupTask task = ToFiles(@"C:\Backup\Sales.bak");
			// Only disk and tape destinations are offered.
			Assert.Equal(new object[] { EnumBackupDeviceType.Disk, EnumBackupDeviceType.Tape }, task.DeviceTypeList.Select(d => d.Value));
			Assert.False(task.CanChangeCompression || task.CanChangeDlbClick || task.IsReliability || task.AdvancedOptions.DiskIOFlagCanChange);
			Assert.Empty(task.TSMManagementClassList);
			task.Checksum = true;
			task.EncryptionType = EncryptionType.AES_256;
			task.CompressionLevel = 7;
			task.AdvancedOptions.BackupThreads = 4;
			task.AdvancedOptions.BackupThreadsChange = true;
			task.BackupCompressionOption = CompressionOption.Compress;
			string sql = task.SqlBatchCommands;
			// Of the options set above, only COMPRESSION appears, from BackupCompressionOption.
			// Checksum, encryption, compression level and threads add nothing.
			Assert.Contains("SKIP, REWIND, NOUNLOAD, COMPRESSION, STATS = 10", sql);
			foreach (string engine in new[] { "xp_backup", "CHECKSUM", "ENCRYPT", "THREADS" })
				Assert.DoesNotContain(engine, sql);
		}

		[Fact]
		public void SavedDefaultsAndDestinationsComeBack()
		{
			// Built before any change, so saving it in finally writes the starting values back for
			// later tests.
			LiteSpeedBackupTask fresh = NewTask<LiteSpeedBackupTask>();
			LiteSpeedBackupTask task = ToFiles(@"C:\Backup\Sales.bak");
			task.DestinationAutoFolderPath = @"E:\Nightly";
			task.SaveDefaultValues();
			try
			{
				LiteSpeedBackupTask next = NewTask<LiteSpeedBackupTask>();
				// New tasks pick up the saved folder but not the database selection.
				Assert.Equal(@"E:\Nightly", next.DestinationAutoFolderPath);
				Assert.Empty(next.SelectedDatabases);
				// The differential task keeps its empty folder after another task saves its
				// defaults.
				Assert.Equal(string.Empty, NewTask<SmartDiffTask>().DestinationAutoFolderPath);
			}
			finally
			{
				fresh.SaveDefaultValues();
			}
			var node = PL.Utils.XmlHelper.AppendElement(PL.Utils.XmlHelper.CreateXmlDocument(), "Task");
			task.SaveTo(node);
			LiteSpeedBackupTask copy = new LiteSpeedBackupTask();
			int skipped = 0;
			// The XML round trip must restore the ticked Sales database, the single file
			// destination and manual creation.
			copy.LoadFrom(node, ref skipped);
			Assert.Equal(new[] { "Sales" }, copy.DatabasesSelectedList.PermissibleDatabases.Where(d => d.Checked).Select(d => d.Name));
			Assert.Equal(@"C:\Backup\Sales.bak", copy.DestinationBackupList.Cast<ReadWriteBackupDevice>().Single().PhysicalLocation);
			Assert.True(copy.ManualCreationType);
		}
	}
}
