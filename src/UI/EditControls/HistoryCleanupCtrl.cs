/*
 * Edits a HistoryCleanupTask by binding the designer's check boxes and section lines to it: each
 * box's Checked follows one task flag, and its Enabled follows one of the task's CanModify
 * properties. OnInitializeInstance makes every binding and then calls the base. When the base
 * class reports a connection-name or LiteSpeed change, UpdateActivity runs after the base handler.
 */
using System.Windows.Forms;

using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.UI.Components.Primitive;

namespace Quest.MaintenancePlan.UI.EditControls
{
	public partial class HistoryCleanupCtrl : HistoryCleanupAbstractCtrl
	{
		public HistoryCleanupCtrl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Passes only the LiteSpeed and Central activity boxes to SafeReadValue for Enabled; both
		/// are bound to CanModifyActivity.
		/// </summary>
		private void UpdateActivity()
		{
			BindingUtils.SafeReadValue(chLiteSpeedActivity, "Enabled");
			BindingUtils.SafeReadValue(chCentralActivity, "Enabled");
		}

		protected override void OnInitializeInstance()
		{
			HistoryCleanupTask task = Instance;
			// The age threshold is not bound; the whole task is handed to thanTimeControl as
			// OlderThanTime.
			thanTimeControl.OlderThanTime = task;
			
			BindingUtils.Bind(chBackupAndResory, "Checked", task, "RemoveBackupRestorHistory");
			BindingUtils.Bind(chSQLServerAgent, "Checked", task, "RemoveSqlAgentHistory");
			BindingUtils.Bind(chMaintenancePlan, "Checked", task, "RemoveDbMaintHistory");

			// Each group's line and boxes share one CanModify property for Enabled, so a group
			// enables or disables as a unit.
			BindingUtils.Bind(lbLiteSpeedOp, "Enabled", task, "CanModifyActivity");
			BindingUtils.Bind(chLiteSpeedActivity, "Enabled", task, "CanModifyActivity");
			BindingUtils.Bind(chLiteSpeedActivity, "Checked", task, "RemoveActivity");

			BindingUtils.Bind(chCentralActivity, "Enabled", task, "CanModifyActivity");
			BindingUtils.Bind(chCentralActivity, "Checked", task, "RemoveCentralActivity");

			BindingUtils.Bind(lbAddionalOp, "Enabled", task, "CanModifyAdditionalOption");
			BindingUtils.Bind(chPurge, "Enabled", task, "CanModifyAdditionalOption");
			BindingUtils.Bind(chPurge, "Checked", task, "PurgeInfoDeleted");

			BindingUtils.Bind(chLogshiping, "Enabled", task, "CanModifyAdditionalOption");
			BindingUtils.Bind(chLogshiping, "Checked", task, "RemoveLogshipping");
			// lbNote carries no value and only follows the additional-options enable state.
			BindingUtils.Bind(lbNote, "Enabled", task, "CanModifyAdditionalOption");

			BindingUtils.Bind(chStatus, "Enabled", task, "CanModifyRemoveStatus");
			BindingUtils.Bind(chStatus, "Checked", task, "RemoveStatus");

			BindingUtils.Bind(chShrink, "Enabled", task, "CanModifyShrinkLog");
			BindingUtils.Bind(chShrink, "Checked", task, "ShrinkLog");
			
			
			// Bindings are made before the base initialization runs.
			base.OnInitializeInstance();
		}


		/// <summary>
		/// The base handler runs first, then the activity boxes are re-read.
		/// </summary>
		protected override void TaskConnectionNameChanged()
		{
			base.TaskConnectionNameChanged();
			UpdateActivity();
		}

		protected override void LiteSpeedEnabledChanged()
		{
			base.LiteSpeedEnabledChanged();
			UpdateActivity();
		}

	}
}
