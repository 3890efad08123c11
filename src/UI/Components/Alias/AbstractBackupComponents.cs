namespace Quest.MaintenancePlan.UI.Components.Alias
{
    using Quest.MaintenancePlan.PL.MaintenanceHead;
    using Quest.MaintenancePlan.PL.MaintenanceTask;

    /// <summary>
    /// Typed base of the backup task's destination control.
    /// </summary>
    public class AbstractSelectDestination : CoreBinableControl<LiteSpeedBackupTask>
    {
    }

    /// <summary>
    /// Typed base of the differential task's destination control.
    /// </summary>
    public class AbstractSelectSmartDiffDestination : CoreBinableControl<SmartDiffTask>
    {
    }

    /// <summary>
    /// Typed base of the file name template control.
    /// </summary>
    public class AbstractBackupFileFormat : CoreBinableControl<LiteSpeedBackupTask>
    {
    }

    /// <summary>
    /// Typed base of the engine's SmartDisk destination control.
    /// </summary>
    public class AbstractSelectSmardDiskDestinationCtrl : CoreBinableControl<LiteSpeedBackupTask>
    {
    }

    /// <summary>
    /// Typed base of the engine's TSM destination control.
    /// </summary>
    public class AbstractTsmDestinationCtrl : CoreBinableControl<LiteSpeedBackupTask>
    {
    }

    /// <summary>
    /// Typed base of the engine's advanced options control.
    /// </summary>
    public class AbstractSelectAdvancedOptions : CoreBinableControl<LiteSpeedAdvOptEdit>
    {
    }
}
