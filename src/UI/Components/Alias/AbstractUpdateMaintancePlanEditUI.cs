namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.Interfaces;
    using Quest.MaintenancePlan.UI.Dialogs;

    /// <summary>
    /// Typed base dialog upgrading the plans saved on a server.
    /// </summary>
    public class AbstractUpdateMaintancePlanEditUI : CoreDialogEditUI
    {
        protected IMPServer Self
        {
            get { return Instance as IMPServer; }
        }
    }
}
