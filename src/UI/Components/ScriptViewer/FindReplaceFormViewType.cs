namespace Quest.MaintenancePlan.UI.Components.ScriptViewer
{
    /// <summary>
    /// Which controls FindReplaceForm shows: the find controls alone, or the replace controls too.
    /// </summary>
    public enum FindReplaceFormViewType
    {
        OnlyFind,
        FindAndReplace
    }
}
