/*
 * Editor control base bound to a ReindexTask, with no added members.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceTask;

    public class RebuildIndexAbstractCtrl : CoreBinableControl<ReindexTask>
    {
    }
}
