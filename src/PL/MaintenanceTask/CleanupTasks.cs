/*
 * Gives cleanup tasks an age limit and turns it into job step T-SQL. OlderThanTimeTask holds a
 * unit and a count, 4 weeks by default. It exposes the limit as a DATEADD expression that the
 * server evaluates when the step runs, and also as a readable line for the task's box.
 * HistoryCleanupTask and FileCleanupTask each first store that limit in a T-SQL variable, then
 * append one call for each enabled kind or target. Their Description passes optional lines as
 * null, and DescriptionWith drops those.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using Quest.MaintenancePlan.PL.Interfaces;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceTask
{
	/// <summary>
	/// A cleanup task with an age limit: so many hours, days, weeks, months or years.
	/// </summary>
	public abstract class OlderThanTimeTask : ExtendedLiteSpeedTask, IOlderThanTimeUnits
	{
		/// <summary>
		/// The unit choices the editor offers. AgeDescription finds the display name of the current
		/// unit here, so each TimeUnitType the task can hold needs an entry.
		/// </summary>
		private static readonly NamedDescription[] Units =
		{
			new NamedDescription("Hour(s)", TimeUnitType.Hour),
			new NamedDescription("Day(s)", TimeUnitType.Day),
			new NamedDescription("Week(s)", TimeUnitType.Week),
			new NamedDescription("Month(s)", TimeUnitType.Month),
			new NamedDescription("Year(s)", TimeUnitType.Year),
		};

		private TimeUnitType olderThanTimeUnitType = TimeUnitType.Week;
		private int olderThanTimeUnits = 4;

		public TimeUnitType OlderThanTimeUnitType
		{
			get { return olderThanTimeUnitType; }
			set { Set(ref olderThanTimeUnitType, value, "OlderThanTimeUnitType"); }
		}

		public int OlderThanTimeUnits
		{
			get { return olderThanTimeUnits; }
			// Counts below 1 are stored as 1, so 0 or -3 both become 1 and the limit always lies
			// at least one unit in the past.
			set { Set(ref olderThanTimeUnits, Math.Max(1, value), "OlderThanTimeUnits"); }
		}

		[Browsable(false)]
		public IList ValueTimeUnit
		{
			get { return Units; }
		}

		/// <summary>
		/// The T-SQL for the limit, worked out when the task runs: e.g. DATEADD(week, -4, GETDATE()).
		/// </summary>
		protected string OldestDate
		{
			// The lowercased enum name becomes the DATEADD datepart, and the minus sign is written
			// as text. A count is never below 1, so the result is never "--". GETDATE() is
			// evaluated by the server at run time, not when the batch text is built.
			get { return "DATEADD(" + olderThanTimeUnitType.ToString().ToLowerInvariant() + ", -" + olderThanTimeUnits + ", GETDATE())"; }
		}

		protected string AgeDescription
		{
			// For example, Month and 3 give "Older than 3 Month(s)".
			get { return "Older than " + olderThanTimeUnits + " " + Array.Find(Units, u => (TimeUnitType)u.Value == olderThanTimeUnitType).Name; }
		}
	}

	/// <summary>
	/// Deletes the server's backup and restore, agent job and maintenance plan history older than
	/// an age.
	/// </summary>
	[Description("History Cleanup Task")]
	public class HistoryCleanupTask : OlderThanTimeTask
	{
		/// <summary>
		/// The three standard history kinds are on by default; the extended engine's options below
		/// start off.
		/// </summary>
		private bool removeBackupRestorHistory = true;
		private bool removeSqlAgentHistory = true;
		private bool removeDbMaintHistory = true;
		private bool removeActivity;
		private bool removeCentralActivity;
		private bool purgeInfoDeleted;
		private bool removeLogshipping;
		private bool removeStatus;
		private bool shrinkLog;

		#region History kinds
		public bool RemoveBackupRestorHistory
		{
			get { return removeBackupRestorHistory; }
			set { Set(ref removeBackupRestorHistory, value, "RemoveBackupRestorHistory"); }
		}

		public bool RemoveSqlAgentHistory
		{
			get { return removeSqlAgentHistory; }
			set { Set(ref removeSqlAgentHistory, value, "RemoveSqlAgentHistory"); }
		}

		public bool RemoveDbMaintHistory
		{
			get { return removeDbMaintHistory; }
			set { Set(ref removeDbMaintHistory, value, "RemoveDbMaintHistory"); }
		}
		#endregion

		#region The extended engine's kinds
		/// <summary>
		/// The extended engine's history kinds are offered while the task uses the engine.
		/// </summary>
		public bool CanModifyActivity
		{
			// LiteSpeedEnabled is false unless the plan may use the engine and the task's server
			// has it, so these flags follow both conditions.
			get { return LiteSpeedEnabled; }
		}

		public bool RemoveActivity
		{
			get { return removeActivity; }
			set { Set(ref removeActivity, value, "RemoveActivity"); }
		}

		public bool RemoveCentralActivity
		{
			get { return removeCentralActivity; }
			set { Set(ref removeCentralActivity, value, "RemoveCentralActivity"); }
		}

		public bool CanModifyAdditionalOption
		{
			get { return LiteSpeedEnabled; }
		}

		public bool PurgeInfoDeleted
		{
			get { return purgeInfoDeleted; }
			set { Set(ref purgeInfoDeleted, value, "PurgeInfoDeleted"); }
		}

		public bool RemoveLogshipping
		{
			get { return removeLogshipping; }
			set { Set(ref removeLogshipping, value, "RemoveLogshipping"); }
		}

		public bool CanModifyRemoveStatus
		{
			get { return LiteSpeedEnabled; }
		}

		public bool RemoveStatus
		{
			get { return removeStatus; }
			set { Set(ref removeStatus, value, "RemoveStatus"); }
		}

		public bool CanModifyShrinkLog
		{
			get { return LiteSpeedEnabled; }
		}

		/// <summary>
		/// Shrinks msdb's log after the cleanup.
		/// </summary>
		public bool ShrinkLog
		{
			get { return shrinkLog; }
			set { Set(ref shrinkLog, value, "ShrinkLog"); }
		}
		#endregion

		/// <summary>
		/// The age is worked out when the task runs; the history procedures take it as a variable.
		/// </summary>
		public override string SqlBatchCommands
		{
			get
			{
				var sql = new StringBuilder();
				// All procedures read the same @oldest, so every history kind is cut at one
				// instant even if the batch runs for a while.
				sql.Append("DECLARE @oldest datetime\r\nSET @oldest = ").Append(OldestDate).Append("\r\n");
				if (removeBackupRestorHistory)
					sql.Append("EXECUTE msdb.dbo.sp_delete_backuphistory @oldest_date = @oldest\r\n");
				if (removeSqlAgentHistory)
					sql.Append("EXECUTE msdb.dbo.sp_purge_jobhistory @oldest_date = @oldest\r\n");
				if (removeDbMaintHistory)
					sql.Append("EXECUTE msdb.dbo.sp_maintplan_delete_log NULL, NULL, @oldest\r\n");
				// A stored ShrinkLog of true adds nothing unless the engine is enabled. USE
				// switches the batch to msdb before the DBCC.
				if (LiteSpeedEnabled && shrinkLog)
					sql.Append("USE [msdb]\r\nDBCC SHRINKFILE(2)\r\n");
				return sql.ToString();
			}
		}

		public override string[] Description
		{
			get
			{
				// Kinds that are switched off pass null and are left out; the age line always
				// comes last.
				return DescriptionWith(base.Description, removeBackupRestorHistory ? "Backup and restore history" : null,
					removeSqlAgentHistory ? "Agent job history" : null, removeDbMaintHistory ? "Maintenance plan history" : null,
					AgeDescription);
			}
		}
	}

	/// <summary>
	/// The kinds of files a cleanup deletes, as xp_delete_file numbers them.
	/// </summary>
	public enum FileType
	{
		/// <summary>
		/// The cast at the statement builder passes these values as xp_delete_file's first
		/// argument.
		/// </summary>
		BackupFiles = 0,
		ReportFiles = 1,
	}

	/// <summary>
	/// Deletes one file, or the files with an extension in a folder, older than an age.
	/// </summary>
	[Description("Maintenance Cleanup Task")]
	public class FileCleanupTask : OlderThanTimeTask
	{
		private bool deleteSpecificFile;
		private string filePath = string.Empty;
		private string folderPath = string.Empty;
		/// <summary>
		/// The extension is kept without a dot; "*." or "." typed in front of it is trimmed
		/// wherever it is used.
		/// </summary>
		private string fileExtension = "bak";
		private bool cleanSubFolders;
		private bool deleteEmptyFolder;
		private bool ageBased = true;
		private FileType fileTypeSelected = FileType.BackupFiles;

		#region Files
		public bool DeleteSpecificFile
		{
			get { return deleteSpecificFile; }
			set
			{
				// Set returns true only when the value really changes, and only then is the
				// inverse property announced as well.
				if (Set(ref deleteSpecificFile, value, "DeleteSpecificFile"))
					OnPropertyChanged("DeleteFileBasedOnExtention");
			}
		}

		public bool DeleteFileBasedOnExtention
		{
			get { return !deleteSpecificFile; }
			// Setting the inverse flips the real flag, so both properties stay opposite.
			set { DeleteSpecificFile = !value; }
		}

		public string FilePath
		{
			get { return filePath; }
			// Null is stored as empty, which keeps Literal and the description free of null
			// checks.
			set { Set(ref filePath, value ?? string.Empty, "FilePath"); }
		}

		public string FolderPath
		{
			get { return folderPath; }
			set { Set(ref folderPath, value ?? string.Empty, "FolderPath"); }
		}

		public string FileExtension
		{
			get { return fileExtension; }
			set { Set(ref fileExtension, value ?? string.Empty, "FileExtension"); }
		}

		public bool CleanSubFolders
		{
			get { return cleanSubFolders; }
			set { Set(ref cleanSubFolders, value, "CleanSubFolders"); }
		}

		public FileType FileTypeSelected
		{
			get { return fileTypeSelected; }
			set { Set(ref fileTypeSelected, value, "FileTypeSelected"); }
		}

		[Browsable(false)]
		public NamedDescription[] FileBackupTypeList
		{
			get
			{
				// A new array is built on each read.
				return new[]
				{
					new NamedDescription("Backup files", FileType.BackupFiles),
					new NamedDescription("Maintenance plan text reports", FileType.ReportFiles),
				};
			}
		}

		/// <summary>
		/// Path templates and empty folder removal belong to the extended engine.
		/// </summary>
		public bool UseTemplateEnabled
		{
			// Like the other engine flags, this follows LiteSpeedEnabled. Nothing in the generated
			// statement depends on it.
			get { return LiteSpeedEnabled; }
		}

		public bool CanModifyDeleteEmptyFolder
		{
			get { return LiteSpeedEnabled; }
		}

		public bool DeleteEmptyFolder
		{
			get { return deleteEmptyFolder; }
			set { Set(ref deleteEmptyFolder, value, "DeleteEmptyFolder"); }
		}

		public bool AgeBased
		{
			get { return ageBased; }
			set { Set(ref ageBased, value, "AgeBased"); }
		}
		#endregion

		/// <summary>
		/// xp_delete_file with the path and extension as the statement's literals and the age as a
		/// variable worked out when the task runs.
		/// </summary>
		public override string SqlBatchCommands
		{
			get
			{
				var sql = new StringBuilder();
				// Style 126 gives ISO 8601 text, and nvarchar(19) cuts it to seconds, e.g.
				// 2020-01-31T08:00:00. When the task is not age-based the cutoff is the current
				// time, so every matching file qualifies.
				sql.Append("DECLARE @before nvarchar(19)\r\nSET @before = CONVERT(nvarchar(19), ")
					.Append(ageBased ? OldestDate : "GETDATE()").Append(", 126)\r\n");
				sql.Append("EXECUTE master.dbo.xp_delete_file ").Append((int)fileTypeSelected).Append(", ");
				// A single file gets an empty extension and no subfolder flag. A folder gets its
				// trimmed extension, e.g. "*.bak" becomes "bak", then the cutoff, then 1 or 0 for
				// subfolders.
				if (deleteSpecificFile)
					sql.Append(Literal(filePath)).Append(", N'', @before");
				else
					sql.Append(Literal(folderPath)).Append(", ").Append(Literal(fileExtension.TrimStart('*', '.'))).Append(", @before, ").Append(cleanSubFolders ? 1 : 0);
				// The closing line break lets this batch be followed by others.
				return sql.Append("\r\n").ToString();
			}
		}

		public override string[] Description
		{
			get
			{
				// For example, folder X with extension ".bak" and subfolders on gives "Folder: X
				// (*.bak, subfolders)". The age line is added only when the task is age-based.
				return DescriptionWith(base.Description, deleteSpecificFile ? "File: " + filePath : "Folder: " + folderPath + " (*." + fileExtension.TrimStart('*', '.') + (cleanSubFolders ? ", subfolders)" : ")"),
					ageBased ? AgeDescription : null);
			}
		}
	}
}
