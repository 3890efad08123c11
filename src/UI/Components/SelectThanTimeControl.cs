/*
 * Edits an "older than" period: a whole number of units from 1 to 9999 and a unit type chosen from
 * a lookup. Assigning OlderThanTime binds the lookup to its OlderThanTimeUnitType over the
 * ValueTimeUnit list and binds the number editor's text to OlderThanTimeUnits.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Quest.MaintenancePlan.UI.Components
{
  public class SelectThanTimeControl: Alias.CoreControl
  {
    #region Private Fields
    
    PL.Interfaces.IOlderThanTimeUnits olderThanTime;
    private System.ComponentModel.IContainer components;
    private Primitive.UpDown nmThanTimeUnits;
    private Alias.LookComboBox cbThanTimeUnitType;
    
    #endregion

    #region Constructors
    
    public SelectThanTimeControl()
    {
      InitializeComponent();
    }
    #endregion // Constructors

    #region Public Properties

    [DefaultValue(null)]
    public PL.Interfaces.IOlderThanTimeUnits OlderThanTime
    {
      get
      {
        return olderThanTime;
      }
      set
      {
        // No equality check: every non-null assignment binds again, and null only clears the
        // field.
        olderThanTime = value;
        if(olderThanTime != null)
        {
          BindingUtils.BindCombo(cbThanTimeUnitType,                              // control
                                 olderThanTime,                                  // Binding object
                                 "OlderThanTimeUnitType",                         // Property
                                 olderThanTime.ValueTimeUnit);                    // BindCombo
          BindingUtils.Bind(nmThanTimeUnits,
                            "Text",
                            olderThanTime,
                            "OlderThanTimeUnits");
        }   // if
      }   // set
    }   // OlderThanTime
    #endregion // Public Properties

    #region Components Management
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectThanTimeControl));
      this.nmThanTimeUnits = new Primitive.UpDown(this.components);
      this.cbThanTimeUnitType = new Alias.LookComboBox(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.nmThanTimeUnits)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmThanTimeUnits.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbThanTimeUnitType.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // nmThanTimeUnits
      // 
      resources.ApplyResources(this.nmThanTimeUnits, "nmThanTimeUnits");
      this.nmThanTimeUnits.Maximum = new decimal(new int[] {
        9999,
        0,
        0,
        0});
      this.nmThanTimeUnits.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
      this.nmThanTimeUnits.Name = "nmThanTimeUnits";
      this.nmThanTimeUnits.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      this.nmThanTimeUnits.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.nmThanTimeUnits.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.nmThanTimeUnits.Properties.IsFloatValue = false;
      this.nmThanTimeUnits.Properties.Mask.EditMask = resources.GetString("nmThanTimeUnits.Properties.Mask.EditMask");
      this.nmThanTimeUnits.Properties.MaxValue = new decimal(new int[] {
        9999,
        0,
        0,
        0});
      this.nmThanTimeUnits.Properties.MinValue = new decimal(new int[] {
        1,
        0,
        0,
        0});
      // 
      // cbThanTimeUnitType
      // 
      resources.ApplyResources(this.cbThanTimeUnitType, "cbThanTimeUnitType");
      this.cbThanTimeUnitType.Name = "cbThanTimeUnitType";
      this.cbThanTimeUnitType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbThanTimeUnitType.Properties.Buttons"))))});
      this.cbThanTimeUnitType.Properties.NullText = resources.GetString("cbThanTimeUnitType.Properties.NullText");
      this.cbThanTimeUnitType.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.FrameResize;
      this.cbThanTimeUnitType.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
      this.cbThanTimeUnitType.Properties.ShowFooter = false;
      this.cbThanTimeUnitType.Properties.ShowHeader = false;
      // 
      // SelectThanTimeControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.nmThanTimeUnits);
      this.Controls.Add(this.cbThanTimeUnitType);
      this.Name = "SelectThanTimeControl";
      ((System.ComponentModel.ISupportInitialize)(this.nmThanTimeUnits.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nmThanTimeUnits)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbThanTimeUnitType.Properties)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }   // SelectThanTimeControl
}   // namespace Quest.MaintenancePlan.UI.Components
