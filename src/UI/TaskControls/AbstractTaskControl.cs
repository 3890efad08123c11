using System.Windows.Forms;
using Quest.MaintenancePlan.PL.MaintenanceTask;

namespace Quest.MaintenancePlan.UI.TaskControls
{
  /// <summary>
  /// Shape base for tasks, bound to a CorePlanTask.
  /// </summary>
  public class AbstractTaskControl: CoreTaskControl<CorePlanTask>
  {
    #region Constructors
    public AbstractTaskControl(): base()
    {
    }
    #endregion

    /// <summary>
    /// The box shows its task's settings, so any change of the task (a Cancel putting them back
    /// included) repaints it.
    /// </summary>
    protected override void OnPropertyChanged(string property)
    {
      base.OnPropertyChanged(property);
      Invalidate();
    }
  }
}
