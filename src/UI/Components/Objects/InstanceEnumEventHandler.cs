/*
 * Declares the handler type for events that carry an InstanceEnumEventArgs.
 */
namespace Quest.MaintenancePlan.UI.Components.Objects
{
    public delegate void InstanceEnumEventHandler(object sender, InstanceEnumEventArgs e);
}
