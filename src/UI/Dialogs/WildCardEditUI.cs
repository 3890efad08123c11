/*
 * Edits a Wildcard's list of wildcard strings. Text from the history combo is added through the
 * Wildcard, and the selected list entry can be removed. Results can be shown in a
 * WildcardResultView for all entries or for the selected one. Every change goes through the
 * Wildcard and is followed by UpdateDataSource, which rebinds both controls and recomputes which
 * buttons are enabled. The dialog will not close while the Wildcard's result list is empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.UI.Components.Alias;
using System.Collections;
using Quest.MaintenancePlan.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using Label = Quest.MaintenancePlan.UI.Components.Alias.Label;
using Button = Quest.MaintenancePlan.UI.Components.Alias.Button;

namespace Quest.MaintenancePlan.UI.Dialogs
{
	public class WildCardEditUI : CoreDialogEditUI
	{
		/// <summary>
		/// The edited Wildcard, set in OnInitializeInstance and read by the handlers.
		/// </summary>
		private Wildcard self;

		#region Components
		private IContainer components;
		private System.Windows.Forms.ListBox lbWildcards;
		private ComboBoxEdit cbxHistory;
		private Label label2;
		private Button btAdd;
		private Button btRemove;
		private Button btValidate;
		private RepositoryItemComboBox repositoryItemComboBox1;
		private Button btHelp;
		private Button btValidateSelected;
		#endregion Components

		public WildCardEditUI()
		{
			InitializeComponent();
			btValidate.Enabled = false;
		}

		protected override void OnInitializeInstance()
		{
			base.OnInitializeInstance();

			self = Instance as Wildcard;

			if (self == null)
			{
				return;
			}

			BindingUtils.Bind(this, "Text", self, "WilcardCaption");
			UpdateDataSource();
		}

		private static readonly object[] EmptyDataSource = new object[0];
		private void UpdateDataSource()
		{
			// Binding the empty array first forces a real rebind even when History or Array
			// returns the same list object as before, so added or removed entries show up.
			cbxHistory.DataSource = EmptyDataSource;
			cbxHistory.DataSource = self.History;

			ArrayList list = self.Array;
			btValidate.Enabled = list.Count > 0;
			lbWildcards.DataSource = EmptyDataSource;
			lbWildcards.DataSource = list;

			// Rebinding can change the selection and the text, so the button states are recomputed
			// by calling the handlers directly.
			lbWildcards_SelectedIndexChanged(lbWildcards, EventArgs.Empty);
			cbxHistory_TextChanged(cbxHistory, EventArgs.Empty);
		}

		/// <summary>
		/// Any property change on the Wildcard rebinds, keeping both controls in step with changes
		/// made outside this dialog.
		/// </summary>
		protected override void InstancePropertyChanged(string name)
		{
			base.InstancePropertyChanged(name);
			UpdateDataSource();
		}

		private void btRemove_Click(object sender, EventArgs e)
		{
			object item = lbWildcards.SelectedItem;
			if (item != null && self.Remove(item.ToString()))
			{
				UpdateDataSource();
			}
		}

		private void btAdd_Click(object sender, EventArgs e)
		{
			try
			{
				// Add may return false, and then nothing is rebound, or it may throw; the
				// exception message is shown instead of leaving the click handler.
				if (self.Add(cbxHistory.Text))
				{
					UpdateDataSource();
				}
			}
			catch (Exception ex)
			{
				MsgBox.ShowError(this, ex.Message);
			}
		}

		private void cbxHistory_TextChanged(object sender, EventArgs e)
		{
			// btAdd is enabled exactly when TestAdd approves the current combo text.
			btAdd.Enabled = self.TestAdd(cbxHistory.Text);
		}

		private void lbWildcards_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool enabled_state = lbWildcards.SelectedItem != null;

			btRemove.Enabled = enabled_state;
			btValidateSelected.Enabled = enabled_state;
		}

		private void WildCardEditUI_Load(object sender, EventArgs e)
		{
			lbWildcards_SelectedIndexChanged(lbWildcards, EventArgs.Empty);
			cbxHistory_TextChanged(cbxHistory, EventArgs.Empty);
		}

		private void btValidate_Click(object sender, EventArgs e)
		{
			WildcardResultView form = new WildcardResultView();
			form.DataSource = self.ResultList(String.Empty);
			form.ShowDialog();
		}

		protected override string GetHelpTopic()
		{
			return "10002";
		}

		private void btHelp_Click(object sender, EventArgs e)
		{
			HelpFileHelper.ShowHelp(GetHelpTopic());
		}

		private void btValidateSelected_Click(object sender, EventArgs e)
		{
			object wildcard = lbWildcards.SelectedItem;

			if (wildcard != null)
			{
				WildcardResultView form = new WildcardResultView();
				form.DataSource = self.ResultList(wildcard.ToString());
				form.ShowDialog();
			}
		}

		protected override bool OnCloseQuery()
		{
			bool b = base.OnCloseQuery();

			if (b)
			{
				// Once the base check passes, closing also needs a non-empty
				// ResultList(String.Empty); otherwise a warning names the caption and the dialog
				// stays open.
				b = self.ResultList(String.Empty).Count > 0;

				if (!b)
				{
					MsgBox.ShowWarningOk(ResourcesUI.SelectedDatabaseListIsEmpty, self.WilcardCaption);
				}
			}

			return b;
		}

		private void cbxHistory_Properties_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete with the popup open removes the matching history entry, rebinds, selects the
			// first remaining entry and reopens the popup. It marks the key handled so it does not
			// also delete text in the editor.
			if (e.KeyData == Keys.Delete && cbxHistory.IsPopupOpen == true)
			{
				cbxHistory.Properties.BeginUpdate();

				self.History.Remove(cbxHistory.SelectedText);
				cbxHistory.DataSource = self.History;

				if (self.History.Count > 0)
				{
					cbxHistory.SelectedText = (string)self.History[0];
				}

				cbxHistory.Properties.EndUpdate();

				cbxHistory.ShowPopup();

				e.Handled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(WildCardEditUI));
			this.repositoryItemComboBox1 = new RepositoryItemComboBox();
			this.lbWildcards = new System.Windows.Forms.ListBox();
			this.cbxHistory = new ComboBoxEdit(this.components);
			this.label2 = new Label();
			this.btAdd = new Button();
			this.btRemove = new Button();
			this.btValidate = new Button();
			this.btHelp = new Button();
			this.btValidateSelected = new Button();
			((ISupportInitialize)(this.panelBottom)).BeginInit();
			this.panelBottom.SuspendLayout();
			((ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
			((ISupportInitialize)(this.cbxHistory.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// panelBottom
			// 
			this.panelBottom.Appearance.BackColor = Color.Transparent;
			this.panelBottom.Appearance.Options.UseBackColor = true;
			this.panelBottom.Controls.Add(this.btHelp);
			resources.ApplyResources(this.panelBottom, "panelBottom");
			this.panelBottom.Controls.SetChildIndex(this.btHelp, 0);
			this.panelBottom.Controls.SetChildIndex(this.btnCancel, 0);
			this.panelBottom.Controls.SetChildIndex(this.btnOK, 0);
			this.panelBottom.Controls.SetChildIndex(this.dnLine, 0);
			// 
			// dnLine
			// 
			resources.ApplyResources(this.dnLine, "dnLine");
			// 
			// btnOK
			// 
			this.btnOK.Appearance.Font = new Font("Tahoma", 8F);
			this.btnOK.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.btnOK, "btnOK");
			// 
			// btnCancel
			// 
			this.btnCancel.Appearance.Font = new Font("Tahoma", 8F);
			this.btnCancel.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			// 
			// repositoryItemComboBox1
			// 
			this.repositoryItemComboBox1.Buttons.AddRange(new EditorButton[] {
			new EditorButton(((ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			this.repositoryItemComboBox1.PopupResizeMode = ResizeMode.FrameResize;
			// 
			// lbWildcards
			// 
			resources.ApplyResources(this.lbWildcards, "lbWildcards");
			this.lbWildcards.FormattingEnabled = true;
			this.lbWildcards.Name = "lbWildcards";
			this.lbWildcards.SelectedIndexChanged += new EventHandler(this.lbWildcards_SelectedIndexChanged);
			// 
			// cbxHistory
			// 
			resources.ApplyResources(this.cbxHistory, "cbxHistory");
			this.cbxHistory.DataSource = this.repositoryItemComboBox1.Items;
			this.cbxHistory.Name = "cbxHistory";
			this.cbxHistory.Properties.Appearance.Font = new Font("Tahoma", 8F);
			this.cbxHistory.Properties.Appearance.Options.UseFont = true;
			this.cbxHistory.Properties.AutoComplete = false;
			this.cbxHistory.Properties.Buttons.AddRange(new EditorButton[] {
			new EditorButton(((ButtonPredefines)(resources.GetObject("cbxHistory.Properties.Buttons"))))});
			this.cbxHistory.Properties.CaseSensitiveSearch = true;
			this.cbxHistory.Properties.HotTrackItems = false;
			this.cbxHistory.Properties.KeyDown += new KeyEventHandler(this.cbxHistory_Properties_KeyDown);
			this.cbxHistory.TextChanged += new EventHandler(this.cbxHistory_TextChanged);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Appearance.Font = new Font("Tahoma", 8F);
			this.label2.Appearance.Options.UseFont = true;
			this.label2.Name = "label2";
			// 
			// btAdd
			// 
			resources.ApplyResources(this.btAdd, "btAdd");
			this.btAdd.Appearance.Font = new Font("Tahoma", 8F);
			this.btAdd.Appearance.Options.UseFont = true;
			this.btAdd.Name = "btAdd";
			this.btAdd.UseVisualStyleBackColor = true;
			this.btAdd.Click += new EventHandler(this.btAdd_Click);
			// 
			// btRemove
			// 
			resources.ApplyResources(this.btRemove, "btRemove");
			this.btRemove.Appearance.Font = new Font("Tahoma", 8F);
			this.btRemove.Appearance.Options.UseFont = true;
			this.btRemove.Name = "btRemove";
			this.btRemove.UseVisualStyleBackColor = true;
			this.btRemove.Click += new EventHandler(this.btRemove_Click);
			// 
			// btValidate
			// 
			resources.ApplyResources(this.btValidate, "btValidate");
			this.btValidate.Appearance.Font = new Font("Tahoma", 8F);
			this.btValidate.Appearance.Options.UseFont = true;
			this.btValidate.Name = "btValidate";
			this.btValidate.UseVisualStyleBackColor = true;
			this.btValidate.Click += new EventHandler(this.btValidate_Click);
			// 
			// btHelp
			// 
			this.btHelp.Appearance.Font = new Font("Tahoma", 8F);
			this.btHelp.Appearance.Options.UseFont = true;
			resources.ApplyResources(this.btHelp, "btHelp");
			this.btHelp.Name = "btHelp";
			this.btHelp.UseVisualStyleBackColor = false;
			this.btHelp.Click += new EventHandler(this.btHelp_Click);
			// 
			// btValidateSelected
			// 
			resources.ApplyResources(this.btValidateSelected, "btValidateSelected");
			this.btValidateSelected.Appearance.Font = new Font("Tahoma", 8F);
			this.btValidateSelected.Appearance.Options.UseFont = true;
			this.btValidateSelected.Name = "btValidateSelected";
			this.btValidateSelected.UseVisualStyleBackColor = true;
			this.btValidateSelected.Click += new EventHandler(this.btValidateSelected_Click);
			// 
			// WildCardEditUI
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.btValidateSelected);
			this.Controls.Add(this.btValidate);
			this.Controls.Add(this.btRemove);
			this.Controls.Add(this.btAdd);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbxHistory);
			this.Controls.Add(this.lbWildcards);
			this.Name = "WildCardEditUI";
			this.Load += new EventHandler(this.WildCardEditUI_Load);
			this.Controls.SetChildIndex(this.lbWildcards, 0);
			this.Controls.SetChildIndex(this.panelBottom, 0);
			this.Controls.SetChildIndex(this.cbxHistory, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.btAdd, 0);
			this.Controls.SetChildIndex(this.btRemove, 0);
			this.Controls.SetChildIndex(this.btValidate, 0);
			this.Controls.SetChildIndex(this.btValidateSelected, 0);
			((ISupportInitialize)(this.panelBottom)).EndInit();
			this.panelBottom.ResumeLayout(false);
			((ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
			((ISupportInitialize)(this.cbxHistory.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
