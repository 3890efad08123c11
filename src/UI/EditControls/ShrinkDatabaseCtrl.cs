/*
 * Edits the shrink-database settings of the Instance task. InitializeComponent lays out two
 * whole-number up-downs and a SelectItemControl. OnInitializeInstance binds them to
 * DatabaseSizeLimit, PercentLimit and ReturnFreedSpace.
 */
#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;

using Quest.MaintenancePlan.PL.MaintenanceTask;

#endregion Using Directives

namespace Quest.MaintenancePlan.UI.EditControls
{
  public class ShrinkDatabaseCtrl : Components.Alias.ShrinkDatabaseAbstractCtrl
  {
    private System.ComponentModel.IContainer components;
    private Quest.MaintenancePlan.UI.Components.Alias.Label lblShrinkBeyond;
    private Quest.MaintenancePlan.UI.Components.Primitive.UpDown upDownFreePercent;
    private Quest.MaintenancePlan.UI.Components.Alias.Label lblMB;
    private Quest.MaintenancePlan.UI.Components.Alias.Label lblFreeAmount;
    private Quest.MaintenancePlan.UI.Components.Primitive.UpDown upDownMB;
    private Quest.MaintenancePlan.UI.Components.Alias.Label lblPercent;
    private Quest.MaintenancePlan.UI.Components.SelectItemControl selectItemControl;

    public ShrinkDatabaseCtrl()
    {
      InitializeComponent();
    }

    protected override void OnInitializeInstance()
    {
      // upDownMB accepts 1 to int.MaxValue and upDownFreePercent accepts 1 to 99, the limits set
      // in InitializeComponent.
      BindingUtils.Bind(upDownMB, "Value", Instance, "DatabaseSizeLimit");
      BindingUtils.Bind(upDownFreePercent, "Value", Instance, "PercentLimit");

      // Items are filled from ReturnFreedSpaceType before the edit value is bound, so the choices
      // exist when ReturnFreedSpace is first shown.
      selectItemControl.Items = Instance.ReturnFreedSpaceType;
      BindingUtils.BindEditValue(selectItemControl, Instance, "CanModifyReturnFreedSpace", "ReturnFreedSpace");

      base.OnInitializeInstance();
    }

    protected override void Dispose(bool disposing)
    {
      // components holds both up-downs, which were created with it.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
          typeof(ShrinkDatabaseCtrl));
      this.lblShrinkBeyond = new Quest.MaintenancePlan.UI.Components.Alias.Label();
      this.upDownFreePercent = new Quest.MaintenancePlan.UI.Components.Primitive.UpDown(this.components);
      this.lblMB = new Quest.MaintenancePlan.UI.Components.Alias.Label();
      this.lblFreeAmount = new Quest.MaintenancePlan.UI.Components.Alias.Label();
      this.upDownMB = new Quest.MaintenancePlan.UI.Components.Primitive.UpDown(this.components);
      this.lblPercent = new Quest.MaintenancePlan.UI.Components.Alias.Label();
      this.selectItemControl = new Quest.MaintenancePlan.UI.Components.SelectItemControl();
      ((System.ComponentModel.ISupportInitialize)(this.upDownFreePercent)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.upDownFreePercent.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.upDownMB)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.upDownMB.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.selectItemControl.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // lblShrinkBeyond
      //
      resources.ApplyResources(this.lblShrinkBeyond, "lblShrinkBeyond");
      this.lblShrinkBeyond.Name = "lblShrinkBeyond";
      // 
      // upDownFreePercent
      // 
      resources.ApplyResources(this.upDownFreePercent, "upDownFreePercent");
      this.upDownFreePercent.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
      this.upDownFreePercent.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.upDownFreePercent.Name = "upDownFreePercent";
      this.upDownFreePercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.upDownFreePercent.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.upDownFreePercent.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.upDownFreePercent.Properties.IsFloatValue = false;
      this.upDownFreePercent.Properties.Mask.EditMask = resources.GetString("upDownFreePercent.Properties.Mask.EditMask");
      this.upDownFreePercent.Properties.MaxValue = new decimal(new int[] { 99, 0, 0, 0 });
      this.upDownFreePercent.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // lblMB
      // 
      resources.ApplyResources(this.lblMB, "lblMB");
      this.lblMB.Name = "lblMB";
      // 
      // lblFreeAmount
      // 
      resources.ApplyResources(this.lblFreeAmount, "lblFreeAmount");
      this.lblFreeAmount.Name = "lblFreeAmount";
      // 
      // upDownMB
      // 
      resources.ApplyResources(this.upDownMB, "upDownMB");
      this.upDownMB.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      this.upDownMB.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.upDownMB.Name = "upDownMB";
      this.upDownMB.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.upDownMB.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.upDownMB.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.upDownMB.Properties.IsFloatValue = false;
      this.upDownMB.Properties.Mask.EditMask = resources.GetString("upDownMB.Properties.Mask.EditMask");
      this.upDownMB.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
      this.upDownMB.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // lblPercent
      // 
      resources.ApplyResources(this.lblPercent, "lblPercent");
      this.lblPercent.Name = "lblPercent";
      // 
      // selectItemControl
      // 
      resources.ApplyResources(this.selectItemControl, "selectItemControl");
      this.selectItemControl.Name = "selectItemControl";
      this.selectItemControl.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.selectItemControl.Properties.Appearance.Options.UseBackColor = true;
      this.selectItemControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      // 
      // ShrinkDatabaseCtrl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.selectItemControl);
      this.Controls.Add(this.lblShrinkBeyond);
      this.Controls.Add(this.upDownFreePercent);
      this.Controls.Add(this.lblMB);
      this.Controls.Add(this.lblFreeAmount);
      this.Controls.Add(this.upDownMB);
      this.Controls.Add(this.lblPercent);
      this.Name = "ShrinkDatabaseCtrl";
      ((System.ComponentModel.ISupportInitialize)(this.upDownFreePercent.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.upDownFreePercent)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.upDownMB.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.upDownMB)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.selectItemControl.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion Component Designer generated code
  }
}
