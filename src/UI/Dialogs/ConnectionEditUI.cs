/*
 * Edits a connection's name and server name in a dialog. OnInitializeInstance copies the
 * connection's values into the boxes, hands the connection to connectionInfo when it has a server,
 * and starts a network search. The search's finds are added to the server list, possibly from
 * another thread. The test button passes the typed server to connectionInfo. The connection itself
 * changes only in OnCloseQuery, and Dispose stops the search.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.UI.Components;
using Quest.MaintenancePlan.UI.Components.Objects;
using Quest.MaintenancePlan.Utils;
using Button = Quest.MaintenancePlan.UI.Components.Alias.Button;
using ComboBox = Quest.MaintenancePlan.UI.Components.Alias.ComboBox;
using Label = Quest.MaintenancePlan.UI.Components.Alias.Label;
using TextBox = Quest.MaintenancePlan.UI.Components.Alias.TextBox;

namespace Quest.MaintenancePlan.UI.Dialogs
{
	/// <summary>
	/// Dialog for one connection of a plan: its name and its server, with what the server tells
	/// of itself. The servers found on the network are offered; OK writes the connection.
	/// </summary>
	public class ConnectionEditUI : CoreDialogEditUI
	{
		#region Components
		private IContainer components;
		private Label lblName;
		private TextBox txtName;
		private Label lblServer;
		private ComboBox cbServer;
		private Button btnTest;
		private ConnectionInfo connectionInfo;
		#endregion Components

		private readonly SqlInstancesEnumerator enumerator = new SqlInstancesEnumerator();

		public ConnectionEditUI()
		{
			InitializeComponent();
			// Subscribed once here, before OnInitializeInstance starts the search.
			enumerator.InstanceFound += OnInstanceFound;
		}

		private CoreConnection Self
		{
			get { return (CoreConnection)Instance; }
		}

		protected override void OnInitializeInstance()
		{
			base.OnInitializeInstance();
			txtName.Text = Self.Name;
			cbServer.Text = Self.ServerName ?? string.Empty;
			if (!string.IsNullOrEmpty(Self.ServerName))
				connectionInfo.Conection = Self;
			enumerator.Start();
		}

		/// <summary>
		/// Adds a server the network answered with, as "host" or "host\instance".
		/// </summary>
		private void OnInstanceFound(object sender, InstanceEnumEventArgs e)
		{
			// An empty instance name or MSSQLSERVER gives the plain host. For example, server DB1
			// with instance SALES gives DB1\SALES, and with MSSQLSERVER it gives DB1.
			string name = string.IsNullOrEmpty(e.InstanceName) || e.InstanceName == "MSSQLSERVER" ? e.ServerInfo.Name : e.ServerInfo.Name + "\\" + e.InstanceName;
			MethodInvoker add = () =>
			{
				if (!cbServer.Items.Contains(name))
					cbServer.Items.Add(name);
			};
			// The event may arrive on the search's thread, so items are added on the UI thread,
			// and the Contains check skips repeated answers.
			if (InvokeRequired)
				BeginInvoke(add);
			else
				add();
		}

		private void btnTest_Click(object sender, EventArgs e)
		{
			// A new connection holding only the trimmed typed server, so a test leaves the edited
			// connection untouched.
			connectionInfo.Conection = new CoreConnection { ServerName = cbServer.Text.Trim() };
		}

		/// <summary>
		/// Both names are needed; the connection takes them only on OK.
		/// </summary>
		protected override bool OnCloseQuery()
		{
			if (txtName.Text.Trim().Length == 0 || cbServer.Text.Trim().Length == 0)
			{
				MsgBox.ShowWarningOk(this, "Enter the connection's name and its server.", Text);
				return false;
			}
			Self.Name = txtName.Text.Trim();
			Self.ServerName = cbServer.Text.Trim();
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				enumerator.Stop();
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ConnectionEditUI));
			this.lblName = new Label();
			this.txtName = new TextBox();
			this.lblServer = new Label();
			this.cbServer = new ComboBox();
			this.btnTest = new Button();
			this.connectionInfo = new ConnectionInfo();
			((ISupportInitialize)(this.panelBottom)).BeginInit();
			this.panelBottom.SuspendLayout();
			((ISupportInitialize)(this.txtName.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.Name = "lblName";
			// 
			// txtName
			// 
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			// 
			// lblServer
			// 
			resources.ApplyResources(this.lblServer, "lblServer");
			this.lblServer.Name = "lblServer";
			// 
			// cbServer
			// 
			resources.ApplyResources(this.cbServer, "cbServer");
			this.cbServer.Name = "cbServer";
			// 
			// btnTest
			// 
			resources.ApplyResources(this.btnTest, "btnTest");
			this.btnTest.Name = "btnTest";
			this.btnTest.Click += new EventHandler(this.btnTest_Click);
			// 
			// connectionInfo
			// 
			resources.ApplyResources(this.connectionInfo, "connectionInfo");
			this.connectionInfo.Name = "connectionInfo";
			// 
			// ConnectionEditUI
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.connectionInfo);
			this.Controls.Add(this.btnTest);
			this.Controls.Add(this.cbServer);
			this.Controls.Add(this.lblServer);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Name = "ConnectionEditUI";
			((ISupportInitialize)(this.panelBottom)).EndInit();
			this.panelBottom.ResumeLayout(false);
			((ISupportInitialize)(this.txtName.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
