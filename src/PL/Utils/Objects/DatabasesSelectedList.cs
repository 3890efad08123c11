using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.Interfaces;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenanceTask;

namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// Availability group replicas whose databases a task leaves out.
	/// </summary>
	public enum AgBackupExclude
	{
		None,
		Primary,
		Secondary,
	}

	/// <summary>
	/// The databases a task works on: a selection type, the databases checked or the include
	/// patterns it needs, and the advanced rules that leave databases out. The server's databases
	/// are read through the connection of the task that owns the list.
	/// </summary>
	[EditUI("DatabaseSelectForm")]
	public class DatabasesSelectedList : Element
	{
		private static readonly string[] SystemDatabases = { "master", "model", "msdb" };
		private const string TempDb = "tempdb";

		#region Fields
		private readonly List<string> databases = new List<string>();
		private readonly List<string> excludedDatabases = new List<string>();
		private DatabaseSelectionType databaseSelectionType;
		private bool allowesOnline;
		private bool ordered;
		private bool excluded;
		private bool deleted;
		private bool logShipping;
		private bool readOnly;
		private bool mask;
		private bool regex;
		private AgBackupExclude agBackupExclude;
		#endregion

		public DatabasesSelectedList()
		{
			IncludeWildcard = new Wildcard(false, "Include databases by wildcard", PermissibleNames);
			IncludeRegex = new Wildcard(true, "Include databases by regular expression", PermissibleNames);
			ExcludeWildcard = new Wildcard(false, "Exclude databases by wildcard", PermissibleNames);
			ExcludeRegex = new Wildcard(true, "Exclude databases by regular expression", PermissibleNames);
		}

		#region Selection
		public DatabaseSelectionType DatabaseSelectionType
		{
			get { return databaseSelectionType; }
			set
			{
				databaseSelectionType = value;
				OnPropertyChanged("DatabaseSelectionType");
				OnPropertyChanged(string.Empty);
			}
		}

		/// <summary>
		/// The six selection types with their names, in the order of the dialog's buttons (the
		/// pattern boxes sit under the fourth and the fifth).
		/// </summary>
		[XmlIgnore]
		public NamedDescription[] ValueSelectionType
		{
			get
			{
				return new[]
				{
					new NamedDescription("All databases", DatabaseSelectionType.All),
					new NamedDescription("System databases", DatabaseSelectionType.System),
					new NamedDescription("All user databases", DatabaseSelectionType.User),
					new NamedDescription("Databases matching wildcards", DatabaseSelectionType.ByListOfBD),
					new NamedDescription("Databases matching regular expressions", DatabaseSelectionType.ByRegEx),
					new NamedDescription("These databases", DatabaseSelectionType.AtLeastOne),
				};
			}
		}

		[XmlIgnore]
		public Wildcard IncludeWildcard { get; private set; }

		[XmlIgnore]
		public Wildcard IncludeRegex { get; private set; }

		[XmlIgnore]
		public Wildcard ExcludeWildcard { get; private set; }

		[XmlIgnore]
		public Wildcard ExcludeRegex { get; private set; }

		public string IncludeMaskCaption
		{
			get { return IncludeWildcard.Caption; }
		}

		public string IncludeRegexCaption
		{
			get { return IncludeRegex.Caption; }
		}

		public bool IsIncludeWildcard
		{
			get { return databaseSelectionType == DatabaseSelectionType.ByListOfBD; }
		}

		public bool IsIncludeRegex
		{
			get { return databaseSelectionType == DatabaseSelectionType.ByRegEx; }
		}

		/// <summary>
		/// True unless the user checks databases: the list only shows what the type selects.
		/// </summary>
		public bool IsListReadOnly
		{
			get { return databaseSelectionType != DatabaseSelectionType.AtLeastOne && !(IsExcludedMode && excluded); }
		}

		/// <summary>
		/// Opens the dialog of one pattern list; true when the user accepts.
		/// </summary>
		public bool EditWildcard(WildcardSelectedType type)
		{
			Wildcard wildcard = type == WildcardSelectedType.IncludeWildcard ? IncludeWildcard
				: type == WildcardSelectedType.IncludeRegex ? IncludeRegex
				: type == WildcardSelectedType.ObjectName ? ExcludeWildcard : ExcludeRegex;
			if (!ReflectionUtils.EditGUI(wildcard, EditModeUI.Edit))
				return false;
			OnPropertyChanged(string.Empty);
			return true;
		}
		#endregion

		#region Advanced rules
		/// <summary>
		/// Leaves out databases that are not online.
		/// </summary>
		public bool AllowesOnline
		{
			get { return allowesOnline; }
			set { Set(ref allowesOnline, value, "AllowesOnline"); }
		}

		public bool IsAllowesOnlineMode
		{
			get { return true; }
		}

		/// <summary>
		/// Checked databases are worked on in the list's order.
		/// </summary>
		public bool Ordered
		{
			get { return ordered; }
			set { Set(ref ordered, value, "Ordered"); }
		}

		public bool IsOrderedMode
		{
			get { return databaseSelectionType == DatabaseSelectionType.AtLeastOne; }
		}

		/// <summary>
		/// Databases the type selects can be left out: unchecked in the list, or matching the
		/// exclude patterns. The list (read again on a DatabaseSelectionType change) and the
		/// pattern switches follow it.
		/// </summary>
		public bool Excluded
		{
			get { return excluded; }
			set
			{
				if (!Set(ref excluded, value, "Excluded"))
					return;
				OnPropertyChanged("DatabaseSelectionType");
				OnPropertyChanged(string.Empty);
			}
		}

		public bool IsExcludedMode
		{
			get { return databaseSelectionType != DatabaseSelectionType.AtLeastOne && databaseSelectionType != DatabaseSelectionType.None; }
		}

		/// <summary>
		/// Checked databases the server no longer has are skipped.
		/// </summary>
		public bool Deleted
		{
			get { return deleted; }
			set { Set(ref deleted, value, "Deleted"); }
		}

		public bool IsDeletedMode
		{
			get { return databaseSelectionType == DatabaseSelectionType.AtLeastOne; }
		}

		/// <summary>
		/// Leaves out log shipping secondaries: databases in the restoring state.
		/// </summary>
		public bool LogShipping
		{
			get { return logShipping; }
			set { Set(ref logShipping, value, "LogShipping"); }
		}

		public bool IsLogShippingMode
		{
			get { return true; }
		}

		/// <summary>
		/// Skips read-only databases when the task runs.
		/// </summary>
		public bool ReadOnly
		{
			get { return readOnly; }
			set { Set(ref readOnly, value, "ReadOnly"); }
		}

		public bool IsReadOnly
		{
			get { return true; }
		}

		public AgBackupExclude AgBackupExclude
		{
			get { return agBackupExclude; }
			set { Set(ref agBackupExclude, value, "AgBackupExclude"); }
		}

		[XmlIgnore]
		public NamedDescription[] AgBackupExcludeList
		{
			get { return FrequencyOccursMonthly.EnumList(typeof(AgBackupExclude)); }
		}

		/// <summary>
		/// Availability groups came with server version 11.
		/// </summary>
		public bool IsSelectedAgExcludeMode
		{
			get { return Connection != null && Connection.ServerMajorVersion >= 11; }
		}

		/// <summary>
		/// Leaves out the databases matching the exclude wildcards.
		/// </summary>
		public bool Mask
		{
			get { return mask; }
			set
			{
				if (Set(ref mask, value, "Mask"))
					OnPropertyChanged("IsMaskButtonMode");
			}
		}

		public bool IsMaskMode
		{
			get { return IsExcludedMode && excluded; }
		}

		public bool IsMaskButtonMode
		{
			get { return IsMaskMode && mask; }
		}

		public string MaskCaption
		{
			get { return ExcludeWildcard.Caption; }
		}

		/// <summary>
		/// Leaves out the databases matching the exclude regular expressions.
		/// </summary>
		public bool Regex
		{
			get { return regex; }
			set
			{
				if (Set(ref regex, value, "Regex"))
					OnPropertyChanged("IsRegexButtonMode");
			}
		}

		public bool IsRegexMode
		{
			get { return IsMaskMode; }
		}

		public bool IsRegexButtonMode
		{
			get { return IsRegexMode && regex; }
		}

		public string RegexCaption
		{
			get { return ExcludeRegex.Caption; }
		}

		/// <summary>
		/// The selection is meant for every task of the plan; the dialog asks before it closes.
		/// </summary>
		public bool ApplyForAllPlan { get; set; }

		public bool IgnoreWarning { get; set; }

		/// <summary>
		/// Databases in the simple recovery model are marked in the dialog.
		/// </summary>
		[XmlIgnore]
		public bool WarnSimpleRecovery { get; set; }

		/// <summary>
		/// Drops the rules the selection type does not offer.
		/// </summary>
		public void CheckOptions()
		{
			if (!IsExcludedMode)
				Excluded = false;
			if (!IsMaskMode)
			{
				Mask = false;
				Regex = false;
			}
			if (!IsOrderedMode)
				Ordered = false;
			if (!IsDeletedMode)
				Deleted = false;
			if (!excluded)
				excludedDatabases.Clear();
		}
		#endregion

		#region Databases
		/// <summary>
		/// The server's databases, tempdb aside, with what the selection takes checked; for the
		/// "these databases" type, also the checked ones the server no longer has. Checks made in
		/// the list change the selection.
		/// </summary>
		public StateDescriptorList PermissibleDatabases
		{
			get
			{
				List<DatabaseDescription> server = ServerDatabases();
				var items = new List<StateDescriptor>();
				bool canCheck = !IsListReadOnly;
				if (databaseSelectionType == DatabaseSelectionType.AtLeastOne)
				{
					IEnumerable<string> names = databases.Concat(server.Select(d => d.Name).Where(n => !Contains(databases, n)).OrderBy(n => n, StringComparer.OrdinalIgnoreCase));
					foreach (string name in names)
					{
						DatabaseDescription database = server.FirstOrDefault(d => Same(d.Name, name));
						items.Add(new StateDescriptor(name, database, Contains(databases, name), canCheck, StateOf(database)));
					}
				}
				else
				{
					foreach (DatabaseDescription database in server)
					{
						bool taken = TypeTakes(database.Name);
						items.Add(new StateDescriptor(database.Name, database, taken && !Contains(excludedDatabases, database.Name), canCheck && taken, StateOf(database)));
					}
				}
				return new StateDescriptorList(items, ListChanged);
			}
		}

		/// <summary>
		/// The names of the databases the task works on, in the order it works on them.
		/// </summary>
		[XmlIgnore]
		public List<string> DatabaseNames
		{
			get
			{
				List<DatabaseDescription> server = ServerDatabases();
				IEnumerable<string> names;
				if (databaseSelectionType == DatabaseSelectionType.AtLeastOne)
				{
					names = databases.Where(n => !deleted || server.Any(d => Same(d.Name, n)));
					if (!ordered)
						names = names.OrderBy(n => n, StringComparer.OrdinalIgnoreCase);
				}
				else
				{
					names = server.Select(d => d.Name).Where(n => TypeTakes(n) && !IsExcluded(n));
				}
				return names.Where(n =>
				{
					DatabaseDescription database = server.FirstOrDefault(d => Same(d.Name, n));
					return database == null || ((!allowesOnline || database.State == "ONLINE") && (!logShipping || database.State != "RESTORING"));
				}).ToList();
			}
		}

		/// <summary>
		/// The condition each database is worked on under when the task runs (after USE of it),
		/// or null.
		/// </summary>
		internal string RunCondition
		{
			get
			{
				var conditions = new List<string>();
				if (readOnly)
					conditions.Add("DATABASEPROPERTYEX(DB_NAME(), 'Updateability') = 'READ_WRITE'");
				if (agBackupExclude == AgBackupExclude.Secondary)
					conditions.Add("ISNULL(sys.fn_hadr_is_primary_replica(DB_NAME()), 1) = 1");
				else if (agBackupExclude == AgBackupExclude.Primary)
					conditions.Add("ISNULL(sys.fn_hadr_is_primary_replica(DB_NAME()), 0) = 0");
				return conditions.Count == 0 ? null : string.Join(" AND ", conditions);
			}
		}

		/// <summary>
		/// The selection in words, as the task's editor shows it.
		/// </summary>
		public string Description
		{
			get
			{
				string text;
				switch (databaseSelectionType)
				{
					case DatabaseSelectionType.System:
						text = "System databases";
						break;
					case DatabaseSelectionType.User:
						text = "All user databases";
						break;
					case DatabaseSelectionType.AtLeastOne:
						text = databases.Count == 0 ? "(none)" : "Specific databases: " + string.Join(", ", databases);
						break;
					case DatabaseSelectionType.ByListOfBD:
						text = "Databases like: " + IncludeMaskCaption;
						break;
					case DatabaseSelectionType.ByRegEx:
						text = "Databases matching: " + IncludeRegexCaption;
						break;
					case DatabaseSelectionType.All:
						text = "All databases";
						break;
					default:
						text = "(none)";
						break;
				}
				if (IsExcludedMode && excluded)
				{
					var excludes = new List<string>(excludedDatabases);
					if (mask && ExcludeWildcard.Array.Count > 0)
						excludes.Add(MaskCaption);
					if (regex && ExcludeRegex.Array.Count > 0)
						excludes.Add(RegexCaption);
					if (excludes.Count > 0)
						text += "; except " + string.Join(", ", excludes);
				}
				return text;
			}
		}

		public override string ToString()
		{
			return Description;
		}

		private CoreConnection Connection
		{
			get
			{
				CorePlanTask task = Parent as CorePlanTask;
				return task == null ? null : task.TaskConnection;
			}
		}

		internal List<DatabaseDescription> ServerDatabases()
		{
			CoreConnection connection = Connection;
			if (connection == null)
				return new List<DatabaseDescription>();
			return connection.QueryHelper.GetDatabases().Where(d => !Same(d.Name, TempDb)).ToList();
		}

		private IEnumerable<string> PermissibleNames()
		{
			return ServerDatabases().Select(d => d.Name);
		}

		private bool TypeTakes(string name)
		{
			bool system = SystemDatabases.Any(s => Same(s, name));
			switch (databaseSelectionType)
			{
				case DatabaseSelectionType.System:
					return system;
				case DatabaseSelectionType.User:
					return !system;
				case DatabaseSelectionType.AtLeastOne:
					return Contains(databases, name);
				case DatabaseSelectionType.ByListOfBD:
					return IncludeWildcard.IsMatch(name);
				case DatabaseSelectionType.ByRegEx:
					return IncludeRegex.IsMatch(name);
				default:
					return databaseSelectionType == DatabaseSelectionType.All;
			}
		}

		private bool IsExcluded(string name)
		{
			return IsExcludedMode && excluded
				&& (Contains(excludedDatabases, name) || (mask && ExcludeWildcard.IsMatch(name)) || (regex && ExcludeRegex.IsMatch(name)));
		}

		private void ListChanged(StateDescriptorList list)
		{
			if (databaseSelectionType == DatabaseSelectionType.AtLeastOne)
			{
				databases.Clear();
				databases.AddRange(list.Names.Cast<string>());
			}
			else
			{
				excludedDatabases.Clear();
				excludedDatabases.AddRange(list.Where(i => i.CanModifyState && !i.Checked).Select(i => i.Name));
			}
			OnPropertyChanged("Description");
		}

		private static StateDescriptor.States StateOf(DatabaseDescription database)
		{
			if (database == null)
				return StateDescriptor.States.Deleted;
			return database.State == "ONLINE" ? StateDescriptor.States.None : StateDescriptor.States.Error;
		}

		private static bool Same(string a, string b)
		{
			return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		}

		private static bool Contains(List<string> names, string name)
		{
			return names.Any(n => Same(n, name));
		}
		#endregion

		#region XML
		public override void SaveTo(XmlElement node)
		{
			base.SaveTo(node);
			foreach (string name in databases)
				XmlHelper.AppendElement(node, "Database").InnerText = name;
			foreach (string name in excludedDatabases)
				XmlHelper.AppendElement(node, "ExcludedDatabase").InnerText = name;
			foreach (KeyValuePair<string, Wildcard> wildcard in Wildcards())
				wildcard.Value.SaveTo(XmlHelper.AppendElement(node, wildcard.Key));
		}

		private IEnumerable<KeyValuePair<string, Wildcard>> Wildcards()
		{
			yield return new KeyValuePair<string, Wildcard>("IncludeWildcard", IncludeWildcard);
			yield return new KeyValuePair<string, Wildcard>("IncludeRegex", IncludeRegex);
			yield return new KeyValuePair<string, Wildcard>("ExcludeWildcard", ExcludeWildcard);
			yield return new KeyValuePair<string, Wildcard>("ExcludeRegex", ExcludeRegex);
		}

		/// <summary>
		/// A cancelled dialog puts the checked databases and the patterns back too.
		/// </summary>
		protected override void LoadContents(XmlElement node, ref int skipped)
		{
			databases.Clear();
			excludedDatabases.Clear();
			foreach (XmlElement child in node.ChildNodes.OfType<XmlElement>())
			{
				if (child.Name == "Database")
					databases.Add(child.InnerText);
				else if (child.Name == "ExcludedDatabase")
					excludedDatabases.Add(child.InnerText);
			}
			foreach (KeyValuePair<string, Wildcard> wildcard in Wildcards())
			{
				if (node[wildcard.Key] != null)
					wildcard.Value.LoadFrom(node[wildcard.Key], ref skipped);
			}
			OnPropertyChanged(string.Empty);
		}
		#endregion
	}
}
