namespace Quest.MaintenancePlan.UI.Components
{
}
