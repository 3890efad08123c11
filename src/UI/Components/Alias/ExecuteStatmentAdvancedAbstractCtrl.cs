/*
 * Editor control base bound to a TSQLExecuteTask; its Caption returns the ResourcesUI.CtrlAdvanced
 * string in place of the base caption.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceTask;

    public class ExecuteStatmentAdvancedAbstractCtrl : CoreBinableControl<TSQLExecuteTask>
    {
        public override string Caption
        {
            get
            {
                return ResourcesUI.CtrlAdvanced;
            }
        }
    }
}
