/*
 * Connects the designer-built controls to the Instance options object and reacts to its changes.
 * OnInitializeInstance calls the base first, then uses BindingUtils to tie control values, combo
 * lists and enabled states to Instance properties named by string. OnPropertyChanged re-assigns
 * the verification list after BackupSet or VerifyExistsPrior change, may show a days-of-week
 * warning, then passes the change to the base.
 */
using System;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.Utils;

namespace Quest.MaintenancePlan.UI.EditControls {
    public partial class SmartDiffOptionsCtrl {
        /// <summary>
        /// Property names on Instance, most used by several bindings; they are plain strings, so a
        /// rename on Instance must be mirrored here.
        /// </summary>
        private const string CanModifyCleanupOption = "CanModifyCleanupOption";
        private const string UseBackupCleanup = "UseBackupCleanup";

        private const string NotificationEnabled = "NotificationEnabled";

        private const string UseFullDiffBackupRetention = "UseFullDiffBackupRetention";
        private const string UseLogBackupRetention = "UseLogBackupRetention";

        private const string CanModifyEscalation = "CanModifyEscalation";
        
        protected override void OnInitializeInstance() {
            base.OnInitializeInstance();

            BindingUtils.Bind(FullBackupUnits, "Value", Instance, "FullBackupUnits");
            selectDaysOfWeek.DaysOfWeekSelector = Instance.DaysOfWeekSelector;
            icChengedData.Items = Instance.DatabaseChangedList;
            BindingUtils.Bind(icChengedData, "EditValue", Instance, "IsDatabasePagesChanged");
            BindingUtils.Bind(PercentChanged, "Value", Instance, "PercentChanged");

            BindingUtils.Bind(lblOperator, "Enabled", Instance, NotificationEnabled);
            
            BindingUtils.BindCombo(Notify, Instance, "Notification", Instance.NotificationList);
            BindingUtils.BindCombo(Verify, Instance, "Verification", Instance.VerificationList);
            BindingUtils.Bind(Verify, "Enabled", Instance, CanModifyCleanupOption);
            BindingUtils.Bind(lblSpecifyVerify, "Enabled", Instance, CanModifyCleanupOption);
            BindingUtils.Bind(Agent, "Enabled", Instance, NotificationEnabled);
            BindingUtils.BindCombo(Agent, Instance, "AgentOperator", Instance.OperatorList);

            BindingUtils.BindCheckBox(chBackupEsc, Instance, CanModifyEscalation, "BackupEscalation");

            // The cleanup controls form a chain: the property named last in one call is the third
            // argument of the next, from CanModifyCleanupOption to UseBackupCleanup to each
            // retention flag.
            BindingUtils.BindCheckBox(chBackupCleanup, Instance, CanModifyCleanupOption, UseBackupCleanup);

            BindingUtils.BindCheckBox(chFullDiffRetention, Instance, UseBackupCleanup, UseFullDiffBackupRetention);
            BindingUtils.BindValue(udFullDiffRetention, Instance, UseFullDiffBackupRetention, "FullDiffBackupRetention");
            BindingUtils.BindCheckBox(chTLogRetention, Instance, UseBackupCleanup, UseLogBackupRetention);
            BindingUtils.BindValue(udTLogRetention, Instance, UseLogBackupRetention, "LogBackupRetention");
        }

        protected override void OnPropertyChanged(string property) {
            // property must not be null, since Equals is called on it.
            if (property.Equals("BackupSet") || property.Equals("VerifyExistsPrior")) {
                Verify.DataSource = Instance.VerificationList;
            }

            // Checked on every property change, not only day changes, so the warning appears again
            // each time while CheckWarningDaysOfWeek stays true.
            if (Instance.CheckWarningDaysOfWeek) {
                MsgBox.ShowWarningOk(ResourcesUI.sdDaysOfWeek, ResourcesUI.sdDaysOfWeekCaption);
            }

            base.OnPropertyChanged(property);
        }
    }
}
