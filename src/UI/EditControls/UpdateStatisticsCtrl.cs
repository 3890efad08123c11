/*
 * Edits an update-statistics task. selectItemControl picks the target type from
 * UpdateTargetTypeList, and the radio buttons choose between a full scan and a sample whose size
 * and unit come from nmUpdateSampleValue and lbSampleBy. OnInitializeInstance binds each control
 * to a task property, including Enabled and Maximum values that depend on other properties.
 * Because those dependent values can change whenever any property does, OnPropertyChanged rereads
 * them after the base class has handled the change.
 */
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using Quest.MaintenancePlan.PL;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.UI.Components.Primitive;



namespace Quest.MaintenancePlan.UI.EditControls
{
    /// <summary>
    /// Summary description for UpdateStatisticsCtrl.
    /// </summary>
    public class UpdateStatisticsCtrl : Quest.MaintenancePlan.UI.Components.Alias.UpdateStatisticsAbstractCtrl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Panel holding the target selector and its separator; its Enabled follows
        /// CanChangeStatisticsScan.
        /// </summary>
        private Quest.MaintenancePlan.UI.Components.Alias.Panel rgUpdate;
        private SelectItemControl selectItemControl;
        private LabeledLine labeledLine1;
        private Quest.MaintenancePlan.UI.Components.Alias.Panel panel1;
        private LabeledLine labeledLine2;
        /// <summary>
        /// The designer limits this to whole numbers from 1 through Int32.MaxValue; the upper bound
        /// is then bound to MaxUpdateSampleValue.
        /// </summary>
        private UpDown nmUpdateSampleValue;
        private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbSampleBy;
        private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbFullScan;
        private Quest.MaintenancePlan.UI.Components.Alias.LookComboBox lbSampleBy;
        public UpdateStatisticsCtrl()
        {
            // This call is required by the Windows Forms Designer.
            InitializeComponent();
        }

        protected override void OnInitializeInstance()
        {
            // Typed as the update-statistics task, so its lists and properties can be read
            // directly below.
            PL.MaintenanceTask.UpdateStatisticsTask item = base.Instance;
            BindingUtils.Bind(nmUpdateSampleValue, "Value", item, "UpdateSampleValue");
            BindingUtils.Bind(nmUpdateSampleValue, "Maximum", item, "MaxUpdateSampleValue");
            BindingUtils.Bind(rbFullScan, "Checked", item, "IsFullStatisticsScan");
            BindingUtils.Bind(rbSampleBy, "Checked", item, "IsSampleBy");
            // The sample size and its unit are editable only while IsSampleBy is true.
            BindingUtils.Bind(new IBindableComponent[] {
			nmUpdateSampleValue,
			lbSampleBy
		},"Enabled", item,"IsSampleBy");
            // The combo lists item.UpdateScanList and edits UpdateScanType.
            BindingUtils.BindCombo(lbSampleBy, item, "UpdateScanType", item.UpdateScanList);
            this.selectItemControl.Items = item.UpdateTargetTypeList;
            // Binds the selector's value to UpdateType, with CanChangeTargetType also passed to
            // BindEditValue.
            BindingUtils.BindEditValue(this.selectItemControl, item, "CanChangeTargetType", "UpdateType");
            BindingUtils.Bind(new IBindableComponent[] {
			rgUpdate,rbFullScan}, 
                      "Enabled", 
                      item, 
                      "CanChangeStatisticsScan");
            // Here the base call runs last, after every binding above exists.
            base.OnInitializeInstance();
        }

        protected override void OnPropertyChanged(string property)
        {
            base.OnPropertyChanged(property);
            // After any property change these four Enabled states are reread from their bindings,
            // since IsSampleBy or CanChangeStatisticsScan may have changed along with it.
            BindingUtils.SafeReadValue(new IBindableComponent[] {
                                this.rgUpdate,
                                this.rbFullScan,
                                this.nmUpdateSampleValue,
                                this.lbSampleBy},
                                "Enabled");
            // MaxUpdateSampleValue can vary too, so the upper bound is reread on every change as
            // well.
            BindingUtils.SafeReadValue(this.nmUpdateSampleValue, "Maximum");

        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components is created in InitializeComponent; the check covers a Dispose that
                // happens before it has run.
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateStatisticsCtrl));
            this.rgUpdate = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.labeledLine1 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.panel1 = new Quest.MaintenancePlan.UI.Components.Alias.Panel();
            this.labeledLine2 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.nmUpdateSampleValue = new Quest.MaintenancePlan.UI.Components.Primitive.UpDown(this.components);
            this.rbSampleBy = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.rbFullScan = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
            this.lbSampleBy = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
            this.selectItemControl = new Quest.MaintenancePlan.UI.Components.SelectItemControl();
            ((System.ComponentModel.ISupportInitialize)(this.rgUpdate)).BeginInit();
            this.rgUpdate.SuspendLayout();
            this.selectItemControl.Properties.BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmUpdateSampleValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmUpdateSampleValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSampleBy.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // rgUpdate
            // 
            this.rgUpdate.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgUpdate.Appearance.Options.UseBackColor = true;
            this.rgUpdate.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgUpdate.Controls.Add(this.selectItemControl);
            this.rgUpdate.Controls.Add(this.labeledLine1);
            resources.ApplyResources(this.rgUpdate, "rgUpdate");
            this.rgUpdate.Name = "rgUpdate";
            // 
            // labeledLine1
            // 
            resources.ApplyResources(this.labeledLine1, "labeledLine1");
            this.labeledLine1.Name = "labeledLine1";
            // 
            // panel1
            // 
            this.panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Appearance.Options.UseBackColor = true;
            this.panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel1.Controls.Add(this.labeledLine2);
            this.panel1.Controls.Add(this.nmUpdateSampleValue);
            this.panel1.Controls.Add(this.rbSampleBy);
            this.panel1.Controls.Add(this.rbFullScan);
            this.panel1.Controls.Add(this.lbSampleBy);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // labeledLine2
            // 
            resources.ApplyResources(this.labeledLine2, "labeledLine2");
            this.labeledLine2.Name = "labeledLine2";
            // 
            // nmUpdateSampleValue
            // 
            resources.ApplyResources(this.nmUpdateSampleValue, "nmUpdateSampleValue");
            this.nmUpdateSampleValue.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nmUpdateSampleValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nmUpdateSampleValue.Name = "nmUpdateSampleValue";
            this.nmUpdateSampleValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.nmUpdateSampleValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nmUpdateSampleValue.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.nmUpdateSampleValue.Properties.IsFloatValue = false;
            this.nmUpdateSampleValue.Properties.Mask.EditMask = resources.GetString("nmUpdateSampleValue.Properties.Mask.EditMask");
            this.nmUpdateSampleValue.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.nmUpdateSampleValue.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // rbSampleBy
            // 
            resources.ApplyResources(this.rbSampleBy, "rbSampleBy");
            this.rbSampleBy.Name = "rbSampleBy";
            this.rbSampleBy.TabStop = true;
            this.rbSampleBy.UseVisualStyleBackColor = true;
            // 
            // rbFullScan
            // 
            resources.ApplyResources(this.rbFullScan, "rbFullScan");
            this.rbFullScan.Name = "rbFullScan";
            this.rbFullScan.TabStop = true;
            this.rbFullScan.UseVisualStyleBackColor = true;
            // 
            // lbSampleBy
            // 
            resources.ApplyResources(this.lbSampleBy, "lbSampleBy");
            this.lbSampleBy.Name = "lbSampleBy";
            this.lbSampleBy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lbSampleBy.Properties.Buttons"))))});
            this.lbSampleBy.Properties.NullText = resources.GetString("lbSampleBy.Properties.NullText");
            this.lbSampleBy.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.UseBestFit;
            this.lbSampleBy.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.lbSampleBy.Properties.ShowFooter = false;
            this.lbSampleBy.Properties.ShowHeader = false;
            // 
            // selectItemControl
            // 
            resources.ApplyResources(this.selectItemControl, "selectItemControl");
            this.selectItemControl.Name = "selectItemControl";
            this.selectItemControl.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.selectItemControl.Properties.Appearance.Options.UseBackColor = true;
            this.selectItemControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // UpdateStatisticsCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.rgUpdate);
            this.Name = "UpdateStatisticsCtrl";
            ((System.ComponentModel.ISupportInitialize)(this.rgUpdate)).EndInit();
            this.rgUpdate.ResumeLayout(false);
            this.selectItemControl.Properties.EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmUpdateSampleValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmUpdateSampleValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbSampleBy.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
