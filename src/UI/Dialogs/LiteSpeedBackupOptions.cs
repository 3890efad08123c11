/*
 * Edit dialog that hosts an advanced-options control for a LiteSpeedAdvOptEdit object, laid out
 * from resources. When the base class initializes the instance, the dialog hands it to the
 * control. A Reset button in the bottom panel restores that object's defaults.
 */
using System;
using System.Drawing;
using Quest.MaintenancePlan.PL;
using System.ComponentModel;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.UI.Components.Backup;

namespace Quest.MaintenancePlan.UI.Dialogs
{
	public class LiteSpeedBackupOptions : CoreDialogEditUI
	{
		private IContainer components;
		private SelectAdvancedOptionsControl advancedOptionsControl;
		protected Button btReset;

		public LiteSpeedBackupOptions()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Works on the same object given to advancedOptionsControl in OnInitializeInstance.
		/// </summary>
		private void btResetClick(object sender, EventArgs e)
		{
			(this.Instance as LiteSpeedAdvOptEdit).ResetToDefaults();
		}

		#region Overrides
		protected override void OnInitializeInstance()
		{
			base.OnInitializeInstance();

			// The as-cast yields null when Instance is some other type.
			this.advancedOptionsControl.Instance = Instance as LiteSpeedAdvOptEdit;
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Auto-generate method
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LiteSpeedBackupOptions));
			this.advancedOptionsControl = new SelectAdvancedOptionsControl();
			this.btReset = new Button();
			((ISupportInitialize)this.panelBottom).BeginInit();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			this.panelBottom.Appearance.BackColor = Color.Transparent;
			this.panelBottom.Appearance.Options.UseBackColor = true;
			this.panelBottom.Controls.Add(this.btReset);
			resources.ApplyResources(this.panelBottom, "panelBottom");
			this.panelBottom.Controls.SetChildIndex(this.dnLine, 0);
			this.panelBottom.Controls.SetChildIndex(this.btnCancel, 0);
			this.panelBottom.Controls.SetChildIndex(this.btnOK, 0);
			this.panelBottom.Controls.SetChildIndex(this.btReset, 0);
			resources.ApplyResources(this.dnLine, "dnLine");
			resources.ApplyResources(this.btnOK, "btnOK");
			resources.ApplyResources(this.btnCancel, "btnCancel");
			resources.ApplyResources(this.advancedOptionsControl, "advancedOptionsControl");
			this.advancedOptionsControl.Name = "advancedOptionsControl";
			resources.ApplyResources(this.btReset, "btReset");
			this.btReset.Name = "btReset";
			this.btReset.UseVisualStyleBackColor = true;
			this.btReset.Click += new EventHandler(this.btResetClick);
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.advancedOptionsControl);
			this.Name = "LiteSpeedBackupOptions";
			this.Controls.SetChildIndex(this.panelBottom, 0);
			this.Controls.SetChildIndex(this.advancedOptionsControl, 0);
			((ISupportInitialize)this.panelBottom).EndInit();
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
