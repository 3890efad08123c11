namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.Utils.Objects;

    /// <summary>
    /// Typed base of the control that edits a database selection's advanced rules.
    /// </summary>
    public class SelectAbstarctAdvancedPropertiesControl : CoreBinableControl<DatabasesSelectedList>
    {
    }
}
