/*
 * Extends NotifyOperationCtrl with an operator lookup bound to the instance's Operator property.
 * The lookup is enabled together with the instance through an Enabled binding, added when the
 * instance is initialized and added again after the data source is cleared.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quest.MaintenancePlan.UI.Components
{
  public class SendNotifyOperationCtrl : NotifyOperationCtrl
  {
    #region Fields
    private System.ComponentModel.IContainer components;
    protected Alias.LookComboBox cbOperator;
    #endregion

    #region Constructors

    public SendNotifyOperationCtrl()
    {
      InitializeComponent();
    }   // SendNotifyOperationCtrl
    #endregion // Constructors

    #region Public Properties

    [DefaultValue(null)]
    public object DataSource
    {
      get 
      { 
        return cbOperator.DataSource; 
      }
      set
      {
        if(value != null)
        {
          // A value that is not an IList reaches BindCombo as null.
          BindingUtils.BindCombo(cbOperator, Instance, "Operator", value as System.Collections.IList);
        }
        else
        {
          // Null clears the operator combo's bindings; its Enabled binding is then restored.
          BindingUtils.ClearBinding(cbOperator);
          if(Instance != null)
          {
            BindingUtils.Bind(cbOperator, "Enabled", Instance, "Enabled");
          }
        } // if
      }   // set
    }   // DataSource
  
    #endregion

    #region Internal Methods
    /// <summary>
    /// The base initialization runs first, then the operator lookup follows the instance's Enabled
    /// value.
    /// </summary>
    protected override void OnInitializeInstance()
    {
      base.OnInitializeInstance();

      BindingUtils.Bind
      (
        cbOperator, 
        "Enabled",
        Instance,
        "Enabled"
      );
    }
    #endregion
    #region Components Management
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the operator lookup between the inherited check box and action lookup, the action
    /// moved to X 297 to make room.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.cbOperator = new Alias.LookComboBox(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.chEnabled.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbAction.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbOperator.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // chEnabled
      // 
      this.chEnabled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
      this.chEnabled.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
      this.chEnabled.Properties.Appearance.Options.UseFont = true;
      this.chEnabled.Size = new System.Drawing.Size(131, 19);
      // 
      // cbAction
      // 
      this.cbAction.Location = new System.Drawing.Point(297, 0);
      this.cbAction.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
      this.cbAction.Properties.Appearance.Options.UseFont = true;
      this.cbAction.TabIndex = 2;
      // 
      // cbOperator
      // 
      this.cbOperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
      this.cbOperator.Location = new System.Drawing.Point(141, 0);
      this.cbOperator.Name = "cbOperator";
      this.cbOperator.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
      this.cbOperator.Properties.Appearance.Options.UseFont = true;
      this.cbOperator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.cbOperator.Properties.NullText = "";
      this.cbOperator.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.FrameResize;
      this.cbOperator.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
      this.cbOperator.Properties.ShowFooter = false;
      this.cbOperator.Properties.ShowHeader = false;
      this.cbOperator.Size = new System.Drawing.Size(150, 19);
      this.cbOperator.TabIndex = 1;
      // 
      // SendNotifyOperationCtrl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.cbOperator);
      this.Name = "SendNotifyOperationCtrl";
      this.Size = new System.Drawing.Size(430, 23);
      this.Controls.SetChildIndex(this.cbOperator, 0);
      this.Controls.SetChildIndex(this.cbAction, 0);
      this.Controls.SetChildIndex(this.chEnabled, 0);
      ((System.ComponentModel.ISupportInitialize)(this.chEnabled.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbAction.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cbOperator.Properties)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
