/*
 * Edits a ReindexTask. InitializeComponent builds two borderless panels, one holding free-space
 * choices and one holding advanced options. OnInitializeInstance then binds each control to a
 * property of the Instance task before calling the base.
 */
#region Using Directives

using System.ComponentModel;
using Quest.MaintenancePlan.UI.Dialogs;
using Quest.MaintenancePlan.PL.MaintenanceTask;

#endregion Using Directives

namespace Quest.MaintenancePlan.UI.EditControls
{
  public class RebuildIndexCtrl : Components.Alias.RebuildIndexAbstractCtrl
  {
    private System.ComponentModel.IContainer components;
    private Quest.MaintenancePlan.UI.Components.Alias.Panel gbAdvancedOptions;
    private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chAdvKeepOnline;
    private Quest.MaintenancePlan.UI.Components.Alias.CheckBox chAdvSortInTempdb;
    private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine labeledLine1;
    private Quest.MaintenancePlan.UI.Components.Alias.Panel grFreeSpaceOptions;
    private Quest.MaintenancePlan.UI.Components.Alias.Label label1;
    private Quest.MaintenancePlan.UI.Components.Primitive.UpDown nmReindexPercentage;
    private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbReindexPercentage;
    private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbReindexWithOriginalAmount;
    private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine labeledLine2;

    public RebuildIndexCtrl()
    {
      InitializeComponent();
    }

    protected override void OnInitializeInstance()
    {
      ReindexTask task = Instance;

      BindingUtils.Bind(rbReindexWithOriginalAmount, "Checked", task, "ReindexWithOriginalAmount");
      // The radio's Checked and the up-down's Enabled both follow ChangeFreeSpacePerPage, so the
      // percentage can be edited only while that choice is selected.
      BindingUtils.Bind(rbReindexPercentage, "Checked", task, "ChangeFreeSpacePerPage");
      BindingUtils.Bind(nmReindexPercentage, "Enabled", task, "ChangeFreeSpacePerPage");
      // The up-down limits this value to whole numbers from 1 to 99, as set in
      // InitializeComponent.
      BindingUtils.Bind(nmReindexPercentage, "Value", task, "ReindexPercentage");

      // Each advanced check box goes through BindCheckBox with AboveSQL2000 in addition to its own
      // task property.
      BindingUtils.BindCheckBox(chAdvSortInTempdb, task, "AboveSQL2000", "AdvSortInTempdb");
      BindingUtils.BindCheckBox(chAdvKeepOnline, task, "AboveSQL2000", "AdvKeepOnline");
      base.OnInitializeInstance();
    }

    protected override void Dispose(bool disposing)
    {
      // components holds nmReindexPercentage, which was created with it. When disposing is false,
      // only the base cleanup runs.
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
          typeof(RebuildIndexCtrl));
      this.gbAdvancedOptions = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
      this.chAdvKeepOnline = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
      this.chAdvSortInTempdb = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
      this.labeledLine1 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
      this.grFreeSpaceOptions = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
      this.label1 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
      this.nmReindexPercentage = new Quest.MaintenancePlan.UI.Components.Primitive.UpDown(this.components);
      this.rbReindexPercentage = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
      this.rbReindexWithOriginalAmount = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
      this.labeledLine2 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
      ((System.ComponentModel.ISupportInitialize)(this.gbAdvancedOptions)).BeginInit();
      this.gbAdvancedOptions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.chAdvKeepOnline.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chAdvSortInTempdb.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grFreeSpaceOptions)).BeginInit();
      this.grFreeSpaceOptions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmReindexPercentage)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmReindexPercentage.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // gbAdvancedOptions
      // 
      this.gbAdvancedOptions.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.gbAdvancedOptions.Appearance.Options.UseBackColor = true;
      this.gbAdvancedOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.gbAdvancedOptions.Controls.Add(this.chAdvKeepOnline);
      this.gbAdvancedOptions.Controls.Add(this.chAdvSortInTempdb);
      this.gbAdvancedOptions.Controls.Add(this.labeledLine1);
      resources.ApplyResources(this.gbAdvancedOptions, "gbAdvancedOptions");
      this.gbAdvancedOptions.Name = "gbAdvancedOptions";
      // 
      // chAdvKeepOnline
      // 
      resources.ApplyResources(this.chAdvKeepOnline, "chAdvKeepOnline");
      this.chAdvKeepOnline.Name = "chAdvKeepOnline";
      this.chAdvKeepOnline.Properties.Caption = resources.GetString("chAdvKeepOnline.Properties.Caption");
      // 
      // chAdvSortInTempdb
      // 
      resources.ApplyResources(this.chAdvSortInTempdb, "chAdvSortInTempdb");
      this.chAdvSortInTempdb.Name = "chAdvSortInTempdb";
      this.chAdvSortInTempdb.Properties.Caption = resources.GetString("chAdvSortInTempdb.Properties.Caption");
      // 
      // labeledLine1
      // 
      resources.ApplyResources(this.labeledLine1, "labeledLine1");
      this.labeledLine1.Name = "labeledLine1";
      // 
      // grFreeSpaceOptions
      // 
      this.grFreeSpaceOptions.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.grFreeSpaceOptions.Appearance.Options.UseBackColor = true;
      this.grFreeSpaceOptions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.grFreeSpaceOptions.Controls.Add(this.label1);
      this.grFreeSpaceOptions.Controls.Add(this.nmReindexPercentage);
      this.grFreeSpaceOptions.Controls.Add(this.rbReindexPercentage);
      this.grFreeSpaceOptions.Controls.Add(this.rbReindexWithOriginalAmount);
      this.grFreeSpaceOptions.Controls.Add(this.labeledLine2);
      resources.ApplyResources(this.grFreeSpaceOptions, "grFreeSpaceOptions");
      this.grFreeSpaceOptions.Name = "grFreeSpaceOptions";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // nmReindexPercentage
      // 
      resources.ApplyResources(this.nmReindexPercentage, "nmReindexPercentage");
      this.nmReindexPercentage.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
      this.nmReindexPercentage.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.nmReindexPercentage.Name = "nmReindexPercentage";
      this.nmReindexPercentage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.nmReindexPercentage.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.nmReindexPercentage.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.nmReindexPercentage.Properties.IsFloatValue = false;
      this.nmReindexPercentage.Properties.Mask.EditMask = resources.GetString("nmReindexPercentage.Properties.Mask.EditMask");
      this.nmReindexPercentage.Properties.MaxValue = new decimal(new int[] { 99, 0, 0, 0 });
      this.nmReindexPercentage.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // rbReindexPercentage
      // 
      resources.ApplyResources(this.rbReindexPercentage, "rbReindexPercentage");
      this.rbReindexPercentage.Name = "rbReindexPercentage";
      this.rbReindexPercentage.TabStop = true;
      this.rbReindexPercentage.UseVisualStyleBackColor = true;
      // 
      // rbReindexWithOriginalAmount
      // 
      resources.ApplyResources(this.rbReindexWithOriginalAmount, "rbReindexWithOriginalAmount");
      this.rbReindexWithOriginalAmount.Name = "rbReindexWithOriginalAmount";
      this.rbReindexWithOriginalAmount.TabStop = true;
      this.rbReindexWithOriginalAmount.UseVisualStyleBackColor = true;
      // 
      // labeledLine2
      // 
      resources.ApplyResources(this.labeledLine2, "labeledLine2");
      this.labeledLine2.Name = "labeledLine2";
      // 
      // RebuildIndexCtrl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.grFreeSpaceOptions);
      this.Controls.Add(this.gbAdvancedOptions);
      this.Name = "RebuildIndexCtrl";
      ((System.ComponentModel.ISupportInitialize)(this.gbAdvancedOptions)).EndInit();
      this.gbAdvancedOptions.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.chAdvKeepOnline.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chAdvSortInTempdb.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grFreeSpaceOptions)).EndInit();
      this.grFreeSpaceOptions.ResumeLayout(false);
      this.grFreeSpaceOptions.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nmReindexPercentage.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmReindexPercentage)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion Component Designer generated code
  }
}
