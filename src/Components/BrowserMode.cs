namespace Quest.MaintenancePlan.Components
{
    /// <summary>
    /// What the folder browser lets the user pick.
    /// </summary>
    public enum BrowserMode
    {
        FolderBrowser,
        FileBrowser,
        FileAndFolderBrowser,
    }
}
