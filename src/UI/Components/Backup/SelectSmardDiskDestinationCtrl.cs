/*
 * Binds the SmartDisk host, port, user name and password editors to the task held in Instance. The
 * three SmartDisk check boxes are shown and bound only when that task is a LiteSpeedBackupTask or
 * derives from one.
 */
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.UI.Components.Alias;
using IBindableComponent = System.Windows.Forms.IBindableComponent;

namespace Quest.MaintenancePlan.UI.Components.Backup
{   
    public partial class SelectSmardDiskDestinationCtrl : AbstractSelectSmardDiskDestinationCtrl
    {
        private readonly IBindableComponent[] checkBoxArray;

        public SelectSmardDiskDestinationCtrl()
        {
            InitializeComponent();
            // Built after InitializeComponent, since the check box fields are null until it runs.
            checkBoxArray = new IBindableComponent[] {
                chSmartDiskDublicate, chSmartDiskAdvProccess, chSmardDiskRecentRestories
            }; 
        }
        
        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();
            CorePlanTask instance = Instance;
            
            BindingUtils.Bind(this.txtSmardDiskHost, "Text", instance, "SmartDiskHost");
            BindingUtils.Bind(this.txtSmardDiskPort, "EditValue", instance, "SmartDiskPort");
            BindingUtils.Bind(this.txtSmartDiskUsername, "Text", instance, "SmartDiskUsername");
            BindingUtils.Bind(this.txtSmartDiskPassword, "Text", instance, "SmartDiskPassword");

            bool isLiteSpeed = typeof(LiteSpeedBackupTask).IsAssignableFrom(instance.GetType());
            // Hidden check boxes get no binding, so their values never reach a task that is not a
            // LiteSpeed backup.
            foreach (IBindableComponent item in checkBoxArray)
                (item as CheckBox).Visible = (isLiteSpeed);
            if (isLiteSpeed)
            {       
                BindingUtils.Bind(this.chSmartDiskDublicate, "Checked", instance, "SmartDiskDublicateBackup");
                BindingUtils.Bind(this.chSmartDiskAdvProccess, "Checked", instance, "SmartDiskAdvProccessing");
                BindingUtils.Bind(this.chSmardDiskRecentRestories, "Checked", instance, "SmartDiskDoNotDudlicateForResores");
            }
        }
    }
}
