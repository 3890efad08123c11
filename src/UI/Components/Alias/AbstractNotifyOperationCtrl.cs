namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceSubplan;

    /// <summary>
    /// Typed base editor binding one notification option of a subplan.
    /// </summary>
    public class AbstractNotifyOperationCtrl : CoreBinableControl<NotifyOperation>
    {
    }
}
