using System;
using System.ComponentModel;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceTask
{
	/// <summary>
	/// What a shrink does with the space it frees.
	/// </summary>
	public enum ReturnFreedSpace
	{
		Retain,
		ReturnToOperatingSystem,
	}

	/// <summary>
	/// Shrinks each selected database that has grown beyond a size, leaving some free space.
	/// </summary>
	[Description("Shrink Database Task")]
	public class ShrinkTask : CoreSQLTask
	{
		private int databaseSizeLimit = 50;
		private int percentLimit = 10;
		private ReturnFreedSpace returnFreedSpace = ReturnFreedSpace.ReturnToOperatingSystem;

		/// <summary>
		/// Only databases larger than this many megabytes are shrunk.
		/// </summary>
		public int DatabaseSizeLimit
		{
			get { return databaseSizeLimit; }
			set { Set(ref databaseSizeLimit, Math.Max(1, value), "DatabaseSizeLimit"); }
		}

		/// <summary>
		/// The free space left in the database, in percent.
		/// </summary>
		public int PercentLimit
		{
			get { return percentLimit; }
			set { Set(ref percentLimit, Math.Max(1, Math.Min(99, value)), "PercentLimit"); }
		}

		public ReturnFreedSpace ReturnFreedSpace
		{
			get { return returnFreedSpace; }
			set { Set(ref returnFreedSpace, value, "ReturnFreedSpace"); }
		}

		[Browsable(false)]
		public NamedDescription[] ReturnFreedSpaceType
		{
			get
			{
				return new[]
				{
					new NamedDescription("Retain freed space in database files", ReturnFreedSpace.Retain),
					new NamedDescription("Return freed space to operating system", ReturnFreedSpace.ReturnToOperatingSystem),
				};
			}
		}

		public bool CanModifyReturnFreedSpace
		{
			get { return true; }
		}

		public override bool TaskAllowesDatbaseSelection
		{
			get { return true; }
		}

		public override string SqlBatchCommands
		{
			get
			{
				return ForEachDatabase(d => "IF (SELECT SUM(CAST(size AS bigint)) * 8 / 1024 FROM sys.database_files) > " + databaseSizeLimit + "\r\n"
					+ "    DBCC SHRINKDATABASE(0, " + percentLimit + (returnFreedSpace == ReturnFreedSpace.Retain ? ", NOTRUNCATE" : string.Empty) + ")\r\n");
			}
		}

		public override string[] Description
		{
			get
			{
				return DescriptionWith(base.Description, "Shrink beyond: " + databaseSizeLimit + " MB", "Free space: " + percentLimit + "%",
					returnFreedSpace == ReturnFreedSpace.Retain ? "Retain freed space" : "Return freed space");
			}
		}
	}
}
