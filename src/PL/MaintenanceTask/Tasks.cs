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
}
