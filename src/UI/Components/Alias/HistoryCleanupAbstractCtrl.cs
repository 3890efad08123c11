/*
 * Editor control base bound to a HistoryCleanupTask, with no added members.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceTask;

    public class HistoryCleanupAbstractCtrl : CoreBinableControl<HistoryCleanupTask>
    {
    }
}
