/*
 * Editor control base bound to ReportOptions, with no added members.
 */
namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceHead;

    public class ReportingAbstractCtrl : CoreBinableControl<ReportOptions>
    {
    }
}
