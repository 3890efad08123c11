/*
 * Editor control base bound to a CoreMaintenanceSubplan, with no added members.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceSubplan;

    public class SubplanAbstractCtrl : CoreBinableControl<CoreMaintenanceSubplan>
    {
    }
}
