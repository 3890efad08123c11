/*
 * Editor control base bound to a LiteSpeedBackupTask, with no added members.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceTask;

    public class BackupGeneralAbstractCtrl : CoreBinableControl<LiteSpeedBackupTask>
    {
    }
}
