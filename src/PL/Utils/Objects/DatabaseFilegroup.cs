using System.Collections.Generic;

namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// A filegroup of one database with its files. Two filegroups are equal when they have the
	/// same name in the same database.
	/// </summary>
	public class DatabaseFilegroup
	{
		public DatabaseFilegroup(string name, string database)
		{
			Name = name;
			Database = database;
			Files = new List<DatabaseFile>();
		}

		public string Name { get; }

		public string Database { get; }

		/// <summary>
		/// The only enumerable property: the filegroup dialog lists it under the filegroup.
		/// </summary>
		public List<DatabaseFile> Files { get; }

		/// <summary>
		/// The file of that name, or null.
		/// </summary>
		public DatabaseFile this[string fileName]
		{
			get { return Files.Find(f => f.Name == fileName); }
		}

		public override bool Equals(object obj)
		{
			var other = obj as DatabaseFilegroup;
			return other != null && other.Name == Name && other.Database == Database;
		}

		public override int GetHashCode()
		{
			return (Name + "." + Database).GetHashCode();
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
