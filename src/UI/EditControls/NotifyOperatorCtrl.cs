/*
 * Edits an operator notification task: message, subject, mail profile and the operators to notify.
 * The subject and profile controls are enabled by the task's own flags. Whenever the profile
 * changes, the chosen operators are cleared and the operator list is reloaded. A connection change
 * reloads the profile list and resets the selection to "DefaultProfile". The profile is also reset
 * when LiteSpeed is turned off.
 */
using System;
using Quest.MaintenancePlan.PL.MaintenanceTask;

namespace Quest.MaintenancePlan.UI.EditControls {
    [MaintenanceTaskEditAttribute(typeof(Quest.MaintenancePlan.PL.MaintenanceTask.NotifyOperatorTask))]
    public partial class NotifyOperatorCtrl : Quest.MaintenancePlan.UI.Components.Alias.NotifyOperatorAbstractCtrl {
        public NotifyOperatorCtrl() {
            InitializeComponent();
        }

        protected override void OnInitializeInstance() {

            // Unlike most overrides here, this one sets up its bindings before calling the base
            // method.
            BindingUtils.Bind(this.textMessage, "Text", Instance, "Message");
			BindingUtils.BindTextBox(this.txtSubject, Instance, "SubjectEnabled", "Subject");
			BindingUtils.Bind(this.lbSubject, "Enabled", Instance, "SubjectEnabled");

			BindingUtils.BindCombo(this.Profiles, Instance, "Profile", Instance.ProfileList);
			BindingUtils.Bind(this.Profiles, "Enabled", Instance, "ProfileEnabled");
			BindingUtils.Bind(this.lbProfile, "Enabled", Instance, "ProfileEnabled");

			BindingUtils.Bind(this.selectOperationControl, "SelectedOperators", Instance, "OperatorNotify");
			this.selectOperationControl.DataSource = Instance.OperatorList;

			base.OnInitializeInstance();
        }
		private void ProfileChanged() {
			// The chosen operators are cleared before the list is reloaded, so picks made under
			// the old profile are not kept.
			Instance.OperatorNotify = null;
			this.selectOperationControl.DataSource = Instance.OperatorList;
		}
		protected override void LiteSpeedEnabledChanged() {
			base.LiteSpeedEnabledChanged();
			if (!((Quest.MaintenancePlan.PL.MaintenanceTask.CoreSQLTask)Instance).LiteSpeedEnabled) {
				// The value is set on the control and then written back, so the task's Profile
				// takes "DefaultProfile" at once.
				Profiles.SelectedValue = "DefaultProfile";
				BindingUtils.SafeWriteValue(Profiles, "SelectedValue");
			}
		}

		protected override void TaskConnectionNameChanged() {
			base.TaskConnectionNameChanged();
			// These calls re-read the enabled flags into the listed controls, because they can
			// change with the connection.
			BindingUtils.SafeReadValue(new System.Windows.Forms.IBindableComponent[] { this.Profiles, this.lbProfile }, "ProfileEnabled");
			BindingUtils.SafeReadValue(new System.Windows.Forms.IBindableComponent[] { this.txtSubject, this.lbSubject }, "SubjectEnabled");

			this.Profiles.DataSource = Instance.ProfileList;
			this.Profiles.SelectedValue = "DefaultProfile";
			// The order matters: the profile list is replaced, the selection is reset, and then
			// the operators are cleared and reloaded.
			ProfileChanged();
		}

		protected override void OnPropertyChanged(string property) {
			base.OnPropertyChanged(property);

			// The property name must not be null, because Equals is called on it.
			if (property.Equals("Profile")) {
				ProfileChanged();
			}
		}
    }
}
