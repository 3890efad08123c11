using System.ComponentModel;

namespace Quest.MaintenancePlan.PL.MaintenanceTask
{
	[Description("Back Up Database Task")]
	public partial class LiteSpeedBackupTask : BackupTask
	{
	}

	[Description("Differential Backup Task")]
	public partial class SmartDiffTask : LiteSpeedBackupTask
	{
	}

	[Description("Check Database Integrity Task")]
	public class CheckIntegrityTask : CoreSQLTask
	{
	}

	[Description("Execute Agent Job Task")]
	public class ExecuteAgentJobTask : CoreSQLTask
	{
	}

	[Description("Execute T-SQL Statement Task")]
	public class TSQLExecuteTask : CoreSQLTask
	{
	}

	[Description("History Cleanup Task")]
	public class HistoryCleanupTask : CoreSQLTask
	{
	}

	[Description("Maintenance Cleanup Task")]
	public class FileCleanupTask : CoreSQLTask
	{
	}

	[Description("Notify Operator Task")]
	public class NotifyOperatorTask : CoreSQLTask
	{
	}

	[Description("Rebuild Index Task")]
	public class ReindexTask : CoreSQLTask
	{
	}

	[Description("Reorganize Index Task")]
	public class DefragmentIndexTask : CoreSQLTask
	{
	}

	[Description("Shrink Database Task")]
	public class ShrinkTask : CoreSQLTask
	{
	}

	[Description("Update Statistics Task")]
	public class UpdateStatisticsTask : CoreSQLTask
	{
	}
}
