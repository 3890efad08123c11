/*
 * Editor control base bound to a ShrinkTask, with no added members.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceTask;

    public class ShrinkDatabaseAbstractCtrl : CoreBinableControl<ShrinkTask>
    {
    }
}
