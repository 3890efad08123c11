/*
 * Editor control base bound to a SmartDiffTask; its Caption returns the ResourcesUI.CtrlOptions
 * string in place of the base caption.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceTask;

    public class SmartDiffOptionsAbstractCtrl : CoreBinableControl<SmartDiffTask>
    {
        public override string Caption
        {
            get
            {
                return ResourcesUI.CtrlOptions;
            }
        }
    }
}
