/*
 * Dialog page for editing one plan link. Once the base class sets Instance, it binds the operation
 * and value combos, the expression box and the And/Or radio buttons to the link's properties
 * through BindingUtils. The value and expression controls are enabled from the link's
 * CanModifyValue and CanModifyExpression flags. The layout comes from the designer code and its
 * resources.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Quest.MaintenancePlan.PL;
using Quest.MaintenancePlan.PL.MaintenanceLink;

namespace Quest.MaintenancePlan.UI.Dialogs
{
    public class PropertiesLinkEditUI : CoreDialogEditUI
	{
		#region Fields

		private System.ComponentModel.IContainer components;
		private Quest.MaintenancePlan.UI.Components.Alias.Label lblInfo;
		private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine labeledLine1;
		private Quest.MaintenancePlan.UI.Components.Alias.TextBox textExpression;
		private Quest.MaintenancePlan.UI.Components.Alias.LookComboBox comboValue;
		private Quest.MaintenancePlan.UI.Components.Alias.LookComboBox comboOperation;
		private Quest.MaintenancePlan.UI.Components.Alias.Label lblExpression;
		private Quest.MaintenancePlan.UI.Components.Alias.Label lblValue;
		private Quest.MaintenancePlan.UI.Components.Alias.Label lblOpertation;
		private Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine labeledLine2;
		private Quest.MaintenancePlan.UI.Components.Alias.Label lblMultipleInfo;
		private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbOr;
		private Quest.MaintenancePlan.UI.Components.Alias.RadioButton rbAnd;
		#endregion

		#region Ctor

		public PropertiesLinkEditUI()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs the base initialization first. If Instance is not a CorePlanLink, or is null, no
		/// bindings are made and the controls keep their designer defaults.
		/// </summary>
		protected override void OnInitializeInstance()
		{
			base.OnInitializeInstance();

			var pl = Instance as CorePlanLink;
			if (pl != null)
			{
				BindingUtils.BindCombo(comboOperation, pl, "EvalOp", pl.LinkConstraintTypeList);
				BindingUtils.BindCombo(comboValue, pl, "Value", pl.CompletionTypeList);
				// Each label shares its editor's flag, so the label and the editor are enabled or
				// greyed out together.
				BindingUtils.Bind(lblValue, "Enabled", pl, "CanModifyValue");
				BindingUtils.Bind(comboValue, "Enabled", pl, "CanModifyValue");
				BindingUtils.Bind(lblExpression, "Enabled", pl, "CanModifyExpression");
				BindingUtils.Bind(textExpression, "Enabled", pl, "CanModifyExpression");
				BindingUtils.Bind(textExpression, "Text", pl, "Expression");
				BindingUtils.Bind(rbAnd, "Checked", pl, "LogicalAnd");
				BindingUtils.Bind(rbOr, "Checked", pl, "LogicalOr");
			}
		}
        #endregion

        protected override string GetHelpTopic()
        {
            return "10006";
        }

		#region Dispose

		/// <summary>
		/// The components container owns both LookComboBox controls, because they were constructed
		/// with it, so they are released here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer

		/// <summary>
		/// panelBottom, dnLine, btnOK and btnCancel are inherited and only restyled here. Each
		/// SetChildIndex(x, 0) call moves x to the front, so the last one called, rbOr, ends up on
		/// top.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesLinkEditUI));
			this.lblInfo = new Quest.MaintenancePlan.UI.Components.Alias.Label();
			this.labeledLine1 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
			this.textExpression = new Quest.MaintenancePlan.UI.Components.Alias.TextBox();
			this.comboValue = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
			this.comboOperation = new Quest.MaintenancePlan.UI.Components.Alias.LookComboBox(this.components);
			this.lblExpression = new Quest.MaintenancePlan.UI.Components.Alias.Label();
			this.lblValue = new Quest.MaintenancePlan.UI.Components.Alias.Label();
			this.lblOpertation = new Quest.MaintenancePlan.UI.Components.Alias.Label();
			this.labeledLine2 = new Quest.MaintenancePlan.UI.Components.Primitive.LabeledLine();
			this.lblMultipleInfo = new Quest.MaintenancePlan.UI.Components.Alias.Label();
			this.rbOr = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
			this.rbAnd = new Quest.MaintenancePlan.UI.Components.Alias.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
			this.panelBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textExpression.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboValue.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboOperation.Properties)).BeginInit();
			this.SuspendLayout();

			this.panelBottom.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelBottom.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this.panelBottom, "panelBottom");

			resources.ApplyResources(this.dnLine, "dnLine");

			resources.ApplyResources(this.btnOK, "btnOK");

			resources.ApplyResources(this.btnCancel, "btnCancel");

			resources.ApplyResources(this.lblInfo, "lblInfo");
			this.lblInfo.Name = "lblInfo";

			resources.ApplyResources(this.labeledLine1, "labeledLine1");
			this.labeledLine1.Name = "labeledLine1";

			resources.ApplyResources(this.textExpression, "textExpression");
			this.textExpression.MaxLength = 0;
			this.textExpression.Name = "textExpression";
			this.textExpression.ReadOnly = false;

			resources.ApplyResources(this.comboValue, "comboValue");
			this.comboValue.Name = "comboValue";
			this.comboValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboValue.Properties.Buttons"))))});
			this.comboValue.Properties.NullText = resources.GetString("comboValue.Properties.NullText");
			this.comboValue.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
			this.comboValue.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
			this.comboValue.Properties.ShowFooter = false;
			this.comboValue.Properties.ShowHeader = false;

			resources.ApplyResources(this.comboOperation, "comboOperation");
			this.comboOperation.Name = "comboOperation";
			this.comboOperation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboOperation.Properties.Buttons"))))});
			this.comboOperation.Properties.NullText = resources.GetString("comboOperation.Properties.NullText");
			this.comboOperation.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
			this.comboOperation.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
			this.comboOperation.Properties.ShowFooter = false;
			this.comboOperation.Properties.ShowHeader = false;

			resources.ApplyResources(this.lblExpression, "lblExpression");
			this.lblExpression.Name = "lblExpression";

			resources.ApplyResources(this.lblValue, "lblValue");
			this.lblValue.Name = "lblValue";

			resources.ApplyResources(this.lblOpertation, "lblOpertation");
			this.lblOpertation.Name = "lblOpertation";

			resources.ApplyResources(this.labeledLine2, "labeledLine2");
			this.labeledLine2.Name = "labeledLine2";

			resources.ApplyResources(this.lblMultipleInfo, "lblMultipleInfo");
			this.lblMultipleInfo.Name = "lblMultipleInfo";

			resources.ApplyResources(this.rbOr, "rbOr");
			this.rbOr.Name = "rbOr";
			this.rbOr.TabStop = true;
			this.rbOr.UseVisualStyleBackColor = true;

			resources.ApplyResources(this.rbAnd, "rbAnd");
			this.rbAnd.Name = "rbAnd";
			this.rbAnd.TabStop = true;
			this.rbAnd.UseVisualStyleBackColor = true;

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.rbOr);
			this.Controls.Add(this.rbAnd);
			this.Controls.Add(this.lblMultipleInfo);
			this.Controls.Add(this.labeledLine2);
			this.Controls.Add(this.textExpression);
			this.Controls.Add(this.comboValue);
			this.Controls.Add(this.comboOperation);
			this.Controls.Add(this.lblExpression);
			this.Controls.Add(this.lblValue);
			this.Controls.Add(this.lblOpertation);
			this.Controls.Add(this.labeledLine1);
			this.Controls.Add(this.lblInfo);
			this.Name = "PropertiesLinkEditUI";
			this.Controls.SetChildIndex(this.lblInfo, 0);
			this.Controls.SetChildIndex(this.labeledLine1, 0);
			this.Controls.SetChildIndex(this.lblOpertation, 0);
			this.Controls.SetChildIndex(this.lblValue, 0);
			this.Controls.SetChildIndex(this.lblExpression, 0);
			this.Controls.SetChildIndex(this.comboOperation, 0);
			this.Controls.SetChildIndex(this.comboValue, 0);
			this.Controls.SetChildIndex(this.textExpression, 0);
			this.Controls.SetChildIndex(this.labeledLine2, 0);
			this.Controls.SetChildIndex(this.lblMultipleInfo, 0);
			this.Controls.SetChildIndex(this.panelBottom, 0);
			this.Controls.SetChildIndex(this.rbAnd, 0);
			this.Controls.SetChildIndex(this.rbOr, 0);
			((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
			this.panelBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textExpression.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboValue.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboOperation.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
    }
}
