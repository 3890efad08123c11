/*
 * Builds a dialog: tabs fill the space above a bottom panel, whose OK and Cancel buttons answer
 * Enter and Escape and close the dialog with their DialogResult.
 */
using System.Windows.Forms;
using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.Components
{
    /// <summary>
    /// A properties window: tab pages over OK and Cancel. The first page is TabPage; derived
    /// forms fill it and add their own.
    /// </summary>
    public class BasePropertyForm : CoreForm
    {
        protected System.Windows.Forms.TabControl TabControl;
        protected System.Windows.Forms.TabPage TabPage;
        protected System.Windows.Forms.Button btnOK;
        protected System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelBottom;

        public BasePropertyForm()
        {
            InitializeComponent();
        }

        #region Designer generated code
        /// <summary>
        /// The bottom panel is added after the tab control, so docking places the panel first and
        /// the tabs fill the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.TabControl = new System.Windows.Forms.TabControl();
            this.TabPage = new System.Windows.Forms.TabPage();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.TabControl.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.TabPage);
            this.TabControl.Dock = DockStyle.Fill;
            this.TabControl.Name = "TabControl";
            this.TabControl.TabIndex = 0;
            // 
            // TabPage
            // 
            this.TabPage.Name = "TabPage";
            this.TabPage.Padding = new Padding(3);
            this.TabPage.Text = "General";
            this.TabPage.UseVisualStyleBackColor = true;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnOK);
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(420, 40);
            this.panelBottom.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(256, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // BasePropertyForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 500);
            this.Controls.Add(this.TabControl);
            this.Controls.Add(this.panelBottom);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BasePropertyForm";
            this.TabControl.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
