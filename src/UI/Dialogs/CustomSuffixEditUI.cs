/*
 * Edits a CustomSuffix in a dialog. OnInitializeInstance binds four combo boxes and a check box to
 * the instance's properties, and fills each combo from a list the instance supplies. The read-only
 * FormatDate box shows the instance's ToString() result and is rewritten on every instance
 * property change. The default button resets the instance through SetToDefault.
 */
using System;
using System.Data;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.Dialogs
{
    public class CustomSuffixEditUI : CoreDialogEditUI
    {
        private System.ComponentModel.IContainer components;
        private LookComboBox SuffixType;
        private LookComboBox FmtDay;
        private LookComboBox FmtMonth;
        private LookComboBox FmtYear;
        private CheckBox UseCharDivider;
        private LookComboBox CharDivider;
        /// <summary>
        /// Read-only preview that the user never edits; only InstancePropertyChanged writes to it.
        /// </summary>
        private TextBox FormatDate;
        private Label label1;
        private Label label3;
        private Label label4;
        private Label label5;
        private Components.Primitive.LabeledLine labeledLine1;
        protected Button btSetDefault;


        public CustomSuffixEditUI()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        protected override void OnInitializeInstance()
        {
            base.OnInitializeInstance();
            // This is a direct cast, so an Instance of another type throws InvalidCastException
            // here instead of leaving the dialog unbound.
            CustomSuffix editInstance = (CustomSuffix)Instance;
            BindingUtils.BindCombo(this.SuffixType,editInstance,"SuffixType",editInstance.ListSuffixType);
            BindingUtils.BindCombo(this.FmtDay, editInstance, "FmtDay", editInstance.ListDay);
            BindingUtils.BindCombo(this.FmtMonth, editInstance, "FmtMonth", editInstance.ListMonth);
            BindingUtils.BindCombo(this.FmtYear, editInstance, "FmtYear", editInstance.ListYear);
            BindingUtils.Bind(this.UseCharDivider, "Checked", editInstance, "UseCharDivider");
            BindingUtils.BindCombo(this.CharDivider, editInstance, "CharDivider", editInstance.ListCharDivider);
            // The divider combo's Enabled follows the same UseCharDivider property as the check
            // box, so clearing the box disables the combo.
            BindingUtils.Bind(CharDivider, "Enabled", editInstance, "UseCharDivider");
            // Fills the preview once before any edit, since no property change has fired yet.
            InstancePropertyChanged(string.Empty);
        
        }

        protected override void InstancePropertyChanged(string name)
        {
            base.InstancePropertyChanged(name);
            // Runs for every property name, so the preview always reflects the whole current
            // instance.
            this.FormatDate.Text = this.Instance.ToString();
        }

        private void SetDafaultClick(object sender, EventArgs e)
        {
            // Does nothing when no instance is set or when it is not a CustomSuffix.
            if (this.Instance != null && this.Instance is CustomSuffix)
            {
                ((CustomSuffix)this.Instance).SetToDefault();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

     
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomSuffixEditUI));
            this.SuffixType = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
            this.FmtDay = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
            this.FmtMonth = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
            this.FmtYear = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
            this.UseCharDivider = new Quest.MaintenancePlan.UI.Components.Alias.CheckBox();
            this.CharDivider = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
            this.FormatDate = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
            this.label1 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.label3 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.label4 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.label5 = new Quest.MaintenancePlan.UI.Components.Alias.Label();
            this.labeledLine1 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
            this.btSetDefault = new Quest.MaintenancePlan.UI.Components.Alias.Button();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SuffixType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FmtDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FmtMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FmtYear.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseCharDivider.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CharDivider.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormatDate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelBottom.Appearance.Options.UseBackColor = true;
            this.panelBottom.Controls.Add(this.btSetDefault);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Controls.SetChildIndex(this.dnLine, 0);
            this.panelBottom.Controls.SetChildIndex(this.btSetDefault, 0);
            this.panelBottom.Controls.SetChildIndex(this.btnCancel, 0);
            this.panelBottom.Controls.SetChildIndex(this.btnOK, 0);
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
            // SuffixType
            // 
            resources.ApplyResources(this.SuffixType, "SuffixType");
            this.SuffixType.Name = "SuffixType";
            this.SuffixType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("SuffixType.Properties.Buttons"))))
            });
            this.SuffixType.Properties.NullText = resources.GetString("SuffixType.Properties.NullText");
            this.SuffixType.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.FrameResize;
            this.SuffixType.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.SuffixType.Properties.ShowFooter = false;
            this.SuffixType.Properties.ShowHeader = false;
            // 
            // FmtDay
            // 
            resources.ApplyResources(this.FmtDay, "FmtDay");
            this.FmtDay.Name = "FmtDay";
            this.FmtDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("FmtDay.Properties.Buttons"))))
            });
            this.FmtDay.Properties.NullText = resources.GetString("FmtDay.Properties.NullText");
            this.FmtDay.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.FrameResize;
            this.FmtDay.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.FmtDay.Properties.ShowFooter = false;
            this.FmtDay.Properties.ShowHeader = false;
            // 
            // FmtMonth
            // 
            resources.ApplyResources(this.FmtMonth, "FmtMonth");
            this.FmtMonth.Name = "FmtMonth";
            this.FmtMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("FmtMonth.Properties.Buttons"))))
            });
            this.FmtMonth.Properties.NullText = resources.GetString("FmtMonth.Properties.NullText");
            this.FmtMonth.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.FrameResize;
            this.FmtMonth.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.FmtMonth.Properties.ShowFooter = false;
            this.FmtMonth.Properties.ShowHeader = false;
            // 
            // FmtYear
            // 
            resources.ApplyResources(this.FmtYear, "FmtYear");
            this.FmtYear.Name = "FmtYear";
            this.FmtYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("FmtYear.Properties.Buttons"))))
            });
            this.FmtYear.Properties.NullText = resources.GetString("FmtYear.Properties.NullText");
            this.FmtYear.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.FrameResize;
            this.FmtYear.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.FmtYear.Properties.ShowFooter = false;
            this.FmtYear.Properties.ShowHeader = false;
            // 
            // UseCharDivider
            // 
            resources.ApplyResources(this.UseCharDivider, "UseCharDivider");
            this.UseCharDivider.Name = "UseCharDivider";
            this.UseCharDivider.Properties.Caption = resources.GetString("UseCharDivider.Properties.Caption");
            // 
            // CharDivider
            // 
            resources.ApplyResources(this.CharDivider, "CharDivider");
            this.CharDivider.Name = "CharDivider";
            this.CharDivider.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("CharDivider.Properties.Buttons"))))
            });
            this.CharDivider.Properties.NullText = resources.GetString("CharDivider.Properties.NullText");
            this.CharDivider.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.FrameResize;
            this.CharDivider.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.CharDivider.Properties.ShowFooter = false;
            this.CharDivider.Properties.ShowHeader = false;
            // 
            // FormatDate
            // 
            resources.ApplyResources(this.FormatDate, "FormatDate");
            this.FormatDate.MaxLength = 0;
            this.FormatDate.Name = "FormatDate";
            this.FormatDate.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.FormatDate.Properties.Appearance.Options.UseBackColor = true;
            this.FormatDate.Properties.Appearance.Options.UseTextOptions = true;
            this.FormatDate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.FormatDate.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.FormatDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.FormatDate.Properties.ReadOnly = true;
            this.FormatDate.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // labeledLine1
            // 
            resources.ApplyResources(this.labeledLine1, "labeledLine1");
            this.labeledLine1.Name = "labeledLine1";
            // 
            // btSetDefault
            // 
            resources.ApplyResources(this.btSetDefault, "btSetDefault");
            this.btSetDefault.Name = "btSetDefault";
            this.btSetDefault.UseVisualStyleBackColor = true;
            this.btSetDefault.Click += new System.EventHandler(this.SetDafaultClick);
            // 
            // CustomSuffixEditUI
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labeledLine1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.FormatDate);
            this.Controls.Add(this.CharDivider);
            this.Controls.Add(this.UseCharDivider);
            this.Controls.Add(this.FmtYear);
            this.Controls.Add(this.FmtMonth);
            this.Controls.Add(this.FmtDay);
            this.Controls.Add(this.SuffixType);
            this.Name = "CustomSuffixEditUI";
            this.Controls.SetChildIndex(this.SuffixType, 0);
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.Controls.SetChildIndex(this.FmtDay, 0);
            this.Controls.SetChildIndex(this.FmtMonth, 0);
            this.Controls.SetChildIndex(this.FmtYear, 0);
            this.Controls.SetChildIndex(this.UseCharDivider, 0);
            this.Controls.SetChildIndex(this.CharDivider, 0);
            this.Controls.SetChildIndex(this.FormatDate, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.labeledLine1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SuffixType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FmtDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FmtMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FmtYear.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseCharDivider.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CharDivider.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FormatDate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
    }
}
