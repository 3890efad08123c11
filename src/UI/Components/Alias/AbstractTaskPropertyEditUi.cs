/*
 * Hosts a task-specific edit control inside the property dialog for task type T. The constructor
 * takes the first control that ReflectionUtils.DefinitionEditControls<T>() returns, docks it in
 * pnlProperty, and later hands it the task once the dialog's instance is set. The empty subclasses
 * fix T to concrete task types. The last three derive from TaskOptionEditUI instead, so they get
 * no property panel or embedded control.
 */
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.Interfaces;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.UI.EditForms;

namespace Quest.MaintenancePlan.UI.Components.Alias
{
    public class AbstractTaskPropertyEditUI<T> : TaskPropertyEditUI<T> where T : CorePlanTask
    {
        protected Control EditControl { get; private set; }
        public AbstractTaskPropertyEditUI()
        {
            // Only element 0 is used. An empty result, or an element that is not a Control, makes
            // the constructor throw.
            EditControl = (Control)ReflectionUtils.DefinitionEditControls<T>()[0];
            EditControl.Name = "EditControl";
            // pnlProperty already exists here because the TaskPropertyEditUI constructor ran
            // InitializeComponent before this body.
            pnlProperty.Controls.Add(EditControl);
            EditControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Calls base first, so selectors and bindings are set before the embedded control gets the
        /// task. The control must implement ICoreBinableControl&lt;T&gt;, or the cast throws.
        /// </summary>
        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();
            ((ICoreBinableControl<T>)(object)EditControl).Instance = Task;
        }
    }

    public class AbstractIntegrityEditUI : AbstractTaskPropertyEditUI<CheckIntegrityTask>
    {
        
    }

    public class AbstractHistoryCleanupTaskEditUI : AbstractTaskPropertyEditUI<HistoryCleanupTask>
    {

    }

    public class AbstractJobEditUI : AbstractTaskPropertyEditUI<ExecuteAgentJobTask>
    {

    }
   
    public class AbstractMaintenanceCleanupEditUI : AbstractTaskPropertyEditUI<FileCleanupTask>
    {

    }

    public class AbstractNotifyOperatorEditUI : AbstractTaskPropertyEditUI<NotifyOperatorTask>
    {

    }

    public class AbstractRebuildIndexEditUI : AbstractTaskPropertyEditUI<ReindexTask>
    {

    }

    public class AbstractReorganizeIndexEditUI : AbstractTaskPropertyEditUI<DefragmentIndexTask>
    {

    }

    public class AbstractShrinkDatabaseEditUI : AbstractTaskPropertyEditUI<ShrinkTask>
    {

    }

    public class AbstractUpdateStatisticsEditUI : AbstractTaskPropertyEditUI<UpdateStatisticsTask>
    {

    }

    public class AbstractExecuteStatmentEditUI : TaskOptionEditUI<TSQLExecuteTask>
    {

    }
    
    public class AbstractSmartDiffEditUI : TaskOptionEditUI<SmartDiffTask>
    {

    }


    public class AbstractBackupEditUI : TaskOptionEditUI<LiteSpeedBackupTask>
    {
   
    }
}
