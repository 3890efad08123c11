/*
 * Editor control base bound to a CoreMaintenancePlan, with no added members.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenancePlan;

    public class PlanAbstractCtrl : CoreBinableControl<CoreMaintenancePlan>
    {
    }
}
