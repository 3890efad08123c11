/*
 * A user control that pairs a lookup combo of a maintenance plan's connections with a button that
 * adds a new connection to that plan. Assigning Plan enables the button and rebinds the combo to a
 * fresh list built from the plan's connection list. Adding a connection reopens the connection
 * editor until the user cancels or the connection is accepted, then rebinds the combo and selects
 * the new entry by name. When CheckReportingVersion is set, both adding and selecting run a server
 * version check, and a selection that fails it is reset to the plan's local server connection
 * name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using DevExpress.XtraEditors.Controls;
using Quest.MaintenancePlan.PL.MaintenanceHead;
using Quest.MaintenancePlan.PL.MaintenancePlan;
using Quest.MaintenancePlan.PL.Utils.Objects;
using System.Collections.Generic;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.Utils;

namespace Quest.MaintenancePlan.UI.Components
{
	public class SelectConnectionControl : CoreControl
	{
		#region variable

		private CoreMaintenancePlan plan;
		/// <summary>
		/// Minimum server version. A connection passes OnCheckVersion only when its version
		/// compares strictly greater than this value.
		/// </summary>
		private static readonly Version targetVer = new Version("9.0.3042");

		#endregion variable

		#region [ private ] [ property ] [      ]

		private IList BindingList
		{
			// Builds a new list on every read, so rebinding after an append picks up connections
			// added since the last bind.
			get { return new NamedKeyValueList(plan.ConnectionList).ToBindingList(); }
		}

		#endregion [ private ] [ property ] [      ]

		#region [ public ] [ constructor ] [      ]

		/// <summary>
		/// Contruct a new instance of the C# connection text box control.
		/// </summary>
#pragma warning disable 612,618
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public SelectConnectionControl()
#pragma warning restore 612,618
		{
			InitializeComponent();
			btn.Click += OnAppend;
			// Stays disabled until a non-null Plan is assigned, because OnAppend dereferences Plan
			// without a null check.
			btn.Enabled = false;
		}

		#endregion [ public ] [ constructor ] [      ]

		#region [ public ] [ property ] [      ]

		[DefaultValue(false)]
		public bool CheckReportingVersion { get; set; }

		#region ConnectionText

		/// <summary>
		/// Gets/Sets the maintenance plan.
		/// </summary>
		/// <devdoc>
		/// Gets/Sets the maintenance plan.
		/// </devdoc>
		[DefaultValue(null), SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes")]
		public CoreMaintenancePlan Plan
		{
			get { return plan; }

			set
			{
				// Assigning the same plan again does nothing, so the combo is not rebound.
				if (!ReferenceEquals(plan, value))
				{
					plan = value;
					btn.Enabled = plan != null;

					// Setting Plan to null disables the button but leaves the previous data source
					// bound.
					if (plan != null)
					{
						// Display and value are both the connection name, so SelectedValue can be
						// assigned a name directly, as OnAppend and ConnectionName do.
						connectionId.DisplayMember = "Name";
						connectionId.ValueMember = "Name";
						connectionId.DataSource = BindingList;
					}
				}
			}
		}

		#endregion ConnectionText

		/// <summary>
		/// Gets plan connection Name.
		/// </summary>
		[DefaultValue(""), SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes")]
		public string ConnectionName
		{
			// Returns empty when no plan is assigned, whatever the combo shows.
			get { return plan != null && connectionId.Text != null ? connectionId.Text : string.Empty; }

			set
			{
				value = value ?? string.Empty;
				// Null is treated as empty. The comparison uses the current culture and ignores
				// case, so "Main" against a selected "MAIN" skips the assignment.
				if (plan != null && string.Compare(value, connectionId.SelectedText, StringComparison.CurrentCultureIgnoreCase) != 0)
				{
					connectionId.SelectedValue = value;
				}
			}
		}
		#endregion [ public ] [ property ] [      ]

		#region [ private ] [ function ] [      ]

		#region OnAppend

		/// <summary>
		/// Check Version
		/// </summary>
		/// <devdoc>
		/// Check Version
		/// </devdoc>
		private bool OnCheckVersion(CoreConnection connection)
		{
			var checkVer = true;
			// Old-style plans and the plan's own local server connection skip the check and pass.
			if (!plan.CreateOldStyle && !ReferenceEquals(plan.LocalServerConnection, connection))
			{
				// ServerVersion must parse as a Version. Otherwise the constructor throws, which
				// OnAppend catches and reports.
				var currVer = new Version(connection.ServerVersion);
				// For example, a server version of 9.0.3043 passes, while 9.0.3042 gives CompareTo
				// 0 and fails.
				checkVer = targetVer.CompareTo(currVer) < 0;
				if (!checkVer)
					MsgBox.ShowError(string.Format(ResourcesUI.TheServerRequiresLaterVersion, connection.ServerName, currVer, targetVer), ResourcesUI.InformationDesc);
			}
			return checkVer;
		}

		/// <summary>
		/// Occurs when the add button is clicked.
		/// </summary>
		/// <devdoc>
		/// Append new connection.
		/// </devdoc>
		private void OnAppend(object sender, EventArgs e)
		{
			// Old-style plans refuse a new connection once their list holds more than one entry.
			if (Plan.CreateOldStyle && Plan.ConnectionList.Count > 1)
			{
				MsgBox.ShowWarningOk(ResourcesUI.YouCannodAddNewConnection, ResourcesUI.InformationDesc);
				return;
			}
			var result = false;
			// Created once, so every retry reopens the editor on the same connection object with
			// the user's earlier input.
			var connection = Plan.MakeNewConnection();
			do
			{
				try
				{
					result = connection.EditGUI();
					// Cancelling the editor ends the loop and leaves the combo unchanged.
					if (!result) break;

					// A failed version check leaves result false, so the loop reopens the editor.
					if (CheckReportingVersion) result = OnCheckVersion(connection);

					if (result)
					{
						connection.Parent = Plan;
						// Rebinding rebuilds the list from plan.ConnectionList before the new name
						// is selected.
						connectionId.DataSource = BindingList;
						connectionId.SelectedValue = connection.Name;
					}
				}
				catch (Exception t)
				{
					result = false;
					MsgBox.ShowError(this, t);
					// On any error the connection's Parent is cleared before the editor reopens.
					connection.Parent = null;
				}
			} while (!result);
		}
		#endregion OnAppend

		#region combo_EditValueChanged

		private void combo_EditValueChanged(object sender, EventArgs e)
		{
			// Without CheckReportingVersion every selection is accepted.
			var result = !CheckReportingVersion;
			if (!result)
			{
				// The connection is looked up by the text the combo now shows.
				var connection = plan.GetConnection(connectionId.Text);
				result = OnCheckVersion(connection);
			}

			// On failure the combo is set back to the local server connection name, which raises
			// this handler again for that name.
			if (result)
				BindingUtils.SafeWriteValueOnPropertyChanged(this, "ConnectionName");
			else
				connectionId.SelectedValue = plan.LocalServerConnectionName;
		}
		#endregion combo_EditValueChanged

		#endregion [ private ] [ function ] [      ]

		#region designer

		private IContainer components;
		private Label lblConnection;
		private LookComboBox connectionId;
		private Button btn;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. Subscribing connectionId.EditValueChanged here is what runs the version
		/// check on each selection.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new ComponentResourceManager(typeof(SelectConnectionControl));
			lblConnection = new Label();
			connectionId = new LookComboBox(components);
			btn = new Button();
			((ISupportInitialize)connectionId.Properties).BeginInit();
			SuspendLayout();
			// 
			// lblConnection
			// 
			lblConnection.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
			lblConnection.Appearance.Options.UseFont = true;
			resources.ApplyResources(lblConnection, "lblConnection");
			lblConnection.Name = "lblConnection";
			// 
			// connectionId
			// 
			resources.ApplyResources(connectionId, "connectionId");
			connectionId.Name = "connectionId";
			connectionId.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
			connectionId.Properties.Appearance.Options.UseFont = true;
			connectionId.Properties.Buttons.AddRange(new EditorButton[] {
				new EditorButton((ButtonPredefines)resources.GetObject("combo.Properties.Buttons"))});
			connectionId.Properties.NullText = resources.GetString("combo.Properties.NullText");
			connectionId.Properties.PopupResizeMode = ResizeMode.FrameResize;
			connectionId.Properties.SearchMode = SearchMode.AutoComplete;
			connectionId.Properties.ShowFooter = false;
			connectionId.Properties.ShowHeader = false;
			connectionId.EditValueChanged += combo_EditValueChanged;
			// 
			// btn
			// 
			resources.ApplyResources(btn, "btn");
			btn.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
			btn.Appearance.Options.UseFont = true;
			btn.Name = "btn";
			btn.UseVisualStyleBackColor = false;
			// 
			// SelectConnectionControl
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(btn);
			Controls.Add(connectionId);
			Controls.Add(lblConnection);
			Name = "SelectConnectionControl";
			((ISupportInitialize)connectionId.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion designer
	}
}
