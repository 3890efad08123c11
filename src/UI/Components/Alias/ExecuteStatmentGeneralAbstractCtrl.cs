/*
 * Editor control base bound to a TSQLExecuteTask, with no added members.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceTask;

    public class ExecuteStatmentGeneralAbstractCtrl : CoreBinableControl<TSQLExecuteTask>
    {
    }
}
