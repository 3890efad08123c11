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
  }
}
