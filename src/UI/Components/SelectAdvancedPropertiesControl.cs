/*
 * Binds the check boxes, the exclude-mode combo and two button editors to properties of the
 * inherited Instance object. It also lets the user edit wildcard and regular masks through the
 * editors' buttons. After a successful edit, the Text of the matching editor is read back from its
 * binding.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Quest.MaintenancePlan.Interfaces;

namespace Quest.MaintenancePlan.UI.Components
{
    public partial class SelectAdvancedPropertiesControl : Alias.SelectAbstarctAdvancedPropertiesControl
    {
        #region .ctor
        public SelectAdvancedPropertiesControl()
            : base()
        {
            InitializeComponent();
        }
        #endregion .ctor

        #region override OnInitializeInstance
        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();

            BindingUtils.BindCheckBox(this.cbxOnlineMode, Instance, "IsAllowesOnlineMode", "AllowesOnline");
            BindingUtils.BindCheckBox(this.cbxOrdered, Instance, "IsOrderedMode", "Ordered");
            BindingUtils.BindCheckBox(this.cbxExclude, Instance, "IsExcludedMode", "Excluded");
            BindingUtils.BindCheckBox(this.cbxDeleted, Instance, "IsDeletedMode", "Deleted");
            BindingUtils.BindCheckBox(this.cbxLogShipping, Instance, "IsLogShippingMode", "LogShipping");
            BindingUtils.BindCheckBox(this.cbxReadOnly, Instance, "IsReadOnly", "ReadOnly");
            BindingUtils.BindCombo(this.cbAgExcludeMode, Instance, "AgBackupExclude", Instance.AgBackupExcludeList);
            // The combo's Enabled state follows IsSelectedAgExcludeMode, so the exclude mode can
            // only be picked while that flag is true.
            BindingUtils.Bind(this.cbAgExcludeMode, "Enabled", Instance, "IsSelectedAgExcludeMode");

            BindingUtils.BindCheckBox(this.cbxWildcard, Instance, "IsMaskMode", "Mask");
            BindingUtils.BindTextBox(this.txtWildcard, Instance, "IsMaskButtonMode", "MaskCaption");

            BindingUtils.BindCheckBox(this.cbxVBScript, Instance, "IsRegexMode", "Regex");
            BindingUtils.BindTextBox(this.txtVBScript, Instance, "IsRegexButtonMode", "RegexCaption");
        }
        #endregion override OnInitializeInstance


        private void btnWildcard_Click(object sender, EventArgs e)
        {
            // EditWildcard returns whether the edit was accepted; nothing is refreshed when it
            // returns false.
            if (Instance.EditWildcard(Quest.MaintenancePlan.PL.Utils.Objects.WildcardSelectedType.ObjectName))
            {
                // Assigning the property its own value re-runs its setter without changing the
                // selection type.
                Instance.DatabaseSelectionType = Instance.DatabaseSelectionType;
                // Reloads the editor's Text from its binding so the edited mask caption appears.
                BindingUtils.SafeReadValue(txtWildcard, "Text");
            }
        }

        private void btnVBScript_Click(object sender, EventArgs e)
        {
            // Same flow as the wildcard button, but edits the Regular mask type and refreshes
            // txtVBScript.
            if (Instance.EditWildcard(Quest.MaintenancePlan.PL.Utils.Objects.WildcardSelectedType.Regular))
            {
                Instance.DatabaseSelectionType = Instance.DatabaseSelectionType;
                BindingUtils.SafeReadValue(txtVBScript, "Text");
            }
        }
    }
}
