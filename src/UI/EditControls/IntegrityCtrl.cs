/*
 * Edits an IntegrityTask through one check box, whose Checked state is bound to the task's
 * IncludeIndexes property when the instance is set.
 */
using DevExpress.XtraEditors.Repository;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.EditControls
{
    /// <summary>
    ///     Надстройка для <see cref="IntegrityTask" />
    /// </summary>
    public partial class IntegrityCtrl : IntegrityAbstractCtrl
    {
        public IntegrityCtrl()
        {
            InitializeComponent();
        }

        protected override void OnInitializeInstance()
        {
            // The binding is made before base.OnInitializeInstance runs.
            BindingUtils.Bind(chkIncludeIndex, "Checked", Instance, "IncludeIndexes");

            base.OnInitializeInstance();
        }
    }
}
