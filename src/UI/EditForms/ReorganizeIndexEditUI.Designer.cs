using System.Windows.Forms;

namespace Quest.MaintenancePlan.UI.EditForms
{
    public class ReorganizeIndexEditUI : Quest.MaintenancePlan.UI.Components.Alias.AbstractReorganizeIndexEditUI
    {
	    private System.ComponentModel.IContainer components;

        public ReorganizeIndexEditUI()
        {
            InitializeComponent();
        }

		///<summary>
		///Clean up all the resources used.
		///</summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region "Designer generated code"

		///<summary>
		///Required method for the Designer support - Do not modify
		///the contents of this method with the editor.
		///</summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Quest.MaintenancePlan.UI.EditForms.ReorganizeIndexEditUI));
			((System.ComponentModel.ISupportInitialize)this.pnlProperty).BeginInit();
			this.pgGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pnlLeftFill).BeginInit();
			this.pnlLeftFill.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pnlBtn).BeginInit();
			this.pnlBtn.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.listView).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.cbxLiteSpeed.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.pages).BeginInit();
			this.pages.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pnlRight).BeginInit();
			this.pnlRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.panelBottom).BeginInit();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// selectTables
			// 
			resources.ApplyResources(this.selectTables, "selectTables");
			// 
			// selectDatabases
			// 
			resources.ApplyResources(this.selectDatabases, "selectDatabases");
			// 
			// pnlProperty
			// 
			this.pnlProperty.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pnlProperty.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.pnlProperty, "pnlProperty");
			// 
			// pgGeneral
			// 
			resources.ApplyResources(this.pgGeneral, "pgGeneral");
			// 
			// pnlLeftFill
			// 
			this.pnlLeftFill.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pnlLeftFill.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.pnlLeftFill, "pnlLeftFill");
			// 
			// pnlBtn
			// 
			this.pnlBtn.Appearance.BackColor = System.Drawing.Color.White;
			this.pnlBtn.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.pnlBtn, "pnlBtn");
			// 
			// listView
			// 
			resources.ApplyResources(this.listView, "listView");
			// 
			// pages
			// 
			this.pages.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this.pages.LookAndFeel.UseDefaultLookAndFeel = false;
			resources.ApplyResources(this.pages, "pages");
			// 
			// connectionInfo
			// 
			resources.ApplyResources(this.connectionInfo, "connectionInfo");
			// 
			// pnlRight
			// 
			this.pnlRight.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pnlRight.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.pnlRight, "pnlRight");
			// 
			// panelBottom
			// 
			this.panelBottom.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelBottom.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.panelBottom, "panelBottom");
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
			// ReorganizeIndexEditUI
			// 
			resources.ApplyResources(this, "$this");
			this.Name = "ReorganizeIndexEditUI";
			((System.ComponentModel.ISupportInitialize)this.pnlProperty).EndInit();
			this.pgGeneral.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.pnlLeftFill).EndInit();
			this.pnlLeftFill.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.pnlBtn).EndInit();
			this.pnlBtn.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.listView).EndInit();
			((System.ComponentModel.ISupportInitialize)this.cbxLiteSpeed.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)this.pages).EndInit();
			this.pages.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.pnlRight).EndInit();
			this.pnlRight.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.panelBottom).EndInit();
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
