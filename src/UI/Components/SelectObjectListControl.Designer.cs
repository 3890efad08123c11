namespace Quest.MaintenancePlan.UI.Components
{
    partial class SelectObjectListControl
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectObjectListControl));
            this.btDeselectAll = new Alias.Button();
            this.btSelectAll = new Alias.Button();
            this.lbObjects = new Quest.MaintenancePlan.UI.Components.Primitive.CheckedListBoxUpdate();
            this.btUp = new Alias.Button();
            this.btDn = new Alias.Button();
            this.SuspendLayout();
            // 
            // btDeselectAll
            // 
            resources.ApplyResources(this.btDeselectAll, "btDeselectAll");
            this.btDeselectAll.Name = "btDeselectAll";
            this.btDeselectAll.UseVisualStyleBackColor = true;
            this.btDeselectAll.Click += new System.EventHandler(this.btDeselectAll_Click);
            // 
            // btSelectAll
            // 
            resources.ApplyResources(this.btSelectAll, "btSelectAll");
            this.btSelectAll.Name = "btSelectAll";
            this.btSelectAll.UseVisualStyleBackColor = true;
            this.btSelectAll.Click += new System.EventHandler(this.btSelectAll_Click);
            // 
            // lbObjects
            // 
            resources.ApplyResources(this.lbObjects, "lbObjects");
            this.lbObjects.FormattingEnabled = true;
            this.lbObjects.Name = "lbObjects";
            this.lbObjects.ReadOnly = false;
            this.lbObjects.SelectedIndexChanged += new System.EventHandler(this.lbDatabases_SelectedIndexChanged);
            this.lbObjects.Click += new System.EventHandler(this.lbObjects_Click);
            // 
            // btUp
            // 
            resources.ApplyResources(this.btUp, "btUp");
            this.btUp.Name = "btUp";
            this.btUp.UseVisualStyleBackColor = true;
            this.btUp.Click += new System.EventHandler(this.btUp_Click);
            // 
            // btDn
            // 
            resources.ApplyResources(this.btDn, "btDn");
            this.btDn.Name = "btDn";
            this.btDn.UseVisualStyleBackColor = true;
            this.btDn.Click += new System.EventHandler(this.btDn_Click);
            // 
            // SelectObjectListControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btDeselectAll);
            this.Controls.Add(this.btSelectAll);
            this.Controls.Add(this.lbObjects);
            this.Controls.Add(this.btUp);
            this.Controls.Add(this.btDn);
            this.Name = "SelectObjectListControl";
            this.ResumeLayout(false);
        }

        #endregion

        private Quest.MaintenancePlan.UI.Components.Alias.Button btUp;
        private Quest.MaintenancePlan.UI.Components.Alias.Button btDn;
        private Quest.MaintenancePlan.UI.Components.Primitive.CheckedListBoxUpdate lbObjects;
        private Quest.MaintenancePlan.UI.Components.Alias.Button btSelectAll;
        private Quest.MaintenancePlan.UI.Components.Alias.Button btDeselectAll;
    }
}
