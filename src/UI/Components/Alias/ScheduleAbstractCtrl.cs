/*
 * Editor control base bound to a CoreSchedule, with no added members.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceHead;

    public class ScheduleAbstractCtrl : CoreBinableControl<CoreSchedule>
    {
    }
}
