/*
 * Builds a DBCC CHECKDB statement for each selected database through ForEachDatabase, and adds the
 * index choice to the box's description lines.
 */
using System.ComponentModel;

namespace Quest.MaintenancePlan.PL.MaintenanceTask
{
	/// <summary>
	/// Checks the integrity of each selected database, with or without its nonclustered indexes.
	/// </summary>
	[Description("Check Database Integrity Task")]
	public class CheckIntegrityTask : CoreSQLTask
	{
		private bool includeIndexes = true;

		public bool IncludeIndexes
		{
			get { return includeIndexes; }
			set { Set(ref includeIndexes, value, "IncludeIndexes"); }
		}

		public override bool TaskAllowesDatbaseSelection
		{
			get { return true; }
		}

		public override string SqlBatchCommands
		{
			// The statement names no database, and 0 means the current one, so it relies on the
			// USE that ForEachDatabase writes before each body.
			get { return ForEachDatabase(d => (includeIndexes ? "DBCC CHECKDB" : "DBCC CHECKDB(0, NOINDEX)") + " WITH NO_INFOMSGS\r\n"); }
		}

		public override string[] Description
		{
			get { return DescriptionWith(base.Description, includeIndexes ? "Include indexes" : "Exclude indexes"); }
		}
	}
}
