/*
 * Edits a plan's name and description. The control's own Text and the name box follow Name, and
 * the description box follows Description. Each text box's MaxLength comes from the plan's limits,
 * and the base initialization runs before these bindings.
 */
using System.Windows.Forms;
using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.EditControls
{
    /// <summary>
    ///     Надстройка для <see cref="PL.Plan" />
    /// </summary>
    public partial class PlanCtrl : PlanAbstractCtrl
    {
        public PlanCtrl()
        {
            InitializeComponent();
        }


        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();
            // binding
            BindingUtils.Bind(this, "Text", Instance, "Name");
            BindingUtils.Bind(textName, "Text", Instance, "Name");

            // The MaxNameLength binding sets the limit in place of the designer's 0.
            BindingUtils.Bind(textName, "MaxLength", Instance, "MaxNameLength");

            BindingUtils.Bind(textDescription, "Text", Instance, "Description");
            BindingUtils.Bind(textDescription, "MaxLength", Instance, "MaxDescriptionLength");
        }
    }
}
