namespace Quest.MaintenancePlan.UI.EditControls
{
    /// <summary>
    /// The engine page of the differential task: the backup task's, without double-click restore.
    /// </summary>
    public class SmartDiffLiteSpeedCtrl : BackupLiteSpeedCtrl
    {
        public SmartDiffLiteSpeedCtrl()
        {
            VisibleDCR = false;
        }
    }
}
