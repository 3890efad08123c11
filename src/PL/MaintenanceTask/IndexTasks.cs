using System;
using System.ComponentModel;
using System.Linq;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceTask
{
	/// <summary>
	/// A task that works on the tables and views of the selected databases.
	/// </summary>
	public abstract class TablesTask : CoreSQLTask
	{
		public override bool TaskAllowesDatbaseSelection
		{
			get { return true; }
		}

		public override bool TaskAllowesTableSelection
		{
			get { return true; }
		}
	}

	/// <summary>
	/// Rebuilds every index of the objects of each selected database.
	/// </summary>
	[Description("Rebuild Index Task")]
	public class ReindexTask : TablesTask
	{
		private bool changeFreeSpacePerPage;
		private int reindexPercentage = 10;
		private bool advSortInTempdb;
		private bool advKeepOnline;

		#region Settings
		/// <summary>
		/// Keeps the fill factor the indexes were made with.
		/// </summary>
		public bool ReindexWithOriginalAmount
		{
			get { return !changeFreeSpacePerPage; }
			set { ChangeFreeSpacePerPage = !value; }
		}

		/// <summary>
		/// Leaves ReindexPercentage free space on each page.
		/// </summary>
		public bool ChangeFreeSpacePerPage
		{
			get { return changeFreeSpacePerPage; }
			set
			{
				if (Set(ref changeFreeSpacePerPage, value, "ChangeFreeSpacePerPage"))
					OnPropertyChanged("ReindexWithOriginalAmount");
			}
		}

		public int ReindexPercentage
		{
			get { return reindexPercentage; }
			set { Set(ref reindexPercentage, Math.Max(1, Math.Min(99, value)), "ReindexPercentage"); }
		}

		public bool AdvSortInTempdb
		{
			get { return advSortInTempdb; }
			set { Set(ref advSortInTempdb, value, "AdvSortInTempdb"); }
		}

		/// <summary>
		/// Keeps the indexes usable while they are rebuilt.
		/// </summary>
		public bool AdvKeepOnline
		{
			get { return advKeepOnline; }
			set { Set(ref advKeepOnline, value, "AdvKeepOnline"); }
		}
		#endregion

		/// <summary>
		/// ALTER INDEX from server version 9; DBCC DBREINDEX, which takes the object's name as a
		/// string, on SQL Server 2000.
		/// </summary>
		public override string SqlBatchCommands
		{
			get
			{
				int fillFactor = changeFreeSpacePerPage ? 100 - reindexPercentage : 0;
				if (!AboveSQL2000)
					return ForEachDatabase(d => ForEachTable(d, t => "DBCC DBREINDEX(" + Literal(t) + ", N'', " + fillFactor + ")"));
				string options = string.Join(", ", new[]
				{
					changeFreeSpacePerPage ? "FILLFACTOR = " + fillFactor : null,
					advSortInTempdb ? "SORT_IN_TEMPDB = ON" : null,
					advKeepOnline ? "ONLINE = ON" : null,
				}.Where(o => o != null));
				string with = options.Length == 0 ? string.Empty : " WITH (" + options + ")";
				return ForEachDatabase(d => ForEachTable(d, t => "ALTER INDEX ALL ON " + t + " REBUILD" + with));
			}
		}

		public override string[] Description
		{
			get
			{
				return DescriptionWith(base.Description, "Objects: " + TableTypeDescription,
					changeFreeSpacePerPage ? "Free space per page: " + reindexPercentage + "%" : "Original free space",
					advSortInTempdb ? "Sort results in tempdb" : null, advKeepOnline ? "Keep index online" : null);
			}
		}
	}

	/// <summary>
	/// Reorganizes every index of the objects of each selected database.
	/// </summary>
	[Description("Reorganize Index Task")]
	public class DefragmentIndexTask : TablesTask
	{
		private bool compactLargeObjects = true;

		public bool CompactLargeObjects
		{
			get { return compactLargeObjects; }
			set { Set(ref compactLargeObjects, value, "CompactLargeObjects"); }
		}

		/// <summary>
		/// Large object compaction came with server version 9.
		/// </summary>
		public bool CanChangeLargeObjects
		{
			get { return AboveSQL2000; }
		}

		public override string SqlBatchCommands
		{
			get
			{
				if (!AboveSQL2000)
					return ForEachDatabase(d => ForEachTable(d, t => "DBCC INDEXDEFRAG(0, " + Literal(t) + ")"));
				return ForEachDatabase(d => ForEachTable(d, t => "ALTER INDEX ALL ON " + t + " REORGANIZE WITH (LOB_COMPACTION = " + (compactLargeObjects ? "ON" : "OFF") + ")"));
			}
		}

		public override string[] Description
		{
			get { return DescriptionWith(base.Description, "Objects: " + TableTypeDescription, compactLargeObjects ? "Compact large objects" : null); }
		}
	}

	/// <summary>
	/// Which statistics are updated.
	/// </summary>
	public enum UpdateTargetType
	{
		All,
		Columns,
		Index,
	}

	/// <summary>
	/// The unit of a statistics sample.
	/// </summary>
	public enum UpdateScanType
	{
		Percent,
		Rows,
	}

	/// <summary>
	/// Updates the statistics of the objects of each selected database.
	/// </summary>
	[Description("Update Statistics Task")]
	public class UpdateStatisticsTask : TablesTask
	{
		private UpdateTargetType updateType = UpdateTargetType.All;
		private bool isFullStatisticsScan = true;
		private UpdateScanType updateScanType = UpdateScanType.Percent;
		private int updateSampleValue = 50;

		#region Settings
		public UpdateTargetType UpdateType
		{
			get { return updateType; }
			set { Set(ref updateType, value, "UpdateType"); }
		}

		[Browsable(false)]
		public NamedDescription[] UpdateTargetTypeList
		{
			get
			{
				return new[]
				{
					new NamedDescription("All existing statistics", UpdateTargetType.All),
					new NamedDescription("Column statistics only", UpdateTargetType.Columns),
					new NamedDescription("Index statistics only", UpdateTargetType.Index),
				};
			}
		}

		public bool CanChangeTargetType
		{
			get { return AboveSQL2000; }
		}

		public bool CanChangeStatisticsScan
		{
			get { return true; }
		}

		public bool IsFullStatisticsScan
		{
			get { return isFullStatisticsScan; }
			set
			{
				if (Set(ref isFullStatisticsScan, value, "IsFullStatisticsScan"))
					OnPropertyChanged("IsSampleBy");
			}
		}

		public bool IsSampleBy
		{
			get { return !isFullStatisticsScan; }
			set { IsFullStatisticsScan = !value; }
		}

		/// <summary>
		/// Choosing percent brings the sample down to 100 at most.
		/// </summary>
		public UpdateScanType UpdateScanType
		{
			get { return updateScanType; }
			set
			{
				if (!Set(ref updateScanType, value, "UpdateScanType"))
					return;
				OnPropertyChanged("MaxUpdateSampleValue");
				UpdateSampleValue = updateSampleValue;
			}
		}

		[Browsable(false)]
		public NamedDescription[] UpdateScanList
		{
			get { return FrequencyOccursMonthly.EnumList(typeof(UpdateScanType)); }
		}

		public int MaxUpdateSampleValue
		{
			get { return updateScanType == UpdateScanType.Percent ? 100 : int.MaxValue; }
		}

		public int UpdateSampleValue
		{
			get { return updateSampleValue; }
			set { Set(ref updateSampleValue, Math.Max(1, Math.Min(MaxUpdateSampleValue, value)), "UpdateSampleValue"); }
		}
		#endregion

		public override string SqlBatchCommands
		{
			get
			{
				string scan = isFullStatisticsScan ? "FULLSCAN" : "SAMPLE " + updateSampleValue + (updateScanType == UpdateScanType.Percent ? " PERCENT" : " ROWS");
				string target = updateType == UpdateTargetType.Columns ? "COLUMNS" : updateType == UpdateTargetType.Index ? "INDEX" : "ALL";
				return ForEachDatabase(d => ForEachTable(d, t => "UPDATE STATISTICS " + t + " WITH " + scan + ", " + target));
			}
		}

		public override string[] Description
		{
			get
			{
				return DescriptionWith(base.Description, "Objects: " + TableTypeDescription,
					isFullStatisticsScan ? "Full scan" : "Sample: " + updateSampleValue + " " + updateScanType);
			}
		}
	}
}
