namespace Quest.MaintenancePlan.UI.EditControls
{
    partial class IntegrityCtrl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntegrityCtrl));
            this.chkIncludeIndex = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeIndex.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chkIncludeIndex
            // 
            resources.ApplyResources(this.chkIncludeIndex, "chkIncludeIndex");
            this.chkIncludeIndex.Name = "chkIncludeIndex";
            this.chkIncludeIndex.Properties.Caption = resources.GetString("chkIncludeIndex.Properties.Caption");
            // 
            // IntegrityCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkIncludeIndex);
            this.Name = "IntegrityCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.chkIncludeIndex.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chkIncludeIndex;
    }
}
