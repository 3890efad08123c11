/*
 * The constructor only builds the designer layout; data binding lives in OnInitializeInstance.
 */
using System.Windows.Forms;
using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.EditControls {
    public partial class SmartDiffOptionsCtrl : SmartDiffOptionsAbstractCtrl {
        public SmartDiffOptionsCtrl() {
            InitializeComponent();
        }
    }
}
