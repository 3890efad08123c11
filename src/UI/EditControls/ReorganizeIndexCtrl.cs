/*
 * Binds a single check box to the Instance task. Its checked state follows CompactLargeObjects and
 * its enabled state follows CanChangeLargeObjects.
 */
#region Using Directives

using System.ComponentModel;
using Quest.MaintenancePlan.PL.MaintenanceTask;

#endregion Using Directives

namespace Quest.MaintenancePlan.UI.EditControls
{
  public class ReorganizeIndexCtrl : Components.Alias.ReorganizeIndexAbstractCtrl
  {
    private System.ComponentModel.IContainer components;
    private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chCompactLargeObject;

    public ReorganizeIndexCtrl()
    {
      InitializeComponent();
    }

    protected override void OnInitializeInstance()
    {
      BindingUtils.Bind(chCompactLargeObject, "Checked", Instance, "CompactLargeObjects");
      // While CanChangeLargeObjects is false the box is disabled, so the user cannot change
      // CompactLargeObjects.
      BindingUtils.Bind(chCompactLargeObject, "Enabled", Instance, "CanChangeLargeObjects");
      base.OnInitializeInstance();
    }

    protected override void Dispose(bool disposing)
    {
      // InitializeComponent here never assigns components, so it stays null and this check skips
      // the container dispose.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
          typeof(ReorganizeIndexCtrl));
      this.chCompactLargeObject = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.chCompactLargeObject.Properties)).BeginInit();
      this.SuspendLayout();
      //
      // chCompactLargeObject
      //
      resources.ApplyResources(this.chCompactLargeObject, "chCompactLargeObject");
      this.chCompactLargeObject.Name = "chCompactLargeObject";
      this.chCompactLargeObject.Properties.Caption = resources.GetString("chCompactLargeObject.Properties.Caption");
      //
      // ReorganizeIndexCtrl
      //
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.chCompactLargeObject);
      this.Name = "ReorganizeIndexCtrl";
      ((System.ComponentModel.ISupportInitialize)(this.chCompactLargeObject.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion Component Designer generated code
  }
}
