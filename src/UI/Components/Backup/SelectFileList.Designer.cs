namespace Quest.MaintenancePlan.UI.Components.Backup
{
    partial class SelectFileList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.ListBoxControl lbFiles;
        private Quest.MaintenancePlan.UI.Components.Alias.Button bRemove;
        private Quest.MaintenancePlan.UI.Components.Alias.Button bAdd;
        private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine lbCaption;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFileList));
            this.lbFiles = new DevExpress.XtraEditors.ListBoxControl();
            this.bRemove = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.bAdd = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            this.lbCaption = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            ((System.ComponentModel.ISupportInitialize)(this.lbFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // lbFiles
            // 
            resources.ApplyResources(this.lbFiles, "lbFiles");
            this.lbFiles.Name = "lbFiles";
            // 
            // bRemove
            // 
            resources.ApplyResources(this.bRemove, "bRemove");
            this.bRemove.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bRemove.Appearance.Font")));
            this.bRemove.Appearance.Options.UseFont = true;
            this.bRemove.Name = "bRemove";
            this.bRemove.UseVisualStyleBackColor = true;
            // 
            // bAdd
            // 
            resources.ApplyResources(this.bAdd, "bAdd");
            this.bAdd.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("bAdd.Appearance.Font")));
            this.bAdd.Appearance.Options.UseFont = true;
            this.bAdd.Name = "bAdd";
            this.bAdd.UseVisualStyleBackColor = true;
            // 
            // lbCaption
            // 
            resources.ApplyResources(this.lbCaption, "lbCaption");
            this.lbCaption.Name = "lbCaption";
            // 
            // SelectFileList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbCaption);
            this.Controls.Add(this.lbFiles);
            this.Controls.Add(this.bRemove);
            this.Controls.Add(this.bAdd);
            this.Name = "SelectFileList";
            ((System.ComponentModel.ISupportInitialize)(this.lbFiles)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
