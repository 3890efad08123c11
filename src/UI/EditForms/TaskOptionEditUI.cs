/*
 * Base dialog for editing a maintenance-plan task of type T. When the instance is set, it binds
 * the title, name box, connection selector, View T-SQL button and LiteSpeed checkbox to named task
 * properties. Change notifications for TaskConnectionName and LiteSpeedEnabled go through
 * PreProcessPropertyChanged to virtual hooks. Every other change re-reads the View T-SQL button's
 * enabled state.
 */
using System;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.UI.Dialogs;

namespace Quest.MaintenancePlan.UI.EditForms
{
    public partial class TaskOptionEditUI<T> : CoreDialogOptionEditUI where T : CorePlanTask
    {
        /// <summary>
        /// Property names used as binding sources, so they must match the task's property names
        /// exactly.
        /// </summary>
        private const string TaskName = "TaskName";
        private const string CanChangeTaskName = "CanChangeTaskName";

        /// <summary>
        /// Casts the untyped Instance; reading it before an instance of T is set fails.
        /// </summary>
        public T Task { get { return (T) Instance; } }

        public TaskOptionEditUI()
        {
            InitializeComponent();
        }

        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();

            T task = Task;

            Icon = task.DefinitionIcon(false);

            // The name box's text is bound only for renamable tasks. The dialog title always
            // follows TaskName.
            if (task.CanChangeTaskName)
            {
                BindingUtils.Bind(txtTaskName, "Text", task, TaskName);
            }
            BindingUtils.Bind(this, "Text", task, TaskName);
            BindingUtils.Bind(txtTaskName, "Enabled", task, CanChangeTaskName);
            BindingUtils.Bind(lblTaskName, "Enabled", task, CanChangeTaskName);

            connectionControl.Plan = task.Plan;
            BindingUtils.Bind(connectionControl, "ConnectionName", task, "TaskConnectionName");
            BindingUtils.Bind(connectionControl, "Enabled", task, "TaskAllowesConnection");
            BindingUtils.Bind(btViewTSQL, "Enabled", task, "CanViewSQLCommands");
            BindingUtils.Bind(cbxLiteSpeed, "Enabled", task, "ExtendEngine");
            BindingUtils.Bind(cbxLiteSpeed, "Checked", task, "LiteSpeedEnabled");
            // Only ExtendedLiteSpeedTask instances change pnlBtn visibility; other tasks keep the
            // designer's setting.
            var ltask = ((object)Task as ExtendedLiteSpeedTask);
            if (ltask != null)
            {
                pnlBtn.Visible = ltask.VisibleLiteSpeed;
            }
            connectionInfo.Conection = task.TaskConnection;
        }

        /// <summary>
        /// A new connection name means a different TaskConnection, so the LiteSpeed checkbox
        /// bindings are read again and connectionInfo gets the current connection.
        /// </summary>
        protected virtual void TaskConnectionNameChanged()
        {
            BindingUtils.SafeReadValue(cbxLiteSpeed, "Enabled");
            BindingUtils.SafeReadValue(cbxLiteSpeed, "Checked");
            connectionInfo.Conection = Task.TaskConnection;
        }

        protected virtual void LiteSpeedEnabledChanged()
        {
            
        }

        /// <summary>
        /// Returns true for the two names it dispatches and false for any other name.
        /// </summary>
        protected override bool PreProcessPropertyChanged(string name)
        {
            switch (name)
            {
                case "TaskConnectionName":
                    TaskConnectionNameChanged();
                    break;
                case "LiteSpeedEnabled":
                    LiteSpeedEnabledChanged();
                    break;
                default:
                    return false;
            }
            return true;
        }
        
        /// <summary>
        /// Runs for every changed property name, so the View T-SQL button's Enabled binding is
        /// re-read after any change.
        /// </summary>
        protected override void InstancePropertyChanged(string name)
        {
            base.InstancePropertyChanged(name);
            BindingUtils.SafeReadValue(btViewTSQL, "Enabled");
        }

        /// <summary>
        /// Any exception from opening the script viewer is written to the console and not rethrown.
        /// </summary>
        private void DoViewTSQL(object sender, EventArgs e)
        {
            try
            {
                var frm = new ViewTSQLScript { Task = Task };
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
    }
}
