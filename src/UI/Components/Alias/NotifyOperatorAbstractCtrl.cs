/*
 * Editor control base bound to a NotifyOperatorTask, with no added members.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceTask;

    public class NotifyOperatorAbstractCtrl : CoreBinableControl<NotifyOperatorTask>
    {
    }
}
