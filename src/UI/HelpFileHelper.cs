/*
 * Finds a compiled help file by searching upward from the executable's folder and caches its path.
 * It then opens topics by id for a task type or for a named screen constant. GetHelpTopic maps an
 * object to an id, and ShowHelp resolves the file through GetHelpFile and passes the id to
 * Help.ShowHelp as a topic id. Failures are logged and reported as false or as an empty string,
 * not thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.Interfaces.Loggining;

namespace Quest.MaintenancePlan.UI
{
	internal class HelpFileHelper
	{
		private static string helpFile = string.Empty;

		/// <summary>
		/// The lookup uses the exact runtime type, so a subclass of a listed task gets no topic.
		/// FileCleanupTask has its own topic, and the other entries share Create_Maint_Plans.
		/// </summary>
		private static readonly Dictionary<Type, string> helpDictionary = new Dictionary<Type, string>
		{
			{typeof (FileCleanupTask), Maintenance_Cleanup},
			{typeof (CheckIntegrityTask), Create_Maint_Plans},
			{typeof (DefragmentIndexTask), Create_Maint_Plans},
			{typeof (ExecuteAgentJobTask), Create_Maint_Plans},
			{typeof (HistoryCleanupTask), Create_Maint_Plans},
			{typeof (NotifyOperatorTask), Create_Maint_Plans},
			{typeof (ReindexTask), Create_Maint_Plans},
			{typeof (ShrinkTask), Create_Maint_Plans},
			{typeof (UpdateStatisticsTask), Create_Maint_Plans},
			{typeof (TSQLExecuteTask), Create_Maint_Plans}
		};

		/// <summary>
		/// MaintPlans.chm is checked first in each folder, and LitespeedHelp.chm only if it is
		/// absent.
		/// </summary>
		private const string MaintPlansCHM = "MaintPlans.chm";
		private const string LitespeedHelpCHM = "LitespeedHelp.chm";
		/// <summary>
		/// These strings are help topic ids passed with HelpNavigator.TopicId.
		/// </summary>
		private const string Automate_Database_Maintenance_Tasks = "10001";
		private const string Back_Up_Databases = "10002";
		private const string Clean_Up_Maintenance_Data = "10003";
		private const string Set_Back_Up_Options = "10004";
		private const string Set_LiteSpeed_Options = "10005";
		private const string Create_Maint_Plans = "10006";
		private const string Maintenance_Cleanup = "10007";
		private const string Reporting_And_Logging = "10008";
		private const string View_Activity = "10009";

		/// <summary>
		/// Callers name topics by screen or task, and several of these names resolve to the same
		/// id.
		/// </summary>
		internal const string CreateMaintPlansHTML = Create_Maint_Plans;
		internal const string Design_Tab = Automate_Database_Maintenance_Tasks;
		internal const string BackupDatabaseHelp = Back_Up_Databases;
		internal const string BackupOptionsHelp = Set_Back_Up_Options;
		internal const string LiteSpeedOptionsHelp = Set_LiteSpeed_Options;
		internal const string ReportingLoggingHelp = Reporting_And_Logging;
		internal const string MaintenanceCleanupHelp = Maintenance_Cleanup;
		internal const string JobScheduleDialogHelp = Create_Maint_Plans;
		internal const string PropertiesLinkHelp = Create_Maint_Plans;
		internal const string ExecuteTSQLHelp = Create_Maint_Plans;
		internal const string IntegrityHelp = Create_Maint_Plans;
		internal const string ReorganizeIndexHelp = Create_Maint_Plans;
		internal const string JobHelp = Create_Maint_Plans;
		internal const string HistoryCleanupHelp = Create_Maint_Plans;
		internal const string NotifyOperatorHelp = Create_Maint_Plans;
		internal const string RebuildIndexHelp = Create_Maint_Plans;
		internal const string ShrinkDatabaseHelp = Create_Maint_Plans;
		internal const string UpdateStatisticsHelp = Create_Maint_Plans;
		internal const string SmartDiffFileHelp = Create_Maint_Plans;

		/// <summary>
		/// Returns true and the full path of the first of the two files found in path. When neither
		/// exists, resultHelpFile is empty.
		/// </summary>
		private static bool HelpFileExists(string path, out string resultHelpFile)
		{
			resultHelpFile = string.Empty;
			string fileName = Path.Combine(path, MaintPlansCHM);
			bool needFileExists = File.Exists(fileName);
			if (needFileExists)
			{
				resultHelpFile = fileName;
			}
			else
			{
				fileName = Path.Combine(path, LitespeedHelpCHM);
				needFileExists = File.Exists(fileName);
				if (needFileExists)
				{
					resultHelpFile = fileName;
				}
			}
			return needFileExists;
		}

		private static string GetHelpFile()
		{
			lock (helpFile)
			{
				// The search runs only while no path is cached. An unsuccessful search leaves the
				// cache empty, so the next call searches again.
				if (string.IsNullOrEmpty(helpFile))
				{
                    try
					{
						string filePath = Path.GetDirectoryName(Application.ExecutablePath);
						// Walks up the directory tree, checking each folder and then its Help
						// subfolder. For C:\App\bin that is C:\App\bin, C:\App\bin\Help, C:\App,
						// C:\App\Help, C:\ and C:\Help. GetDirectoryName returns null at the root,
						// which becomes empty and ends the loop.
						while (!string.IsNullOrEmpty(filePath))
						{						 
								// Both calls write helpFile, so after break it holds whichever
								// match was found.
								if (HelpFileExists(filePath, out helpFile)||HelpFileExists(Path.Combine(filePath,"Help"), out helpFile))
								{
									break;
								}
							filePath = Path.GetDirectoryName(filePath) ?? string.Empty;
						}
					}
					catch (Exception ex)
					{
						// A path or file-system exception clears the cache and is logged instead
						// of propagating.
						helpFile = string.Empty;
						Interfaces.Loggining.LogManager.Log.Error("getHelpFile", ex);
					}
				}
			}
			return helpFile;
		}

		/// <summary>
		/// Returns true only when both the topic and the file are non-empty and Help.ShowHelp did
		/// not throw. The active form, if any, owns the help window.
		/// </summary>
		internal static bool ShowHelp(string helpTopic)
		{
			bool ret = false;
			string helpFile = GetHelpFile();
			if (!string.IsNullOrEmpty(helpTopic) && !string.IsNullOrEmpty(helpFile))
			{
				try
				{

					Help.ShowHelp(Form.ActiveForm, helpFile, HelpNavigator.TopicId, helpTopic);
					ret = true;
				}
				catch (Exception ex)
				{
					LogManager.Log.Error(string.Format("ShowHelp: \"{0}\"", helpTopic), ex);
				}
			}
			return ret;
		}

		internal static string GetHelpTopic(object forHelp)
		{
			string ret;
			// forHelp must be non-null because GetType is called on it. An unmapped type yields an
			// empty topic, and ShowHelp then shows nothing.
			if (!helpDictionary.TryGetValue(forHelp.GetType(), out ret))
			{
				ret = string.Empty;
			}
			return ret;
		}
	}
}
