/*
 * Extends the task dialog with database and table selectors docked above pnlProperty. When the
 * instance is set, it hides each selector the task does not allow and shrinks the form by that
 * selector's height. Otherwise it gives the selector the task.
 */
namespace Quest.MaintenancePlan.UI.EditForms
{
    using System.Windows.Forms;

    using Quest.MaintenancePlan.PL.MaintenanceTask;

    public partial class TaskPropertyEditUI<T> : TaskOptionEditUI<T> where T : CorePlanTask
    {
        public TaskPropertyEditUI()
        {
            InitializeComponent();
        }

        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();
            // A null or non-CorePlanTask instance leaves both selectors as designed.
            CorePlanTask task = Instance as CorePlanTask;
            if (task != null)
            {
                if (!task.TaskAllowesTableSelection)
                {
                    // With designer heights, hiding both selectors shrinks the form by 54 + 24 =
                    // 78 pixels.
                    Height -= selectTables.Height;
                    selectTables.Visible = false;
                }
                else
                {
                    selectTables.Task = task;
                }

                if (!task.TaskAllowesDatbaseSelection)
                {
                    Height -= selectDatabases.Height;
                    selectDatabases.Visible = false;
                }
                else
                {
                    selectDatabases.Task = task;
                }
            }
        }

        /// <summary>
        /// The help topic is chosen from the task.
        /// </summary>
        protected override string GetHelpTopic()
        {
            return HelpFileHelper.GetHelpTopic(Task);
        }
    }
}
