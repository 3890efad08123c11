// Stands in for SQL Server, its Agent and the backup engine: the server's catalog (its catalog
// views, msdb's tables, its backup media) loaded from SqlServerCatalog.xml, the names it answers
// to, its properties, and the system procedures the model calls. What is written is kept for the
// run and, where the setting StandInDataFile names a file, in that file for the next runs. The
// backup engine's licence procedure always refuses.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Stubs.SqlServer
{
	/// <summary>
	/// One table or view of the catalog; Database is null for a server-wide view.
	/// </summary>
	internal sealed class CatalogTable
	{
		public string Database;
		public string Name;
		public readonly List<string> Columns = new List<string>();
		public readonly Dictionary<string, string> Types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public readonly List<Dictionary<string, object>> Rows = new List<Dictionary<string, object>>();

		/// <summary>
		/// Adds a row from the values named, converted to the columns' types.
		/// </summary>
		public Dictionary<string, object> Insert(IDictionary<string, object> values)
		{
			var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			foreach (string column in Columns)
			{
				object value;
				row[column] = values.TryGetValue(column, out value) && value != null && value != DBNull.Value ? ServerCatalog.Convert(value, Types[column]) : null;
			}
			Rows.Add(row);
			return row;
		}
	}

	/// <summary>
	/// What a statement returns: named columns and rows, or only a count of rows affected.
	/// </summary>
	internal sealed class Result
	{
		public readonly List<string> Columns = new List<string>();
		public readonly List<object[]> Rows = new List<object[]>();
		public int RecordsAffected = -1;

		public static Result FromRows(IEnumerable<Dictionary<string, object>> rows, IEnumerable<string> columns)
		{
			var result = new Result();
			result.Columns.AddRange(columns);
			foreach (var row in rows)
			{
				result.Rows.Add(result.Columns.Select(c => row[c]).ToArray());
			}
			return result;
		}
	}

	internal static class ServerCatalog
	{
		private static readonly List<CatalogTable> tables = new List<CatalogTable>();
		private static readonly List<XElement> media = new List<XElement>();
		private static readonly XElement server;

		static ServerCatalog()
		{
			string file = Path.Combine(Path.GetDirectoryName(typeof(ServerCatalog).Assembly.Location), "SqlServerCatalog.xml");
			server = XDocument.Load(file).Root;
			foreach (XElement element in server.Elements("table"))
			{
				var table = new CatalogTable { Database = (string)element.Attribute("database"), Name = (string)element.Attribute("name") };
				foreach (string column in ((string)element.Attribute("columns")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
				{
					string[] parts = column.Split(':');
					table.Columns.Add(parts[0]);
					table.Types[parts[0]] = parts.Length > 1 ? parts[1] : "nvarchar";
				}
				foreach (XElement row in element.Elements("row"))
				{
					table.Insert(row.Attributes().ToDictionary(a => a.Name.LocalName, a => (object)a.Value, StringComparer.OrdinalIgnoreCase));
				}
				tables.Add(table);
			}
			media.AddRange(server.Elements("medium"));
			if (DataFile != null && File.Exists(DataFile))
			{
				foreach (XElement element in XDocument.Load(DataFile).Root.Elements("table"))
				{
					CatalogTable table = Find((string)element.Attribute("database"), (string)element.Attribute("name"));
					table.Rows.Clear();
					foreach (XElement row in element.Elements("row"))
					{
						table.Insert(row.Attributes().ToDictionary(a => a.Name.LocalName, a => (object)a.Value, StringComparer.OrdinalIgnoreCase));
					}
				}
			}
		}

		/// <summary>
		/// The file msdb's tables are kept in between runs, from the setting StandInDataFile
		/// (relative to the program's folder); null where the setting is not given.
		/// </summary>
		private static string DataFile
		{
			get
			{
				string file = ConfigurationManager.AppSettings["StandInDataFile"];
				return string.IsNullOrEmpty(file) ? null : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
			}
		}

		/// <summary>
		/// Writes msdb's tables to the data file, in the catalog file's form.
		/// </summary>
		private static void SaveData()
		{
			if (DataFile == null)
			{
				return;
			}
			new XElement("server", tables.Where(t => string.Equals(t.Database, "msdb", StringComparison.OrdinalIgnoreCase)).Select(t =>
				new XElement("table", new XAttribute("database", t.Database), new XAttribute("name", t.Name),
					t.Rows.Select(r => new XElement("row", r.Where(c => c.Value != null).Select(c => new XAttribute(c.Key,
						c.Value is byte[] ? System.Convert.ToBase64String((byte[])c.Value)
						: c.Value is DateTime ? ((DateTime)c.Value).ToString("s", CultureInfo.InvariantCulture)
						: c.Value is bool ? ((bool)c.Value ? "1" : "0")
						: System.Convert.ToString(c.Value, CultureInfo.InvariantCulture)))))))).Save(DataFile);
		}

		/// <summary>
		/// The whole catalog is shared by every connection; statements run one at a time.
		/// </summary>
		public static readonly object Sync = new object();

		/// <summary>
		/// Whether the server answers to that name: one of the names in the catalog file, or this
		/// machine's name.
		/// </summary>
		public static bool Knows(string serverName)
		{
			return serverName != null && (string.Equals(serverName, Environment.MachineName, StringComparison.OrdinalIgnoreCase)
				|| ((string)server.Attribute("names")).Split(';').Contains(serverName, StringComparer.OrdinalIgnoreCase));
		}

		/// <summary>
		/// SERVERPROPERTY: the server element's attribute of that name.
		/// </summary>
		public static object Property(string name)
		{
			XAttribute attribute = server.Attribute(name);
			return attribute == null ? null : attribute.Value;
		}

		/// <summary>
		/// The table named in the database; a server-wide view where the database has none. A
		/// catalog view the file gives no rows for in that database is empty.
		/// </summary>
		public static CatalogTable Find(string database, string name)
		{
			return tables.FirstOrDefault(t => string.Equals(t.Database, database, StringComparison.OrdinalIgnoreCase) && string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase))
				?? tables.FirstOrDefault(t => t.Database == null && string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase))
				?? (name.StartsWith("sys.", StringComparison.OrdinalIgnoreCase) ? new CatalogTable { Database = database, Name = name } : null)
				?? throw new StandInException(208, "Invalid object name '" + name + "'.");
		}

		/// <summary>
		/// RESTORE LABELONLY / HEADERONLY: the medium's label, or its backup sets.
		/// </summary>
		public static Result ReadMedium(string kind, string location, bool header)
		{
			XElement medium = media.FirstOrDefault(m => string.Equals((string)m.Attribute("kind"), kind, StringComparison.OrdinalIgnoreCase)
				&& string.Equals((string)m.Attribute("location"), location, StringComparison.OrdinalIgnoreCase));
			if (medium == null)
			{
				throw new StandInException(3201, "Cannot open backup device '" + location + "'. Operating system error 2(The system cannot find the file specified.).");
			}
			var table = new CatalogTable();
			foreach (string column in ((string)medium.Attribute(header ? "setColumns" : "labelColumns")).Split(' '))
			{
				string[] parts = column.Split(':');
				table.Columns.Add(parts[0]);
				table.Types[parts[0]] = parts.Length > 1 ? parts[1] : "nvarchar";
			}
			foreach (XElement row in header ? medium.Elements("set") : new[] { medium.Element("label") })
			{
				table.Insert(row.Attributes().ToDictionary(a => a.Name.LocalName, a => (object)a.Value, StringComparer.OrdinalIgnoreCase));
			}
			return Result.FromRows(table.Rows, table.Columns);
		}

		/// <summary>
		/// Converts a value to a column type of the catalog file.
		/// </summary>
		public static object Convert(object value, string type)
		{
			string text = value as string;
			switch (type)
			{
				case "int":
					return System.Convert.ToInt32(value, CultureInfo.InvariantCulture);
				case "bigint":
					return System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
				case "bit":
					return text != null ? text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase) : System.Convert.ToBoolean(value);
				case "datetime":
					return System.Convert.ToDateTime(value, CultureInfo.InvariantCulture);
				case "uniqueidentifier":
					return text != null ? new Guid(text) : (Guid)value;
				case "varbinary":
					return text != null ? System.Convert.FromBase64String(text) : (byte[])value;
				default:
					return System.Convert.ToString(value, CultureInfo.InvariantCulture);
			}
		}

		#region System procedures

		/// <summary>
		/// Runs a system procedure of the server with its parameters; output parameters get their
		/// values.
		/// </summary>
		public static Result RunProcedure(string name, DbParameterCollection parameters)
		{
			var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
			foreach (DbParameter parameter in parameters)
			{
				values[parameter.ParameterName.TrimStart('@')] = parameter.Value;
			}
			Result result = Run(SqlEvaluator.NormalizeName(name, "master"), name, values, parameters);
			if (result.RecordsAffected > 0)
			{
				SaveData();
			}
			return result;
		}

		private static Result Run(string procedure, string name, Dictionary<string, object> values, DbParameterCollection parameters)
		{
			switch (procedure)
			{
				case "master.dbo.xp_backupengine_licenseinfo":
					// The backup engine's licence question: a stand-in for a licence always refuses.
					throw new StandInException(50000, "The backup engine is not licensed on this server.");
				case "master.dbo.xp_get_tape_devices":
					CatalogTable tapes = Find("master", "dbo.tape_devices");
					return Result.FromRows(tapes.Rows, tapes.Columns);
				case "master.dbo.sp_addumpdevice":
					return AddDumpDevice(values);
				case "msdb.dbo.sp_add_job":
					return AddJob(values, parameters);
				case "msdb.dbo.sp_add_jobstep":
					return AddToJob("dbo.sysjobsteps", values, "step_id");
				case "msdb.dbo.sp_add_jobschedule":
					return AddJobSchedule(values);
				case "msdb.dbo.sp_add_jobserver":
					values["server_id"] = 0;
					return AddToJob("dbo.sysjobservers", values, null);
				case "msdb.dbo.sp_delete_job":
					return DeleteJob(values);
				case "msdb.dbo.sp_ssis_putpackage":
					CatalogTable packages = Find("msdb", "dbo.sysssispackages");
					packages.Rows.RemoveAll(r => Equals(r["name"], values["name"]) && Equals(r["folderid"], values["folderid"]));
					packages.Insert(values);
					return new Result { RecordsAffected = 1 };
				default:
					throw new StandInException(2812, "Could not find stored procedure '" + name + "'.");
			}
		}

		private static Result AddDumpDevice(Dictionary<string, object> values)
		{
			CatalogTable devices = Find("master", "sys.backup_devices");
			string name = (string)values["logicalname"];
			if (devices.Rows.Any(r => string.Equals((string)r["name"], name, StringComparison.OrdinalIgnoreCase)))
			{
				throw new StandInException(15026, "Logical device '" + name + "' already exists.");
			}
			bool tape = string.Equals((string)values["devtype"], "tape", StringComparison.OrdinalIgnoreCase);
			devices.Insert(new Dictionary<string, object> { { "name", name }, { "type", tape ? 5 : 2 }, { "type_desc", tape ? "TAPE" : "DISK" }, { "physical_name", values["physicalname"] } });
			return new Result { RecordsAffected = 1 };
		}

		private static Result AddJob(Dictionary<string, object> values, DbParameterCollection parameters)
		{
			CatalogTable jobs = Find("msdb", "dbo.sysjobs");
			if (jobs.Rows.Any(r => string.Equals((string)r["name"], (string)values["job_name"], StringComparison.OrdinalIgnoreCase)))
			{
				throw new StandInException(14261, "The specified @job_name ('" + values["job_name"] + "') already exists.");
			}
			Guid jobId = Guid.NewGuid();
			values["job_id"] = jobId;
			values["name"] = values["job_name"];
			if (!values.ContainsKey("enabled"))
			{
				values["enabled"] = 1;
			}
			values["owner_sid"] = IdOf(values, "owner_login_name", null, "sys.server_principals", "sid");
			foreach (string kind in new[] { "email", "page", "netsend" })
			{
				values["notify_" + kind + "_operator_id"] = IdOf(values, "notify_" + kind + "_operator_name", "msdb", "dbo.sysoperators", "id");
			}
			jobs.Insert(values);
			foreach (DbParameter parameter in parameters)
			{
				if (parameter.ParameterName.TrimStart('@') == "job_id" && parameter.Direction != ParameterDirection.Input)
				{
					parameter.Value = jobId;
				}
			}
			return new Result { RecordsAffected = 1 };
		}

		/// <summary>
		/// The id of the login or operator a procedure's parameter names; null where it names none.
		/// </summary>
		private static object IdOf(Dictionary<string, object> values, string parameter, string database, string table, string idColumn)
		{
			object name;
			if (!values.TryGetValue(parameter, out name) || name == null || name == DBNull.Value)
			{
				return null;
			}
			var row = Find(database, table).Rows.FirstOrDefault(r => string.Equals((string)r["name"], (string)name, StringComparison.OrdinalIgnoreCase));
			if (row == null)
			{
				throw new StandInException(14234, "The specified '@" + parameter + "' is invalid.");
			}
			return row[idColumn];
		}

		/// <summary>
		/// Adds a schedule (sysschedules, numbered from 1) and joins it to the job (sysjobschedules).
		/// </summary>
		private static Result AddJobSchedule(Dictionary<string, object> values)
		{
			CatalogTable schedules = Find("msdb", "dbo.sysschedules");
			values["schedule_id"] = schedules.Rows.Count == 0 ? 1 : schedules.Rows.Max(r => (int)r["schedule_id"]) + 1;
			AddToJob("dbo.sysjobschedules", values, null);
			schedules.Insert(values);
			return new Result { RecordsAffected = 1 };
		}

		/// <summary>
		/// Adds a row for an existing job; a counter column numbers the job's rows from 1.
		/// </summary>
		private static Result AddToJob(string tableName, Dictionary<string, object> values, string counter)
		{
			object jobId = values["job_id"];
			if (!Find("msdb", "dbo.sysjobs").Rows.Any(r => Equals(r["job_id"], jobId)))
			{
				throw new StandInException(14262, "The specified @job_id ('" + jobId + "') does not exist.");
			}
			CatalogTable table = Find("msdb", tableName);
			if (counter != null)
			{
				values[counter] = table.Rows.Count(r => Equals(r["job_id"], jobId)) + 1;
			}
			table.Insert(values);
			return new Result { RecordsAffected = 1 };
		}

		private static Result DeleteJob(Dictionary<string, object> values)
		{
			CatalogTable jobs = Find("msdb", "dbo.sysjobs");
			var job = jobs.Rows.FirstOrDefault(r => string.Equals((string)r["name"], (string)values["job_name"], StringComparison.OrdinalIgnoreCase));
			if (job == null)
			{
				throw new StandInException(14262, "The specified @job_name ('" + values["job_name"] + "') does not exist.");
			}
			jobs.Rows.Remove(job);
			Find("msdb", "dbo.sysjobsteps").Rows.RemoveAll(r => Equals(r["job_id"], job["job_id"]));
			Find("msdb", "dbo.sysjobservers").Rows.RemoveAll(r => Equals(r["job_id"], job["job_id"]));
			CatalogTable jobSchedules = Find("msdb", "dbo.sysjobschedules");
			var scheduleIds = jobSchedules.Rows.Where(r => Equals(r["job_id"], job["job_id"])).Select(r => r["schedule_id"]).ToList();
			jobSchedules.Rows.RemoveAll(r => Equals(r["job_id"], job["job_id"]));
			Find("msdb", "dbo.sysschedules").Rows.RemoveAll(r => scheduleIds.Contains(r["schedule_id"]));
			return new Result { RecordsAffected = 1 };
		}

		#endregion
	}
}
