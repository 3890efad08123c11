using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.PL.Attributes;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.Interfaces;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceTask
{
	/// <summary>
	/// What a backup does with the backup sets already on a file or tape it writes to.
	/// </summary>
	public enum FileWriteMode
	{
		Append,
		Overwrite
	}

	/// <summary>
	/// The server's own backup compression (SQL Server 2008 and later).
	/// </summary>
	public enum CompressionOption
	{
		ServerDefault,
		Compress,
		NoCompress
	}

	/// <summary>
	/// An age: so many hours, days, weeks or months.
	/// </summary>
	public class OlderThanTime : Element, IOlderThanTimeUnits
	{
		private TimeUnit unitType = TimeUnit.Weeks;
		private int units = 4;

		public TimeUnit OlderThanTimeUnitType
		{
			get { return unitType; }
			set { Set(ref unitType, value, "OlderThanTimeUnitType"); }
		}

		public int OlderThanTimeUnits
		{
			get { return units; }
			set { Set(ref units, value, "OlderThanTimeUnits"); }
		}

		[Browsable(false), XmlIgnore]
		public IList ValueTimeUnit
		{
			get { return Enum.GetValues(typeof(TimeUnit)).Cast<TimeUnit>().Select(u => new NamedDescription(u.ToString(), u)).ToArray(); }
		}

		/// <summary>
		/// T-SQL for the moment that age ago, at the time the statement runs.
		/// </summary>
		internal string SqlMoment()
		{
			string part = unitType == TimeUnit.Hours ? "hour" : unitType == TimeUnit.Days ? "day" : unitType == TimeUnit.Weeks ? "week" : "month";
			return "DATEADD(" + part + ", -" + units + ", GETDATE())";
		}
	}

	/// <summary>
	/// What the two backup tasks share: the databases, where the backups go, how their files are
	/// named, and the T-SQL that makes them.
	/// </summary>
	public abstract partial class BackupTask
	{
		#region Fields
		private static readonly Dictionary<Type, XmlElement> defaults = new Dictionary<Type, XmlElement>();

		private ArrayList destinationBackupList = new ArrayList();
		private EnumBackupDeviceType deviceType = EnumBackupDeviceType.Disk;
		private bool autoCreationType = true;
		private bool createSubFolder;
		private string destinationAutoFolderPath = string.Empty;
		private string backupFileExtension = "bak";
		private string timestampSuffix = CustomSuffix.DefaultFormat;
		private string backupFileTemplate = DefaultTemplate;
		private FileWriteMode existingBackupsAction = FileWriteMode.Append;
		#endregion

		/// <summary>
		/// The file name template Reset gives back.
		/// </summary>
		public const string DefaultTemplate = "%D_%T_%DATETIME%.%EXT%";

		/// <summary>
		/// Takes the settings SaveDefaultValues kept for the task's type; called by the type's
		/// constructor once its sub-objects are there.
		/// </summary>
		protected void ApplyDefaults()
		{
			XmlElement saved;
			if (defaults.TryGetValue(GetType(), out saved))
			{
				int skipped = 0;
				LoadFrom(saved, ref skipped);
			}
		}

		#region Databases
		[Browsable(false)]
		public override bool TaskAllowesDatbaseSelection
		{
			get { return true; }
		}

		/// <summary>
		/// The names of the databases the task backs up.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public ArrayList SelectedDatabases
		{
			get { return new ArrayList(DatabasesSelectedList.DatabaseNames); }
		}

		/// <summary>
		/// The selected databases as the server describes them.
		/// </summary>
		protected List<DatabaseDescription> SelectedDescriptions()
		{
			List<DatabaseDescription> server = DatabasesSelectedList.ServerDatabases();
			return DatabasesSelectedList.DatabaseNames.Select(n => server.FirstOrDefault(d => string.Equals(d.Name, n, StringComparison.OrdinalIgnoreCase)))
				.Where(d => d != null).ToList();
		}

		/// <summary>
		/// Whether a database can have this task's backup: a log backup needs a recovery model
		/// other than simple.
		/// </summary>
		protected virtual bool IsValidForBackup(DatabaseDescription database)
		{
			return true;
		}

		/// <summary>
		/// False when a selected database can't have this kind of backup.
		/// </summary>
		public bool CheckDatabaseValidForBackup()
		{
			return SelectedDescriptions().All(IsValidForBackup);
		}

		/// <summary>
		/// Takes out of the selection the databases that can't have this kind of backup.
		/// </summary>
		public bool RemoveNotValidDatabaseForBackup()
		{
			string[] invalid = SelectedDescriptions().Where(d => !IsValidForBackup(d)).Select(d => d.Name).ToArray();
			if (DatabasesSelectedList.IsExcludedMode)
				DatabasesSelectedList.Excluded = true;
			foreach (StateDescriptor item in DatabasesSelectedList.PermissibleDatabases.Where(i => invalid.Contains(i.Name) && i.CanModifyState))
				item.Checked = false;
			OnOwnedChanged();
			return CheckDatabaseValidForBackup();
		}

		/// <summary>
		/// False when a selected database is not online (offline, or restoring as a secondary
		/// replica), so that the server can't back it up now.
		/// </summary>
		public bool CheckDatabaseValidForAgBackup()
		{
			return SelectedDescriptions().All(d => d.State == "ONLINE");
		}
		#endregion

		#region Destination
		/// <summary>
		/// The kinds of backup the task offers.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public NamedDescription[] PlanBackupTypeList
		{
			get
			{
				return new[] { new NamedDescription("Full", PlanBackupType.Full), new NamedDescription("Differential", PlanBackupType.Differential),
					new NamedDescription("Transaction Log", PlanBackupType.TransactionLog) };
			}
		}

		public EnumBackupDeviceType BackupPhisycalDestinationType
		{
			get { return deviceType; }
			set
			{
				if (!Set(ref deviceType, value, "BackupPhisycalDestinationType"))
					return;
				OnPropertyChanged("TapeControlVisible");
				OnPropertyChanged("DiskControlVisible");
				OnPropertyChanged("CanChangeExpiration");
			}
		}

		/// <summary>
		/// The device types offered: the server's disks and tapes, and the engine's destinations
		/// while the task runs on the engine.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public NamedDescription[] DeviceTypeList
		{
			get
			{
				var list = new List<NamedDescription> { new NamedDescription("Disk", EnumBackupDeviceType.Disk), new NamedDescription("Tape", EnumBackupDeviceType.Tape) };
				if (LiteSpeedEnabled)
					list.AddRange(EngineDeviceTypes);
				return list.ToArray();
			}
		}

		protected abstract NamedDescription[] EngineDeviceTypes { get; }

		[Browsable(false), XmlIgnore]
		public bool TapeControlVisible
		{
			get { return deviceType == EnumBackupDeviceType.Tape; }
		}

		[Browsable(false), XmlIgnore]
		public bool DiskControlVisible
		{
			get { return !TapeControlVisible; }
		}

		/// <summary>
		/// The files, tapes or backup devices one backup of all the databases goes to, striped.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public ArrayList DestinationBackupList
		{
			get { return destinationBackupList; }
			set { Set(ref destinationBackupList, value ?? new ArrayList(), "DestinationBackupList"); }
		}

		/// <summary>
		/// The server's backup devices of the chosen device type, by their logical names.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public ArrayList BackupDeviceList
		{
			get
			{
				var list = new ArrayList();
				if (TaskConnection != null)
					foreach (BackupMedia media in TaskConnection.QueryHelper.GetBackupDevices().Where(m => (m.Type == LiteSpeedBackupDeviceType.Tape) == TapeControlVisible))
						list.Add(new ReadWriteBackupDevice(media.Name, media.PhysicalLocation, media.Type) { IsLogical = true, DeviceType = deviceType });
				return list;
			}
		}

		/// <summary>
		/// The server's tape drives.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public ArrayList BackupTapeList
		{
			get { return TaskConnection == null ? new ArrayList() : new ArrayList(TaskConnection.QueryHelper.GetTapes()); }
		}

		/// <summary>
		/// One backup of all databases to the chosen files or devices.
		/// </summary>
		[XmlIgnore]
		public bool ManualCreationType
		{
			get { return !AutoCreationType; }
			set { AutoCreationType = !value; }
		}

		/// <summary>
		/// A file per database in a folder, named with a time stamp; always on disk.
		/// </summary>
		public bool AutoCreationType
		{
			get { return autoCreationType; }
			set
			{
				if (!Set(ref autoCreationType, value, "AutoCreationType"))
					return;
				if (value)
					BackupPhisycalDestinationType = EnumBackupDeviceType.Disk;
				foreach (string name in new[] { "ManualCreationType", "ManualCreationTypeEnabled", "AutoCreationTypeEnabled", "CanChangeTimeStamp", "CanEnabledCreateSubFolder" })
					OnPropertyChanged(name);
			}
		}

		[Browsable(false), XmlIgnore]
		public virtual bool ManualCreationTypeEnabled
		{
			get { return ManualCreationType; }
		}

		[Browsable(false), XmlIgnore]
		public bool AutoCreationTypeEnabled
		{
			get { return AutoCreationType; }
		}

		[Browsable(false), XmlIgnore]
		public virtual bool CanEnabledCreateSubFolder
		{
			get { return AutoCreationType; }
		}

		/// <summary>
		/// Each database's files go to a subfolder named after it.
		/// </summary>
		public bool CreateSubFolder
		{
			get { return createSubFolder; }
			set { Set(ref createSubFolder, value, "CreateSubFolder"); }
		}

		public string DestinationAutoFolderPath
		{
			get { return destinationAutoFolderPath; }
			set { Set(ref destinationAutoFolderPath, (value ?? string.Empty).TrimEnd('\\'), "DestinationAutoFolderPath"); }
		}

		public string BackupFileExtension
		{
			get { return backupFileExtension; }
			set
			{
				if (Set(ref backupFileExtension, (value ?? string.Empty).Trim().TrimStart('.'), "BackupFileExtension"))
					OnPropertyChanged("BackupFileFormat");
			}
		}

		public FileWriteMode ExistingBackupsAction
		{
			get { return existingBackupsAction; }
			set { Set(ref existingBackupsAction, value, "ExistingBackupsAction"); }
		}

		[Browsable(false), XmlIgnore]
		public NamedDescription[] FileWriteModeList
		{
			get { return new[] { new NamedDescription("Append", FileWriteMode.Append), new NamedDescription("Overwrite", FileWriteMode.Overwrite) }; }
		}

		/// <summary>
		/// Paths may hold the template's %-tokens.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public virtual bool UseTemplateEnabled
		{
			get { return true; }
		}

		[Browsable(false), XmlIgnore]
		public DestinationCreationType DestinationCreationType
		{
			get
			{
				switch (deviceType)
				{
					case EnumBackupDeviceType.TSM:
					case EnumBackupDeviceType.TSMArchieve:
					case EnumBackupDeviceType.Pipe:
					case EnumBackupDeviceType.LSVirtualDisk:
					case EnumBackupDeviceType.LSVirtualTape:
						return DestinationCreationType.Tsm;
					case EnumBackupDeviceType.SmartDisk:
						return DestinationCreationType.SmartDisk;
					default:
						return DestinationCreationType.None;
				}
			}
		}
		#endregion

		#region File names
		/// <summary>
		/// The time stamp of made file names, as a .NET date format (see CustomSuffix).
		/// </summary>
		public string TimestampSuffix
		{
			get { return timestampSuffix; }
			set
			{
				if (Set(ref timestampSuffix, string.IsNullOrEmpty(value) ? CustomSuffix.DefaultFormat : value, "TimestampSuffix"))
					OnPropertyChanged("BackupFileFormat");
			}
		}

		/// <summary>
		/// A made file's name with {0} for the time stamp, for showing.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public string BackupFileFormat
		{
			get
			{
				ArrayList databases = SelectedDatabases;
				string database = databases.Count > 0 ? databases[0].ToString() : "DatabaseName";
				return (database + "_backup_{0}." + backupFileExtension).Replace("{", "{{").Replace("}", "}}").Replace("{{0}}", "{0}");
			}
		}

		[Browsable(false), XmlIgnore]
		public bool CanChangeTimeStamp
		{
			get { return AutoCreationType; }
		}

		/// <summary>
		/// Made files are named by the template rather than name and time stamp.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public bool UseBackupFileFormat
		{
			get { return LiteSpeedEnabled; }
		}

		/// <summary>
		/// The file name template, with the %-tokens ExpandTemplate knows.
		/// </summary>
		public string BackupFileTemplate
		{
			get { return backupFileTemplate; }
			set { Set(ref backupFileTemplate, value ?? string.Empty, "BackupFileTemplate"); }
		}

		[Browsable(false), XmlIgnore]
		public string BackupFileFormatTemplate
		{
			get { return DefaultTemplate; }
		}

		/// <summary>
		/// The short name of a kind of backup, as %T gives it.
		/// </summary>
		protected static string TypeToken(PlanBackupType type)
		{
			return type == PlanBackupType.Full ? "Full" : type == PlanBackupType.Differential ? "Diff" : "TLog";
		}

		/// <summary>
		/// Replaces the template's %-tokens: strftime's letters for the run's moment, %D the
		/// database, %T the kind of backup, and the named tokens for the server.
		/// </summary>
		private string ExpandTemplate(string template, string database, PlanBackupType type)
		{
			var named = new Dictionary<string, Func<string>>
			{
				{ "%DATETIME%", () => Stamp("yyyyMMddHHmmss") },
				{ "%DATE%", () => Stamp("yyyyMMdd") },
				{ "%TIME%", () => Stamp("HHmmss") },
				{ "%DEFAULTDIR%", () => ServerProperty("InstanceDefaultBackupPath").TrimEnd('\\') },
				{ "%SERVER%", () => ServerProperty("MachineName") },
				{ "%INSTANCE%", () => ServerProperty("InstanceName") },
				{ "%EXT%", () => backupFileExtension },
			};
			var result = new StringBuilder();
			for (int i = 0; i < template.Length; i++)
			{
				string token = template[i] == '%' ? named.Keys.FirstOrDefault(k => string.CompareOrdinal(template, i, k, 0, k.Length) == 0) : null;
				if (token != null)
				{
					result.Append(named[token]());
					i += token.Length - 1;
				}
				else if (template[i] == '%' && i + 1 < template.Length)
				{
					result.Append(Letter(template[++i], database, type));
				}
				else
				{
					result.Append(template[i]);
				}
			}
			return result.ToString();
		}

		private static string Letter(char letter, string database, PlanBackupType type)
		{
			const string weekday = "(DATEPART(weekday, @now) + @@DATEFIRST - 1) % 7";
			switch (letter)
			{
				case 'a': return Stamp("ddd");
				case 'A': return Stamp("dddd");
				case 'b': return Stamp("MMM");
				case 'B': return Stamp("MMMM");
				case 'd': return Stamp("dd");
				case 'H': return Stamp("HH");
				case 'I': return Stamp("hh");
				case 'j': return AtRunTime("FORMAT(DATEPART(dayofyear, @now), N'000')");
				case 'm': return Stamp("MM");
				case 'M': return Stamp("mm");
				case 'p': return Stamp("tt");
				case 'S': return Stamp("ss");
				case 'U': return AtRunTime("FORMAT((DATEPART(dayofyear, @now) + 6 - " + weekday + ") / 7, N'00')");
				case 'w': return AtRunTime("CAST(" + weekday + " AS nvarchar(1))");
				case 'W': return AtRunTime("FORMAT((DATEPART(dayofyear, @now) + 6 - (" + weekday + " + 6) % 7) / 7, N'00')");
				case 'y': return Stamp("yy");
				case 'Y': return Stamp("yyyy");
				case 'Z': return TimeZoneInfo.Local.StandardName;
				case 'z': return Stamp("yyyyMMddHHmmss");
				case 'D': return database;
				case 'T': return TypeToken(type);
				case '%': return "%";
				default: return "%" + letter;
			}
		}

		private string ServerProperty(string name)
		{
			return TaskConnection == null ? string.Empty : TaskConnection.QueryHelper.GetServerProperty(name) ?? string.Empty;
		}

		/// <summary>
		/// The file a database's backup is made in when the task makes a file per database.
		/// </summary>
		protected string MadeFileName(string folder, string database, PlanBackupType type)
		{
			return InFolder(MadeFolder(folder, database, type), database, UseBackupFileFormat && backupFileTemplate.Length > 0
				? ExpandTemplate(backupFileTemplate, database, type)
				: SetName(database, "backup") + "." + backupFileExtension);
		}

		/// <summary>
		/// A made file's path in the folder, in the database's subfolder where chosen.
		/// </summary>
		protected string InFolder(string folder, string database, string name)
		{
			return folder + (createSubFolder ? "\\" + database : string.Empty) + "\\" + name;
		}

		/// <summary>
		/// The name of a backup set, and of its file where no template names it: the database,
		/// the kind of backup and the time stamp of the run.
		/// </summary>
		protected string SetName(string database, string kind)
		{
			return database + "_" + kind + "_" + Stamp(timestampSuffix);
		}

		/// <summary>
		/// The folder files are made in: the server's default backup folder where none is given.
		/// </summary>
		protected string MadeFolder(string folder, string database, PlanBackupType type)
		{
			if (folder.Length == 0)
				folder = ServerProperty("InstanceDefaultBackupPath");
			else if (UseTemplateEnabled)
				folder = ExpandTemplate(folder, database, type);
			return folder.TrimEnd('\\');
		}

		/// <summary>
		/// Marks a T-SQL expression of the run's moment @now inside a made name (see RunTimeValue).
		/// </summary>
		private static string AtRunTime(string expression)
		{
			return "\0" + expression + "\0";
		}

		/// <summary>
		/// The run's moment in a .NET date format, as the server's FORMAT gives it.
		/// </summary>
		private static string Stamp(string format)
		{
			return AtRunTime("FORMAT(@now, " + Literal(format) + ", N'en-US')");
		}

		/// <summary>
		/// A made name as T-SQL: its literal, or, where it holds parts of the run's moment, the
		/// variable that the declarations compute it in when the batch runs.
		/// </summary>
		protected static string RunTimeValue(StringBuilder declarations, string variable, string name)
		{
			if (name.IndexOf('\0') < 0)
				return Literal(name);
			string[] parts = name.Split('\0');
			declarations.Append("DECLARE ").Append(variable).Append(" AS nvarchar(260) = ")
				.Append(string.Join(" + ", parts.Select((p, i) => i % 2 == 1 ? p : p.Length > 0 ? Literal(p) : null).Where(p => p != null).ToArray())).Append("\r\n");
			return variable;
		}
		#endregion

		#region Defaults
		/// <summary>
		/// Keeps this task's settings, but not its name, place, connection and databases, for the
		/// next new task of its type.
		/// </summary>
		public void SaveDefaultValues()
		{
			XmlElement node = XmlHelper.AppendElement(XmlHelper.CreateXmlDocument(), "Defaults");
			SaveTo(node);
			foreach (string name in new[] { "Name", "Position", "TaskConnectionName", "Enabled" })
				node.RemoveAttribute(name);
			if (node["DatabasesSelectedList"] != null)
				node.RemoveChild(node["DatabasesSelectedList"]);
			defaults[GetType()] = node;
		}
		#endregion

		#region XML
		public override void SaveTo(XmlElement node)
		{
			base.SaveTo(node);
			foreach (ReadWriteBackupDevice device in destinationBackupList)
			{
				XmlElement child = XmlHelper.AppendElement(node, "Destination");
				child.SetAttribute("Name", device.Name);
				child.SetAttribute("PhysicalLocation", device.PhysicalLocation);
				child.SetAttribute("Type", device.Type.ToString());
				child.SetAttribute("Logical", device.IsLogical.ToString());
				child.SetAttribute("DeviceType", device.DeviceType.ToString());
			}
		}

		public override void LoadFrom(XmlElement node, ref int skipped)
		{
			base.LoadFrom(node, ref skipped);
			var devices = new ArrayList();
			foreach (XmlElement child in node.SelectNodes("Destination"))
				devices.Add(new ReadWriteBackupDevice(child.GetAttribute("Name"), child.GetAttribute("PhysicalLocation"),
					(LiteSpeedBackupDeviceType)Enum.Parse(typeof(LiteSpeedBackupDeviceType), child.GetAttribute("Type")))
				{
					IsLogical = bool.Parse(child.GetAttribute("Logical")),
					DeviceType = (EnumBackupDeviceType)Enum.Parse(typeof(EnumBackupDeviceType), child.GetAttribute("DeviceType"))
				});
			DestinationBackupList = devices;
		}
		#endregion

		#region Look
		public override string[] Description
		{
			get { return DescriptionWith(base.Description, TypeLine, "Destination: " + (AutoCreationType ? "a file per database" : deviceType.ToString())); }
		}

		/// <summary>
		/// The box's line for the kind of backup; none where the run decides it.
		/// </summary>
		protected virtual string TypeLine
		{
			get { return null; }
		}
		#endregion

		#region T-SQL
		/// <summary>
		/// The statements the task runs; the file names are stamped when they run.
		/// </summary>
		[Browsable(false), XmlIgnore]
		public override string SqlBatchCommands
		{
			get { return BuildSql(); }
		}

		/// <summary>
		/// The statements the task runs.
		/// </summary>
		public abstract string BuildSql();

		/// <summary>
		/// A database's statements as one batch, run under the selection's run condition, with
		/// @now the moment it runs.
		/// </summary>
		protected string InDatabase(string database, string body)
		{
			body = "DECLARE @now AS datetime = GETDATE()\r\n" + body;
			string condition = DatabasesSelectedList.RunCondition;
			if (condition == null)
				return body + "GO\r\n";
			return "USE " + Quote(database) + "\r\nIF " + condition + "\r\nBEGIN\r\n" + body + "END\r\nGO\r\n";
		}

		/// <summary>
		/// The devices of the destination list, as BACKUP ... TO names them.
		/// </summary>
		protected string DestinationDevices()
		{
			return string.Join(", ", destinationBackupList.Cast<ReadWriteBackupDevice>().Select(d => d.ToSql()).ToArray());
		}

		/// <summary>
		/// RESTORE VERIFYONLY of the database's newest backup set on the devices.
		/// </summary>
		protected static string VerifyStatement(string database, string devices)
		{
			string name = Literal(database);
			return "DECLARE @backupSetId AS int\r\n" +
				"SELECT @backupSetId = position FROM msdb.dbo.backupset WHERE database_name = " + name +
				" AND backup_set_id = (SELECT MAX(backup_set_id) FROM msdb.dbo.backupset WHERE database_name = " + name + ")\r\n" +
				"IF @backupSetId IS NULL BEGIN RAISERROR(N'Verify failed. Backup information for database ''" + database.Replace("'", "''''") + "'' not found.', 16, 1) END\r\n" +
				"RESTORE VERIFYONLY FROM " + devices + " WITH FILE = @backupSetId, NOUNLOAD, NOREWIND\r\n";
		}

		/// <summary>
		/// Deletes the backup files with the extension in the folder (and, with subfolders, in
		/// its first level of subfolders) made before the moment; a made folder is named as the
		/// run names it.
		/// </summary>
		protected static string CleanupStatement(string folder, string extension, bool subfolders, string moment)
		{
			var sql = new StringBuilder("DECLARE @now AS datetime = GETDATE()\r\n");
			string path = RunTimeValue(sql, "@folder", folder);
			return sql.Append("DECLARE @olderThan AS datetime = " + moment + "\r\n" +
				"EXECUTE master.dbo.xp_delete_file 0, " + path + ", " + Literal(extension) + ", @olderThan, " + (subfolders ? 1 : 0) + "\r\nGO\r\n").ToString();
		}
		#endregion
	}
}
