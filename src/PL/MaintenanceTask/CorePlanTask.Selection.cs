using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Quest.MaintenancePlan.Interfaces.Enumerations;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceTask
{
	/// <summary>
	/// A task's databases and tables, what its editor offers, and its T-SQL.
	/// </summary>
	public abstract partial class CorePlanTask
	{
		private DatabasesSelectedList databasesSelectedList;
		private ObjectType objectTypeSelection = ObjectType.TablesAndViews;
		private TableSelectionType tableSelectionType = TableSelectionType.All;
		private string[] selectedTables = new string[0];

		#region What the editor offers
		[Browsable(false)]
		public virtual bool TaskAllowesDatbaseSelection
		{
			get { return false; }
		}

		[Browsable(false)]
		public virtual bool TaskAllowesTableSelection
		{
			get { return false; }
		}

		[Browsable(false)]
		public virtual bool TaskAllowesConnection
		{
			get { return true; }
		}

		[Browsable(false)]
		public virtual bool CanViewSQLCommands
		{
			get { return true; }
		}

		/// <summary>
		/// True when the plan may use the extended backup engine and the task's server has it.
		/// </summary>
		[Browsable(false)]
		public bool ExtendEngine
		{
			get { return Plan != null && Plan.EngineOn(TaskConnection); }
		}

		[Browsable(false)]
		public bool CreateOldStyle
		{
			get { return Plan != null && Plan.CreateOldStyle; }
		}

		/// <summary>
		/// The server's major version is above 8 (SQL Server 2000).
		/// </summary>
		[Browsable(false)]
		public bool AboveSQL2000
		{
			get { return TaskConnection == null || TaskConnection.ServerMajorVersion > 8; }
		}
		#endregion

		#region Databases
		[Browsable(false), XmlIgnore]
		public DatabasesSelectedList DatabasesSelectedList
		{
			get
			{
				if (databasesSelectedList == null)
					databasesSelectedList = Own(new DatabasesSelectedList());
				return databasesSelectedList;
			}
			set
			{
				if (!ReferenceEquals(databasesSelectedList, value))
					databasesSelectedList = Own(value);
				OnOwnedChanged();
			}
		}

		[Browsable(false)]
		public string DatabaseTypeDescription
		{
			get { return DatabasesSelectedList.Description; }
		}

		protected override void OnOwnedChanged()
		{
			OnPropertyChanged("DatabaseSelectionType");
			OnPropertyChanged("DatabaseTypeDescription");
			OnPropertyChanged("Description");
		}
		#endregion

		#region Tables
		public ObjectType ObjectTypeSelection
		{
			get { return objectTypeSelection; }
			set
			{
				if (Set(ref objectTypeSelection, value, "ObjectTypeSelection"))
					OnPropertyChanged("CanSelectTableType");
			}
		}

		[Browsable(false)]
		public NamedDescription[] ObjectTypeList
		{
			get
			{
				return new[]
				{
					new NamedDescription("Tables and views", ObjectType.TablesAndViews),
					new NamedDescription("Table", ObjectType.Tables),
					new NamedDescription("View", ObjectType.Views),
				};
			}
		}

		[Browsable(false)]
		public bool CanSelectObjectType
		{
			get { return TaskAllowesTableSelection; }
		}

		/// <summary>
		/// Objects can be picked one by one only for one database and one kind of object.
		/// </summary>
		[Browsable(false)]
		public bool CanSelectTableType
		{
			get { return TaskAllowesTableSelection && objectTypeSelection != ObjectType.TablesAndViews && SingleDatabase != null; }
		}

		public TableSelectionType TableSelectionType
		{
			get { return tableSelectionType; }
			set
			{
				if (Set(ref tableSelectionType, value, "TableSelectionType"))
					OnPropertyChanged("TableTypeDescription");
			}
		}

		/// <summary>
		/// The quoted two-part names of the objects picked, e.g. [dbo].[Orders].
		/// </summary>
		[Browsable(false)]
		public string[] SelectedTables
		{
			get { return selectedTables; }
			set
			{
				selectedTables = value ?? new string[0];
				OnPropertyChanged("SelectedTables");
				OnPropertyChanged("TableTypeDescription");
			}
		}

		[Browsable(false)]
		public string TableTypeDescription
		{
			get { return SpecificTables ? "Specific objects: " + string.Join(", ", selectedTables) : "All objects"; }
		}

		/// <summary>
		/// The objects of the kind chosen in the one selected database, those picked checked.
		/// </summary>
		[Browsable(false)]
		public StateDescriptorList TableList
		{
			get
			{
				string database = SingleDatabase;
				IEnumerable<TableDescription> tables = database == null ? new TableDescription[0] : ServerTables(database);
				return new StateDescriptorList(tables.Select(t => new StateDescriptor(t.ToString(), t, selectedTables.Contains(t.ToString()), true, StateDescriptor.States.None)), null);
			}
		}

		private bool SpecificTables
		{
			get { return tableSelectionType == TableSelectionType.Specific && CanSelectTableType; }
		}

		private string SingleDatabase
		{
			get
			{
				if (DatabasesSelectedList.DatabaseSelectionType != DatabaseSelectionType.AtLeastOne)
					return null;
				List<string> names = DatabasesSelectedList.DatabaseNames;
				return names.Count == 1 ? names[0] : null;
			}
		}

		private IEnumerable<TableDescription> ServerTables(string database)
		{
			return TaskConnection.QueryHelper.GetTables(database, objectTypeSelection != ObjectType.Tables)
				.Where(t => objectTypeSelection == ObjectType.TablesAndViews || t.IsView == (objectTypeSelection == ObjectType.Views));
		}

		/// <summary>
		/// The quoted names of the objects the task works on in a database: those picked, else
		/// all of the kind chosen; none where the database is not online.
		/// </summary>
		protected IEnumerable<string> Tables(string database)
		{
			if (SpecificTables)
				return selectedTables;
			DatabaseDescription description = DatabasesSelectedList.ServerDatabases().FirstOrDefault(d => string.Equals(d.Name, database, StringComparison.OrdinalIgnoreCase));
			if (description == null || description.State != "ONLINE")
				return new string[0];
			return ServerTables(database).Select(t => t.ToString());
		}
		#endregion

		#region T-SQL
		/// <summary>
		/// A name as a quoted identifier.
		/// </summary>
		protected internal static string Quote(string name)
		{
			return "[" + name.Replace("]", "]]") + "]";
		}

		/// <summary>
		/// A text as a Unicode string literal.
		/// </summary>
		protected internal static string Literal(string value)
		{
			return "N'" + (value ?? string.Empty).Replace("'", "''") + "'";
		}

		/// <summary>
		/// The statements for each selected database, run in it and under the selection's run
		/// condition; a database with no statements is left out.
		/// </summary>
		protected string ForEachDatabase(Func<string, string> statements)
		{
			var sql = new StringBuilder();
			string condition = DatabasesSelectedList.RunCondition;
			foreach (string database in DatabasesSelectedList.DatabaseNames)
			{
				string body = statements(database);
				if (string.IsNullOrEmpty(body))
					continue;
				sql.Append("USE ").Append(Quote(database)).Append("\r\n");
				if (condition == null)
					sql.Append(body);
				else
					sql.Append("IF ").Append(condition).Append("\r\nBEGIN\r\n").Append(body).Append("END\r\n");
			}
			return sql.ToString();
		}

		/// <summary>
		/// One statement for each object of a database.
		/// </summary>
		protected string ForEachTable(string database, Func<string, string> statement)
		{
			return string.Concat(Tables(database).Select(t => statement(t) + "\r\n"));
		}

		/// <summary>
		/// The box's lines: the ones every task has, the databases, and the given ones.
		/// </summary>
		protected string[] DescriptionWith(string[] own, params string[] lines)
		{
			IEnumerable<string> databases = TaskAllowesDatbaseSelection ? new[] { "Databases: " + DatabaseTypeDescription } : new string[0];
			return own.Concat(databases).Concat(lines.Where(l => l != null)).ToArray();
		}
		#endregion

		#region XML
		/// <summary>
		/// Writes the database selection and the name lists beside the simple settings.
		/// </summary>
		public override void SaveTo(XmlElement node)
		{
			base.SaveTo(node);
			if (TaskAllowesDatbaseSelection)
				DatabasesSelectedList.SaveTo(XmlHelper.AppendElement(node, "DatabasesSelectedList"));
			foreach (PropertyInfo property in NameLists())
				foreach (object name in (IEnumerable)property.GetValue(this, null))
					XmlHelper.AppendElement(node, property.Name).InnerText = name.ToString();
		}

		/// <summary>
		/// A cancelled dialog puts the selection and the name lists back too.
		/// </summary>
		protected override void LoadContents(XmlElement node, ref int skipped)
		{
			if (node["DatabasesSelectedList"] != null)
				DatabasesSelectedList.LoadFrom(node["DatabasesSelectedList"], ref skipped);
			foreach (PropertyInfo property in NameLists())
			{
				string[] names = node.ChildNodes.OfType<XmlElement>().Where(e => e.Name == property.Name).Select(e => e.InnerText).ToArray();
				property.SetValue(this, property.PropertyType == typeof(ArrayList) ? (object)new ArrayList(names) : names, null);
			}
		}

		/// <summary>
		/// The settable lists of names: string[] and ArrayList properties.
		/// </summary>
		private IEnumerable<PropertyInfo> NameLists()
		{
			return GetType().GetProperties().Where(p => (p.PropertyType == typeof(string[]) || p.PropertyType == typeof(ArrayList)) && p.CanWrite);
		}
		#endregion
	}

	/// <summary>
	/// A task whose editor may offer the extended backup engine's options.
	/// </summary>
	public abstract class ExtendedLiteSpeedTask : CoreSQLTask
	{
		/// <summary>
		/// Whether the editor shows the engine's check box.
		/// </summary>
		[Browsable(false)]
		public virtual bool VisibleLiteSpeed
		{
			get { return true; }
		}
	}
}
