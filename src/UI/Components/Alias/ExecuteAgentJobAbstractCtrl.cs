/*
 * Editor control base bound to an ExecuteAgentJobTask, with no added members.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceTask;

    public class ExecuteAgentJobAbstractCtrl : CoreBinableControl<ExecuteAgentJobTask>
    {
    }
}
