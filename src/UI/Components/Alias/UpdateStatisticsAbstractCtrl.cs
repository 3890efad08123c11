/*
 * Editor control base bound to an UpdateStatisticsTask, with no added members.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceTask;

    public class UpdateStatisticsAbstractCtrl : CoreBinableControl<UpdateStatisticsTask>
    {
    }
}
