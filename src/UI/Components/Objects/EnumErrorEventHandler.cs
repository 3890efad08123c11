/*
 * Declares the handler type for events that carry an EnumErrorEventArgs.
 */
namespace Quest.MaintenancePlan.UI.Components.Objects
{
    public delegate void EnumErrorEventHandler(object sender, EnumErrorEventArgs e);
}
