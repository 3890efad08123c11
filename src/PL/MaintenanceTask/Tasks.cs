using System.ComponentModel;

namespace Quest.MaintenancePlan.PL.MaintenanceTask
{
	[Description("Back Up Database Task")]
	public class LiteSpeedBackupTask : BackupTask
	{
	}

	[Description("Differential Backup Task")]
	public class SmartDiffTask : BackupTask
	{
	}
}
