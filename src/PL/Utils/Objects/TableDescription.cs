namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// A table or view of one database.
	/// </summary>
	public class TableDescription
	{
		public TableDescription(string schema, string name, bool isView)
		{
			Schema = schema;
			Name = name;
			IsView = isView;
		}

		public string Schema { get; }

		public string Name { get; }

		public bool IsView { get; }

		/// <summary>
		/// The quoted two-part name, e.g. [dbo].[Orders].
		/// </summary>
		public override string ToString()
		{
			return "[" + Schema.Replace("]", "]]") + "].[" + Name.Replace("]", "]]") + "]";
		}
	}
}
