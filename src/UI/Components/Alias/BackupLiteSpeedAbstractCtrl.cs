/*
 * Editor control base bound to a LiteSpeedBackupTask; its Caption returns the
 * ResourcesUI.CtrlLiteSpeed string in place of the base caption.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceTask;

    public class BackupLiteSpeedAbstractCtrl : CoreBinableControl<LiteSpeedBackupTask>
    {
        public override string Caption
        {
            get
            {
                return ResourcesUI.CtrlLiteSpeed;
            }
        }
    }
}
