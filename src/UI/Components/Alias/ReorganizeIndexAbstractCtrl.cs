/*
 * Editor control base bound to a DefragmentIndexTask, with no added members.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceTask;

    public class ReorganizeIndexAbstractCtrl : CoreBinableControl<DefragmentIndexTask>
    {
    }
}
