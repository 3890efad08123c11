using System.ComponentModel;
using System.Linq;
using Quest.MaintenancePlan.PL.Enumerations;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceTask
{
	/// <summary>
	/// The agent subsystem a statement runs in.
	/// </summary>
	public enum SubSystemType
	{
		TSQL,
		CmdExec,
		ActiveScripting,
	}

	/// <summary>
	/// Runs a statement the user wrote: T-SQL in a database, or, in old-style plans, an operating
	/// system command or a script.
	/// </summary>
	[Description("Execute T-SQL Statement Task")]
	public class TSQLExecuteTask : ExtendedLiteSpeedTask
	{
		private string sqlStatementSource = string.Empty;
		private SubSystemType subSystemType = SubSystemType.TSQL;
		private string database = string.Empty;
		private ActiveScriptingType scriptingType = ActiveScriptingType.VBScript;
		private string otherLanguage = string.Empty;
		private int processExitCode;
		private int retryAttempts;
		private int retryInterval = 1;

		public string SqlStatementSource
		{
			get { return sqlStatementSource; }
			set { Set(ref sqlStatementSource, value ?? string.Empty, "SqlStatementSource"); }
		}

		#region Subsystem
		public SubSystemType SubSystemType
		{
			get { return subSystemType; }
			set
			{
				if (!Set(ref subSystemType, value, "SubSystemType"))
					return;
				OnPropertyChanged("IsDatabaseVsbl");
				OnPropertyChanged("IsExitCodeVsbl");
				OnPropertyChanged("IsLanguageVsbl");
			}
		}

		[Browsable(false)]
		public NamedDescription[] AllowedSubSystem
		{
			get
			{
				return new[]
				{
					new NamedDescription("Transact-SQL script (T-SQL)", SubSystemType.TSQL),
					new NamedDescription("Operating system (CmdExec)", SubSystemType.CmdExec),
					new NamedDescription("ActiveX Script", SubSystemType.ActiveScripting),
				};
			}
		}

		/// <summary>
		/// Only old-style plans run other subsystems than T-SQL.
		/// </summary>
		public bool IsComboEnb
		{
			get { return CreateOldStyle; }
		}

		public bool IsDatabaseVsbl
		{
			get { return subSystemType == SubSystemType.TSQL; }
		}

		public bool IsExitCodeVsbl
		{
			get { return subSystemType == SubSystemType.CmdExec; }
		}

		public bool IsLanguageVsbl
		{
			get { return subSystemType == SubSystemType.ActiveScripting; }
		}

		public bool IsServerVsbl
		{
			get { return false; }
		}
		#endregion

		#region Settings of the subsystems
		/// <summary>
		/// The database a T-SQL statement runs in; empty for the login's default.
		/// </summary>
		public string Database
		{
			get { return database; }
			set { Set(ref database, value ?? string.Empty, "Database"); }
		}

		[Browsable(false)]
		public NamedDescription[] DatabaseList
		{
			get { return TaskConnection == null ? new NamedDescription[0] : TaskConnection.QueryHelper.GetDatabases().Select(d => new NamedDescription(d.Name, d.Name)).ToArray(); }
		}

		public ActiveScriptingType ScriptingType
		{
			get { return scriptingType; }
			set
			{
				if (Set(ref scriptingType, value, "ScriptingType"))
					OnPropertyChanged("IsLanguageEnb");
			}
		}

		public string OtherLanguage
		{
			get { return otherLanguage; }
			set { Set(ref otherLanguage, value ?? string.Empty, "OtherLanguage"); }
		}

		public bool IsLanguageEnb
		{
			get { return scriptingType == ActiveScriptingType.Other; }
		}

		/// <summary>
		/// The exit code of a successful command.
		/// </summary>
		public int ProcessExitCode
		{
			get { return processExitCode; }
			set { Set(ref processExitCode, value, "ProcessExitCode"); }
		}

		/// <summary>
		/// How often the agent retries the failed step (old-style plans).
		/// </summary>
		public int RetryAttempts
		{
			get { return retryAttempts; }
			set { Set(ref retryAttempts, value, "RetryAttempts"); }
		}

		/// <summary>
		/// The minutes between retries.
		/// </summary>
		public int RetryInterval
		{
			get { return retryInterval; }
			set { Set(ref retryInterval, value, "RetryInterval"); }
		}
		#endregion

		public override bool VisibleLiteSpeed
		{
			get { return false; }
		}

		/// <summary>
		/// A T-SQL statement runs in its database; the other subsystems' commands are their steps
		/// as they are.
		/// </summary>
		public override string SqlBatchCommands
		{
			get
			{
				if (subSystemType != SubSystemType.TSQL || database.Length == 0)
					return sqlStatementSource;
				return "USE " + Quote(database) + "\r\n" + sqlStatementSource;
			}
		}

		public override string[] Description
		{
			get { return DescriptionWith(base.Description, subSystemType == SubSystemType.TSQL && database.Length > 0 ? "Database: " + database : null, "Subsystem: " + subSystemType); }
		}
	}
}
