/*
 * A dialog for editing a subplan: it hosts a SubplanCtrl bound to the subplan being edited and
 * will not close on a duplicate name. OnInitializeInstance runs the base setup first and then
 * passes Self to the control. OnCloseQuery runs the base check first and only then compares names
 * against the parent's AllowedItems. When the names clash it shows an error and returns false.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Quest.MaintenancePlan.PL;

namespace Quest.MaintenancePlan.UI.Dialogs
{
    public class SubplanForm : Components.Alias.AbstractSubplanForm
    {
        private System.ComponentModel.IContainer components;
        private UI.EditControls.SubplanCtrl subplanCtrl;

        public SubplanForm()
        {
            InitializeComponent();
        }

        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();
            // Passes the edited subplan to the embedded control, so the name the user types is the
            // same Self.Name that OnCloseQuery checks later.
            subplanCtrl.Instance = Self;
            // Removes all data bindings from the OK button once the base initialization has
            // finished.
            btnOK.DataBindings.Clear();

        }

        protected override bool OnCloseQuery()
        {
            bool retVal = base.OnCloseQuery();

            if (retVal)
            {
                PL.MaintenanceSubplan.CoreMaintenanceSubplan self = Self;
                if (self != null)
                {
                    string name = self.Name;
                    // Skips the subplan itself by reference, and a zero CompareByName result
                    // counts as a clash. Example: with siblings A and B, editing a subplan named B
                    // sets retVal to false at B and stops the loop.
                    foreach (PL.MaintenanceSubplan.CoreMaintenanceSubplan item in self.Parent.AllowedItems)
                    {
                        if (!object.ReferenceEquals(self, item))
                            retVal = 0 != item.CompareByName(name);
                        if (!retVal)
                            break;
                    }
                    if (!retVal)
                        Utils.MsgBox.ShowError(this, string.Format(ResourcesUI.ErrorSubplanAlreadyExists, name));
                }
            }
            return retVal;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubplanForm));
            this.subplanCtrl = new Quest.MaintenancePlan.UI.EditControls.SubplanCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelBottom.Appearance.Options.UseBackColor = true;
            // 
            // dnLine
            // 
            resources.ApplyResources(this.dnLine, "dnLine");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // subplanCtrl
            // 
            resources.ApplyResources(this.subplanCtrl, "subplanCtrl");
            this.subplanCtrl.Name = "subplanCtrl";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.subplanCtrl);
            this.Name = "SubplanForm";
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.Controls.SetChildIndex(this.subplanCtrl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
