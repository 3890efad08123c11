/*
 * Editor control base bound to a CheckIntegrityTask, with no added members.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceTask;

    public class IntegrityAbstractCtrl : CoreBinableControl<CheckIntegrityTask>
    {
    }
}
