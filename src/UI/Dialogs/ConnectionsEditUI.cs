/*
 * Lists a plan's connections, one row per connection, with each row's Tag holding its connection.
 * FillList rebuilds the rows after every add, edit or delete and reselects the given connection.
 * UpdateButtons then enables Edit only when a row is selected, and Delete only when the selected
 * row is not the list's first connection. Changes go to the connection list at once, and the
 * Cancel button is hidden.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenancePlan;
using Quest.MaintenancePlan.Utils;
using Button = Quest.MaintenancePlan.UI.Components.Alias.Button;

namespace Quest.MaintenancePlan.UI.Dialogs
{
	/// <summary>
	/// Dialog listing a plan's connections with their servers: adds, edits and deletes them at
	/// once. The first, the local server's, can't be deleted.
	/// </summary>
	public class ConnectionsEditUI : CoreDialogEditUI
	{
		#region Components
		private IContainer components;
		private ListView lvConnections;
		private ColumnHeader chName;
		private ColumnHeader chServer;
		private Button btnAdd;
		private Button btnEdit;
		private Button btnDelete;
		#endregion Components

		public ConnectionsEditUI()
		{
			InitializeComponent();
			btnCancel.Visible = false;
		}

		private ConnectionList Self
		{
			get { return (ConnectionList)Instance; }
		}

		private CoreConnection Selected
		{
			get { return lvConnections.SelectedItems.Count == 0 ? null : (CoreConnection)lvConnections.SelectedItems[0].Tag; }
		}

		protected override void OnInitializeInstance()
		{
			base.OnInitializeInstance();
			FillList(null);
		}

		private void FillList(CoreConnection selected)
		{
			lvConnections.BeginUpdate();
			lvConnections.Items.Clear();
			foreach (CoreConnection connection in Self)
			{
				ListViewItem item = lvConnections.Items.Add(new ListViewItem(new[] { connection.Name, connection.ServerName }) { Tag = connection });
				// Rows are rebuilt from scratch, so the selection is restored by reference, and
				// null selects nothing.
				item.Selected = ReferenceEquals(connection, selected);
			}
			lvConnections.EndUpdate();
			UpdateButtons();
		}

		private void UpdateButtons()
		{
			CoreConnection selected = Selected;
			btnEdit.Enabled = selected != null;
			// FirstOrDefault is the list's first connection, which can't be deleted. With an empty
			// list it is null, so no selection matches it.
			btnDelete.Enabled = selected != null && !ReferenceEquals(selected, Self.FirstOrDefault());
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// The plan that owns the list makes the new connection, and the connection joins the
			// list only after its dialog returns OK. A failure is shown as an error instead of
			// escaping the click.
			CoreConnection connection = ((CoreMaintenancePlan)Self.Parent).MakeNewConnection();
			try
			{
				if (!connection.EditGUI())
					return;
				connection.Parent = Self;
				FillList(connection);
			}
			catch (Exception ex)
			{
				MsgBox.ShowError(this, ex.Message);
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			CoreConnection connection = Selected;
			if (connection != null && connection.EditGUI())
				FillList(connection);
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			Selected.Delete();
			FillList(null);
		}

		private void lvConnections_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateButtons();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ConnectionsEditUI));
			this.lvConnections = new ListView();
			this.chName = new ColumnHeader();
			this.chServer = new ColumnHeader();
			this.btnAdd = new Button();
			this.btnEdit = new Button();
			this.btnDelete = new Button();
			((ISupportInitialize)(this.panelBottom)).BeginInit();
			this.panelBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvConnections
			// 
			this.lvConnections.Columns.AddRange(new ColumnHeader[] {
			this.chName,
			this.chServer});
			this.lvConnections.FullRowSelect = true;
			this.lvConnections.HideSelection = false;
			this.lvConnections.MultiSelect = false;
			resources.ApplyResources(this.lvConnections, "lvConnections");
			this.lvConnections.Name = "lvConnections";
			this.lvConnections.View = View.Details;
			this.lvConnections.SelectedIndexChanged += new EventHandler(this.lvConnections_SelectedIndexChanged);
			this.lvConnections.DoubleClick += new EventHandler(this.btnEdit_Click);
			// 
			// chName
			// 
			resources.ApplyResources(this.chName, "chName");
			// 
			// chServer
			// 
			resources.ApplyResources(this.chServer, "chServer");
			// 
			// btnAdd
			// 
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			// 
			// btnEdit
			// 
			resources.ApplyResources(this.btnEdit, "btnEdit");
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			// 
			// ConnectionsEditUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.lvConnections);
			this.Name = "ConnectionsEditUI";
			((ISupportInitialize)(this.panelBottom)).EndInit();
			this.panelBottom.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
