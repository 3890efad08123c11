/*
 * Specializes CoreTaskControl for CorePlanLink elements and adds nothing beyond the generic
 * behavior.
 */
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.MaintenanceLink;
using Quest.MaintenancePlan.UI.TaskControls;
using Quest.MaintenancePlan.PL.Utils;

namespace Quest.MaintenancePlan.UI.TaskControls
{
  public class AbstractLinkControl: CoreTaskControl<CorePlanLink>
  {
    #region Constructors
    
    public AbstractLinkControl(): base()
    {
    }
    #endregion
  }
}
