using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.Components
{
    public partial class NotifyOperationCtrl : Quest.MaintenancePlan.UI.Components.Alias.AbstractNotifyOperationCtrl
    {
        #region Instance Fields

        private System.ComponentModel.IContainer components;
        protected CheckBox chEnabled;
        protected LookComboBox cbAction;
        #endregion//Instance Fields

        #region ComponentDesigner generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotifyOperationCtrl));
            this.cbAction = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
            this.chEnabled = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.cbAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chEnabled.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cbAction
            // 
            resources.ApplyResources(this.cbAction, "cbAction");
            this.cbAction.Name = "cbAction";
            // 
            // 
            // 
            this.cbAction.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.cbAction.Properties.Appearance.Options.UseFont = true;
            this.cbAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbAction.Properties.Buttons"))))});
            this.cbAction.Properties.NullText = resources.GetString("cbAction.Properties.NullText");
            this.cbAction.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.FrameResize;
            this.cbAction.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            this.cbAction.Properties.ShowFooter = false;
            this.cbAction.Properties.ShowHeader = false;
            // 
            // chEnabled
            // 
            resources.ApplyResources(this.chEnabled, "chEnabled");
            this.chEnabled.Name = "chEnabled";
            // 
            // 
            // 
            this.chEnabled.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.chEnabled.Properties.Appearance.Options.UseFont = true;
            this.chEnabled.Properties.Caption = resources.GetString("chEnabled.Properties.Caption");
            // 
            // NotifyOperationCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chEnabled);
            this.Controls.Add(this.cbAction);
            this.Name = "NotifyOperationCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.cbAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chEnabled.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion//ComponentDesigner generated code

        #region Instance Constructors

        public NotifyOperationCtrl()
        {
            InitializeComponent();
        }
        #endregion//Instance Constructors

        #region Instance Properties

        [System.ComponentModel.DefaultValue("")]
        public override string Caption
        {
            get
            {
                return chEnabled.Text;
            }
            set
            {
                chEnabled.Text = value;
            }
        }
        #endregion//Instance Properties

        #region Instance Methods

        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();

            BindingUtils.Bind(this.chEnabled, "Checked", Instance, "Enabled");
            BindingUtils.Bind(this.cbAction, "Enabled", Instance, "Enabled");

            BindingUtils.BindCombo(cbAction, Instance, "Action", Instance.ActionList);
        }
        #endregion//Instance Methods
    }
}
