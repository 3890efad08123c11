/*
 * Editor control base bound to a FileCleanupTask, with no added members.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceTask;

    public class FileCleanupAbstractCtrl : CoreBinableControl<FileCleanupTask>
    {
    }
}
