namespace Quest.MaintenancePlan.UI.Components.Alias
{
    /// <summary>
    /// The list-binding members of a combo box: the list, the member shown, the member used as
    /// value, and the value of the selected item.
    /// </summary>
    public interface IBindingCombo
    {
        object DataSource { get; set; }

        string DisplayMember { get; set; }

        string ValueMember { get; set; }

        object SelectedValue { get; set; }
    }
}
