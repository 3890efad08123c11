using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.Interfaces.TSM;
using Quest.MaintenancePlan.PL.MaintenanceSubplan;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceHead
{
	/// <summary>
	/// The statements a connection sends to its server: the lists the editors offer and the
	/// writes of plans and agent jobs. Values go in as parameters.
	/// </summary>
	public class QueryHelper
	{
		#region Fields

		/// <summary>
		/// msdb's folder for maintenance plans, where plans are saved.
		/// </summary>
		private static readonly Guid PlanFolder = new Guid("08aa12d5-8f98-4dab-a4fc-980b150a5dc8");

		private const int PlanPackageType = 6;

		/// <summary>
		/// The version plans are saved in; plans saved in an earlier one can be upgraded.
		/// </summary>
		public static readonly Version PlanVersion = new Version(1, 0);

		private readonly CoreConnection connection;

		#endregion

		internal QueryHelper(CoreConnection connection)
		{
			this.connection = connection;
		}

		#region Lists

		/// <summary>
		/// Logins that can own a plan.
		/// </summary>
		public List<string> GetLogins()
		{
			return Read(null, "SELECT name FROM sys.server_principals WHERE type IN ('S', 'U', 'G') AND is_disabled = 0 ORDER BY name",
				r => r.GetString(0));
		}

		public List<OperatorDescription> GetOperators()
		{
			return Read(null, "SELECT name FROM msdb.dbo.sysoperators WHERE enabled = 1 ORDER BY name",
				r => new OperatorDescription(r.GetString(0)));
		}

		public List<string> GetMailProfiles()
		{
			return Read(null, "SELECT name FROM msdb.dbo.sysmail_profile ORDER BY name", r => r.GetString(0));
		}

		public List<JobDescription> GetJobs()
		{
			return Read(null, "SELECT name, description FROM msdb.dbo.sysjobs ORDER BY name",
				r => new JobDescription(r.GetString(0), r.IsDBNull(1) ? string.Empty : r.GetString(1)));
		}

		public List<DatabaseDescription> GetDatabases()
		{
			return Read(null, "SELECT name, state_desc, recovery_model_desc FROM sys.databases ORDER BY name",
				r => new DatabaseDescription(r.GetString(0), r.GetString(1), (RecoveryModel)Enum.Parse(typeof(RecoveryModel), r.GetString(2))));
		}

		/// <summary>
		/// The user tables and, if asked, views of one database.
		/// </summary>
		public List<TableDescription> GetTables(string database, bool includeViews)
		{
			return Read(database,
				"SELECT s.name AS schema_name, o.name, o.type FROM sys.objects AS o JOIN sys.schemas AS s ON s.schema_id = o.schema_id " +
				"WHERE o.type IN (@table, @view) AND o.is_ms_shipped = 0 ORDER BY s.name, o.name",
				r => new TableDescription(r.GetString(0), r.GetString(1), r.GetString(2).Trim() == "V"),
				"@table", "U", "@view", includeViews ? "V" : "U");
		}

		/// <summary>
		/// The filegroups of one database with their files.
		/// </summary>
		public List<DatabaseFilegroup> GetFilegroups(string database)
		{
			var filegroups = new List<DatabaseFilegroup>();
			foreach (var row in Read(database,
				"SELECT fg.name AS filegroup_name, f.name AS file_name FROM sys.filegroups AS fg " +
				"JOIN sys.database_files AS f ON f.data_space_id = fg.data_space_id ORDER BY fg.name, f.name",
				r => new[] { r.GetString(0), r.GetString(1) }))
			{
				var filegroup = new DatabaseFilegroup(row[0], database);
				int index = filegroups.IndexOf(filegroup);
				if (index < 0)
				{
					filegroups.Add(filegroup);
				}
				else
				{
					filegroup = filegroups[index];
				}
				filegroup.Files.Add(new DatabaseFile(row[1]));
			}
			return filegroups;
		}

		/// <summary>
		/// The server's backup devices; tape devices have the type Tape.
		/// </summary>
		public List<BackupMedia> GetBackupDevices()
		{
			return Read(null, "SELECT name, physical_name, type FROM sys.backup_devices ORDER BY name",
				r => new BackupMedia(r.GetString(0), r.GetString(1),
					Convert.ToInt32(r.GetValue(2)) == 5 ? LiteSpeedBackupDeviceType.Tape : LiteSpeedBackupDeviceType.SQLiteSpeed));
		}

		/// <summary>
		/// The server's tape drives, named by their paths.
		/// </summary>
		public List<BackupMedia> GetTapes()
		{
			return Read(null, "master.dbo.xp_get_tape_devices",
				r => new BackupMedia(r.GetString(0), r.GetString(0), LiteSpeedBackupDeviceType.Tape), CommandType.StoredProcedure);
		}

		/// <summary>
		/// The media set on a medium with the backup sets it holds, as the server reads them.
		/// </summary>
		public IBackupMediaSet GetMediaSet(IBackupMedia media)
		{
			string from = media.Type == LiteSpeedBackupDeviceType.Tape ? " FROM TAPE = @location" : " FROM DISK = @location";
			var mediaSet = Read(null, "RESTORE LABELONLY" + from, r => new BackupMediaSet
				{
					Name = Convert.ToString(r["MediaName"]),
					Description = Convert.ToString(r["MediaDescription"]),
					FamilyCount = Convert.ToInt32(r["FamilyCount"]),
					FamilySequenceNumber = Convert.ToInt32(r["FamilySequenceNumber"]),
					MediaSequenceNumber = Convert.ToInt32(r["MediaSequenceNumber"]),
					Date = Convert.ToDateTime(r["MediaDate"])
				}, "@location", media.PhysicalLocation)[0];
			foreach (var set in Read(null, "RESTORE HEADERONLY" + from, r => new BackupSet
				{
					Name = Convert.ToString(r["BackupName"]),
					Description = Convert.ToString(r["BackupDescription"]),
					Position = Convert.ToInt32(r["Position"]),
					Type = ToBackupType(Convert.ToInt32(r["BackupType"])),
					NativeSize = Convert.ToInt64(r["BackupSize"]),
					ServerName = Convert.ToString(r["ServerName"]),
					DatabaseName = Convert.ToString(r["DatabaseName"]),
					UserName = Convert.ToString(r["UserName"]),
					Date = Convert.ToDateTime(r["BackupStartDate"]),
					Expiration = r.IsDBNull(r.GetOrdinal("ExpirationDate")) ? DateTime.MaxValue : Convert.ToDateTime(r["ExpirationDate"])
				}, "@location", media.PhysicalLocation))
			{
				mediaSet.BackupContent.Add(set);
			}
			return mediaSet;
		}

		/// <summary>
		/// A property of the server (SERVERPROPERTY), null where it has none.
		/// </summary>
		public string GetServerProperty(string name)
		{
			var values = Read(null, "SELECT SERVERPROPERTY(@name) AS value", r => r.IsDBNull(0) ? null : Convert.ToString(r.GetValue(0)), "@name", name);
			return values.Count == 0 ? null : values[0];
		}

		/// <summary>
		/// The plans saved on the server with their versions.
		/// </summary>
		public List<MaintenanceDescription> GetMaintenancePlans()
		{
			return Read(null, "SELECT name, vermajor, verminor, packagedata FROM msdb.dbo.sysssispackages WHERE folderid = @folderid ORDER BY name",
				r => new MaintenanceDescription(r.GetString(0), new Version(Convert.ToInt32(r.GetValue(1)), Convert.ToInt32(r.GetValue(2))),
					Encoding.UTF8.GetString((byte[])r.GetValue(3))), "@folderid", PlanFolder);
		}

		/// <summary>
		/// A saved plan's XML, or null where no plan has that name.
		/// </summary>
		public string LoadPlan(string name)
		{
			var data = Read(null, "SELECT packagedata FROM msdb.dbo.sysssispackages WHERE name = @name AND folderid = @folderid",
				r => (byte[])r.GetValue(0), "@name", name, "@folderid", PlanFolder);
			return data.Count == 0 ? null : Encoding.UTF8.GetString(data[0]);
		}

		#endregion

		#region Writes

		/// <summary>
		/// Saves a plan's XML under its name, replacing a plan of that name.
		/// </summary>
		public void SavePlan(string name, string description, string xml)
		{
			Execute("msdb.dbo.sp_ssis_putpackage", "@name", name, "@id", Guid.NewGuid(), "@description", description,
				"@createdate", DateTime.Now, "@folderid", PlanFolder, "@packagedata", Encoding.UTF8.GetBytes(xml),
				"@packageformat", 1, "@packagetype", PlanPackageType, "@vermajor", PlanVersion.Major, "@verminor", PlanVersion.Minor, "@verbuild", 0,
				"@vercomments", string.Empty, "@verid", Guid.NewGuid());
		}

		/// <summary>
		/// Adds a subplan's agent job, owned by a login (the caller's where empty), with the
		/// subplan's notifications as the agent's levels and operators; returns the job's id.
		/// </summary>
		public Guid AddJob(string name, string owner, CoreMaintenanceSubplan subplan)
		{
			DbParameter[] parameters = Execute("msdb.dbo.sp_add_job", "@job_id", null, "@job_name", name, "@description", subplan.Description,
				"@enabled", subplan.Enabled, "@owner_login_name", owner.Length == 0 ? (object)DBNull.Value : owner,
				"@notify_level_eventlog", Level(subplan.WriteWindowsLog), "@delete_level", Level(subplan.AutomaticalyDelete),
				"@notify_level_email", Level(subplan.NotifyEmail), "@notify_email_operator_name", Operator(subplan.NotifyEmail),
				"@notify_level_page", Level(subplan.NotifyPage), "@notify_page_operator_name", Operator(subplan.NotifyPage),
				"@notify_level_netsend", Level(subplan.NotifyNetsend), "@notify_netsend_operator_name", Operator(subplan.NotifyNetsend));
			Guid jobId = (Guid)parameters[0].Value;
			Execute("msdb.dbo.sp_add_jobserver", "@job_id", jobId, "@server_name", "(local)");
			return jobId;
		}

		/// <summary>
		/// Adds a step to an agent job: a command in an agent subsystem, with the exit code that
		/// counts as success and the retries of a failed step. On success and on failure the job
		/// goes to the step numbered (0 quits it).
		/// </summary>
		public void AddJobStep(Guid jobId, int stepId, string stepName, string command, string database, int successStep, int failStep, string subsystem = "TSQL", int successCode = 0, int retryAttempts = 0, int retryInterval = 0)
		{
			Execute("msdb.dbo.sp_add_jobstep", "@job_id", jobId, "@step_name", stepName, "@subsystem", subsystem,
				"@command", command, "@database_name", database, "@on_success_action", StepAction(stepId, successStep, 1), "@on_success_step_id", successStep,
				"@on_fail_action", StepAction(stepId, failStep, 2), "@on_fail_step_id", failStep, "@cmdexec_success_code", successCode,
				"@retry_attempts", retryAttempts, "@retry_interval", retryInterval);
		}

		/// <summary>
		/// Adds a schedule to an agent job, as the schedule gives it in the agent's terms.
		/// </summary>
		public void AddJobSchedule(Guid jobId, CoreSchedule schedule)
		{
			Execute("msdb.dbo.sp_add_jobschedule", new object[] { "@job_id", jobId, "@name", schedule.Name, "@enabled", schedule.IsEnabled }
				.Concat(schedule.AgentSchedule()).ToArray());
		}

		/// <summary>
		/// Adds a backup device to the server: a file, or a tape drive.
		/// </summary>
		public void AddBackupDevice(bool tape, string name, string physicalName)
		{
			Execute("master.dbo.sp_addumpdevice", "@devtype", tape ? "tape" : "disk", "@logicalname", name, "@physicalname", physicalName);
		}

		public void DeleteJob(string name)
		{
			Execute("msdb.dbo.sp_delete_job", "@job_name", name);
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Where the agent goes after a step: the next step (3), another step (4), or it quits
		/// reporting success (1) or failure (2).
		/// </summary>
		private static int StepAction(int stepId, int toStep, int quit)
		{
			return toStep == 0 ? quit : toStep == stepId + 1 ? 3 : 4;
		}

		/// <summary>
		/// A notification's level as the agent numbers it: 0 when it is off, else when it happens.
		/// </summary>
		private static int Level(NotifyOperation notify)
		{
			return notify.Enabled ? (int)notify.Action : 0;
		}

		private static object Operator(SendNotifyOperation notify)
		{
			return notify.Enabled ? notify.Operator : (object)DBNull.Value;
		}

		private static PlanBackupType ToBackupType(int backupType)
		{
			switch (backupType)
			{
				case 2:
					return PlanBackupType.TransactionLog;
				case 5:
					return PlanBackupType.Differential;
				default:
					return PlanBackupType.Full;
			}
		}

		/// <summary>
		/// Adds parameters given as name, value pairs; a null value is an output parameter.
		/// </summary>
		private static DbParameter[] AddParameters(DbCommand command, object[] namesAndValues)
		{
			var parameters = new DbParameter[namesAndValues.Length / 2];
			for (int i = 0; i < parameters.Length; i++)
			{
				DbParameter parameter = command.CreateParameter();
				parameter.ParameterName = (string)namesAndValues[2 * i];
				object value = namesAndValues[2 * i + 1];
				if (value == null)
				{
					parameter.DbType = DbType.Guid;
					parameter.Direction = ParameterDirection.Output;
				}
				else
				{
					parameter.Value = value;
				}
				command.Parameters.Add(parameter);
				parameters[i] = parameter;
			}
			return parameters;
		}

		private List<T> Read<T>(string database, string sql, Func<DbDataReader, T> row, params object[] namesAndValues)
		{
			return Read(database, sql, row, CommandType.Text, namesAndValues);
		}

		private List<T> Read<T>(string database, string sql, Func<DbDataReader, T> row, CommandType type, params object[] namesAndValues)
		{
			var list = new List<T>();
			using (DbConnection db = connection.Open(database))
			using (DbCommand command = db.CreateCommand())
			{
				command.CommandText = sql;
				command.CommandType = type;
				AddParameters(command, namesAndValues);
				using (DbDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						list.Add(row(reader));
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Runs a stored procedure and returns its parameters, output values included.
		/// </summary>
		private DbParameter[] Execute(string procedure, params object[] namesAndValues)
		{
			using (DbConnection db = connection.Open(null))
			using (DbCommand command = db.CreateCommand())
			{
				command.CommandText = procedure;
				command.CommandType = CommandType.StoredProcedure;
				DbParameter[] parameters = AddParameters(command, namesAndValues);
				command.ExecuteNonQuery();
				return parameters;
			}
		}

		#endregion
	}
}
