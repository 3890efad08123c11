namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceSubplan;
    using Quest.MaintenancePlan.UI.Dialogs;

    /// <summary>
    /// Typed base dialog editing a maintenance subplan.
    /// </summary>
    public class AbstractSubplanForm : CoreDialogEditUI
    {
        protected CoreMaintenanceSubplan Self
        {
            get { return Instance as CoreMaintenanceSubplan; }
        }
    }
}
