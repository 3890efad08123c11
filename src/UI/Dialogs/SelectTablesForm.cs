/*
 * Offers a choice between all objects and a checked list of objects taken from the given
 * StateDescriptorList. The constructor and the CheckedChanged events of both radio buttons all go
 * through DoSelectionChanged, which enables the list only while the specific choice is checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.UI.Components;
using RadioButton = Quest.MaintenancePlan.UI.Components.Alias.RadioButton;

namespace Quest.MaintenancePlan.UI.Dialogs
{
	/// <summary>
	/// Picks all objects of a database or some of them from a checked list.
	/// </summary>
	public class SelectTablesForm : CoreDialogEditUI
	{
		private RadioButton rbAll;
		private RadioButton rbSpecific;
		private SelectObjectListControl selectObjectList;
		private readonly StateDescriptorList tables;

		public SelectTablesForm(TableSelectionType selection, StateDescriptorList tables)
		{
			InitializeComponent();
			this.tables = tables;
			selectObjectList.DataSource = tables;
			// Any selection other than All checks rbSpecific. The direct call then makes the
			// list's enabled state match the buttons without depending on CheckedChanged.
			rbAll.Checked = selection == TableSelectionType.All;
			rbSpecific.Checked = !rbAll.Checked;
			DoSelectionChanged(this, EventArgs.Empty);
		}

		public TableSelectionType TableSelection
		{
			get { return rbSpecific.Checked ? TableSelectionType.Specific : TableSelectionType.All; }
		}

		/// <summary>
		/// The quoted names of the objects checked.
		/// </summary>
		public string[] SelectedObjects
		{
			get { return tables.Names.Cast<string>().ToArray(); }
		}

		private void DoSelectionChanged(object sender, EventArgs e)
		{
			selectObjectList.Enabled = rbSpecific.Checked;
		}

		private void InitializeComponent()
		{
			this.rbAll = new RadioButton();
			this.rbSpecific = new RadioButton();
			this.selectObjectList = new SelectObjectListControl();
			this.SuspendLayout();
			// 
			// rbAll
			// 
			this.rbAll.Location = new System.Drawing.Point(12, 8);
			this.rbAll.Name = "rbAll";
			this.rbAll.Size = new System.Drawing.Size(300, 20);
			this.rbAll.TabIndex = 0;
			this.rbAll.Text = "All objects";
			this.rbAll.CheckedChanged += new EventHandler(this.DoSelectionChanged);
			// 
			// rbSpecific
			// 
			this.rbSpecific.Location = new System.Drawing.Point(12, 30);
			this.rbSpecific.Name = "rbSpecific";
			this.rbSpecific.Size = new System.Drawing.Size(300, 20);
			this.rbSpecific.TabIndex = 1;
			this.rbSpecific.Text = "These objects:";
			this.rbSpecific.CheckedChanged += new EventHandler(this.DoSelectionChanged);
			// 
			// selectObjectList
			// 
			this.selectObjectList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.selectObjectList.Location = new System.Drawing.Point(12, 54);
			this.selectObjectList.Name = "selectObjectList";
			this.selectObjectList.Size = new System.Drawing.Size(376, 160);
			this.selectObjectList.TabIndex = 2;
			// 
			// SelectTablesForm
			// 
			this.ClientSize = new System.Drawing.Size(400, 266);
			this.Controls.Add(this.selectObjectList);
			this.Controls.Add(this.rbSpecific);
			this.Controls.Add(this.rbAll);
			this.Name = "SelectTablesForm";
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "Select Objects";
			this.ResumeLayout(false);
		}
	}
}
