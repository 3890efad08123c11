namespace Quest.MaintenancePlan.UI.EditControls {
	using Quest.MaintenancePlan.UI.Components.Alias;

	partial class NotifyOperatorCtrl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblMessage;
        private Quest.MaintenancePlan.UI.Components.SelectOperationControl selectOperationControl;
        private Label lblOperatorToNotify;
		private Quest.MaintenancePlan.UI.Components.Alias.TextBox txtSubject;
		private Label lbSubject;
		private LookComboBox Profiles;
		private Label lbProfile;
		private DevExpress.XtraEditors.MemoEdit textMessage;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotifyOperatorCtrl));
			this.lblMessage = new Label();
			this.selectOperationControl = new Quest.MaintenancePlan.UI.Components.SelectOperationControl();
			this.lblOperatorToNotify = new Label();
			this.txtSubject = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
			this.lbSubject = new Label();
			this.Profiles = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
			this.lbProfile = new Label();
			this.textMessage = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.txtSubject.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Profiles.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textMessage.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			resources.ApplyResources(this.lblMessage, "lblMessage");
			this.lblMessage.Name = "lblMessage";
			// 
			// selectOperationControl
			// 
			resources.ApplyResources(this.selectOperationControl, "selectOperationControl");
			this.selectOperationControl.Name = "selectOperationControl";
			this.selectOperationControl.SelectedOperators = ((System.Collections.ArrayList)(resources.GetObject("selectOperationControl.SelectedOperators")));
			// 
			// lblOperatorToNotify
			// 
			resources.ApplyResources(this.lblOperatorToNotify, "lblOperatorToNotify");
			this.lblOperatorToNotify.Name = "lblOperatorToNotify";
			// 
			// txtSubject
			// 
			resources.ApplyResources(this.txtSubject, "txtSubject");
			this.txtSubject.MaxLength = 0;
			this.txtSubject.Name = "txtSubject";
			this.txtSubject.ReadOnly = false;
			// 
			// lbSubject
			// 
			resources.ApplyResources(this.lbSubject, "lbSubject");
			this.lbSubject.Name = "lbSubject";
			// 
			// Profiles
			// 
			resources.ApplyResources(this.Profiles, "Profiles");
			this.Profiles.Name = "Profiles";
			this.Profiles.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("Profiles.Properties.Buttons"))))});
			this.Profiles.Properties.NullText = resources.GetString("Profiles.Properties.NullText");
			this.Profiles.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
			this.Profiles.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
			this.Profiles.Properties.ShowFooter = false;
			this.Profiles.Properties.ShowHeader = false;
			// 
			// lbProfile
			// 
			resources.ApplyResources(this.lbProfile, "lbProfile");
			this.lbProfile.Name = "lbProfile";
			// 
			// textMessage
			// 
			resources.ApplyResources(this.textMessage, "textMessage");
			this.textMessage.Name = "textMessage";
			// 
			// NotifyOperatorCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.textMessage);
			this.Controls.Add(this.lbProfile);
			this.Controls.Add(this.Profiles);
			this.Controls.Add(this.lbSubject);
			this.Controls.Add(this.txtSubject);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.selectOperationControl);
			this.Controls.Add(this.lblOperatorToNotify);
			this.Name = "NotifyOperatorCtrl";
			((System.ComponentModel.ISupportInitialize)(this.txtSubject.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Profiles.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textMessage.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

    }
}
