using System.ComponentModel;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.MaintenancePlan;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceHead
{
	/// <summary>
	/// The unit of a cleanup age.
	/// </summary>
	public enum TimeUnit
	{
		Hours,
		Days,
		Weeks,
		Months,
	}

	/// <summary>
	/// Where the plan's report is logged.
	/// </summary>
	public enum LoggingType
	{
		Native,
		Extended,
	}

	/// <summary>
	/// A report file of the extended reporting: its folder, and whether files older than its age
	/// are deleted.
	/// </summary>
	public class ReportFileOptions : OlderThanTime
	{
		private bool enabled;
		private string fileName = string.Empty;
		private bool deleteEnabled;

		public bool Enabled
		{
			get { return enabled; }
			set
			{
				if (Set(ref enabled, value, "Enabled"))
					OnPropertyChanged("ThanTimeEnabled");
			}
		}

		public string FileName
		{
			get { return fileName; }
			set { Set(ref fileName, value ?? string.Empty, "FileName"); }
		}

		public bool DeleteEnabled
		{
			get { return deleteEnabled; }
			set
			{
				if (Set(ref deleteEnabled, value, "DeleteEnabled"))
					OnPropertyChanged("ThanTimeEnabled");
			}
		}

		[Browsable(false)]
		public bool ThanTimeEnabled
		{
			get { return enabled && deleteEnabled; }
		}
	}

	/// <summary>
	/// How a plan reports: a text report written to a new file in a folder or appended to one
	/// file, an HTML file, an e-mail to an operator, logging on a remote server; or, with the
	/// extended engine, text and HTML files with cleanup.
	/// </summary>
	[EditUI("ReportingFormEditUI")]
	public class ReportOptions : Element
	{
		private bool generateTextFileReport = true;
		private bool createNewFile = true;
		private string reportPath = string.Empty;
		private string reportFile = string.Empty;
		private bool sendEmail;
		private string agentOperator = string.Empty;
		private bool logExtendedInfo = true;
		private bool logRemote;
		private string remoteConnectionName = string.Empty;
		private LoggingType loggingEngine = LoggingType.Native;
		private bool liteSpeedEnabled;

		public ReportOptions()
		{
			TextFile = Own(new ReportFileOptions());
			HtmlFile = Own(new ReportFileOptions());
		}

		[Browsable(false)]
		public CoreMaintenancePlan Plan
		{
			get { return Parent as CoreMaintenancePlan; }
		}

		public ReportFileOptions TextFile { get; private set; }

		public ReportFileOptions HtmlFile { get; private set; }

		#region Native reporting
		public bool GenerateTextFileReport
		{
			get { return generateTextFileReport; }
			set
			{
				if (Set(ref generateTextFileReport, value, "GenerateTextFileReport"))
					ModeChanged();
			}
		}

		public bool CreateNewFile
		{
			get { return createNewFile; }
			set
			{
				if (Set(ref createNewFile, value, "CreateNewFile"))
					ModeChanged();
			}
		}

		[Browsable(false)]
		public bool AppendToFile
		{
			get { return !createNewFile; }
			set { CreateNewFile = !value; }
		}

		[Browsable(false)]
		public bool EnabledGenerateItem
		{
			get { return generateTextFileReport && createNewFile; }
		}

		[Browsable(false)]
		public bool EnabledAppendItem
		{
			get { return generateTextFileReport && !createNewFile; }
		}

		public string ReportPath
		{
			get { return reportPath; }
			set { Set(ref reportPath, value ?? string.Empty, "ReportPath"); }
		}

		public string ReportFile
		{
			get { return reportFile; }
			set { Set(ref reportFile, value ?? string.Empty, "ReportFile"); }
		}

		[Browsable(false)]
		public bool UseTemplateEnabled
		{
			get { return true; }
		}

		[Browsable(false)]
		public bool CanGenerateHtmlFile
		{
			get { return true; }
		}

		private void ModeChanged()
		{
			OnPropertyChanged("AppendToFile");
			OnPropertyChanged("EnabledGenerateItem");
			OnPropertyChanged("EnabledAppendItem");
		}
		#endregion

		#region E-mail and logging
		public bool SendEmail
		{
			get { return sendEmail; }
			set { Set(ref sendEmail, value, "SendEmail"); }
		}

		public string AgentOperator
		{
			get { return agentOperator; }
			set { Set(ref agentOperator, value ?? string.Empty, "AgentOperator"); }
		}

		[Browsable(false)]
		public NamedDescription[] OperatorList
		{
			get { return Plan == null ? new NamedDescription[0] : Plan.ServerNames(c => System.Linq.Enumerable.Select(c.QueryHelper.GetOperators(), o => o.Name)); }
		}

		[Browsable(false)]
		public bool CanEnabledExtendedInfo
		{
			get { return generateTextFileReport || sendEmail; }
		}

		public bool LogExtendedInfo
		{
			get { return logExtendedInfo; }
			set { Set(ref logExtendedInfo, value, "LogExtendedInfo"); }
		}

		public bool LogRemote
		{
			get { return logRemote; }
			set { Set(ref logRemote, value, "LogRemote"); }
		}

		public string RemoteConnectionName
		{
			get { return remoteConnectionName; }
			set { Set(ref remoteConnectionName, value ?? string.Empty, "RemoteConnectionName"); }
		}

		public LoggingType LoggingEngine
		{
			get { return loggingEngine; }
			set { Set(ref loggingEngine, value, "LoggingEngine"); }
		}

		[Browsable(false)]
		public NamedDescription[] LoggingTypeList
		{
			get { return FrequencyOccursMonthly.EnumList(typeof(LoggingType)); }
		}

		[Browsable(false)]
		public bool IsLoggingEngineEnabled
		{
			get { return LiteSpeedEnabled; }
		}
		#endregion

		#region Engine
		/// <summary>
		/// True when the plan may use the extended backup engine and its server has it, as for its
		/// tasks.
		/// </summary>
		[Browsable(false)]
		public bool ExtendEngine
		{
			get { return Plan != null && Plan.EngineOn(Plan.LocalServerConnection); }
		}

		/// <summary>
		/// The engine's check box shows where the plan may use the engine, enabled only where its
		/// server has it.
		/// </summary>
		[Browsable(false)]
		public bool VisibleLiteSpeed
		{
			get { return Plan != null && Plan.ExtendEngine; }
		}

		/// <summary>
		/// Reporting through the extended engine, only where the plan may use it.
		/// </summary>
		public bool LiteSpeedEnabled
		{
			get { return liteSpeedEnabled && ExtendEngine; }
			set
			{
				if (Set(ref liteSpeedEnabled, value, "LiteSpeedEnabled"))
				{
					OnPropertyChanged("AdvancedReporting");
					OnPropertyChanged("IsLoggingEngineEnabled");
				}
			}
		}

		[Browsable(false)]
		public bool AdvancedReporting
		{
			get { return LiteSpeedEnabled; }
		}
		#endregion
	}
}
