/*
 * Edit form for a statement-execution task that binds its General and Advanced controls to the
 * same task, and hides parts of the form depending on flags the task carries.
 */
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.UI.EditControls;

namespace Quest.MaintenancePlan.UI.EditForms
{
    public partial class ExecuteStatmentEditUI : AbstractExecuteStatmentEditUI
    {
        public ExecuteStatmentEditUI()
        {
            InitializeComponent();
        }

        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();
            executeStatmentGeneral.Instance = Task;
            executeStatmentAdvanced.Instance = Task;
            // Both casts need Task to be a CorePlanTask and an ExtendedLiteSpeedTask. The Advanced
            // page stays only when CreateOldStyle is set.
            if (!((CorePlanTask)Task).CreateOldStyle)
            {
                RemovePage(pgAdvanced);
            }
            pnlBtn.Visible = ((ExtendedLiteSpeedTask)Task).VisibleLiteSpeed;
        }

        protected override string  GetHelpTopic()
        {
            // The topic comes from the runtime type of Instance and is empty when that type has no
            // mapping.
            return HelpFileHelper.GetHelpTopic(Instance);
        }
    }
}
