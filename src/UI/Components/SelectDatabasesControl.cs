/*
 * A user control that shows a task's database selection as read-only text bound to the task's
 * DatabaseTypeDescription. A button opens a database selection dialog. On confirmation, the
 * dialog's result replaces the task's DatabasesSelectedList, and the text box re-reads its binding
 * so the description refreshes. Errors from the dialog are shown as a message box.
 */
using System;
using System.ComponentModel;
using Quest.MaintenancePlan.PL.Interfaces;
using Quest.MaintenancePlan.PL.MaintenanceTask;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.UI.Components.Alias;
using Quest.MaintenancePlan.UI.Dialogs;
using Quest.MaintenancePlan.Utils;

namespace Quest.MaintenancePlan.UI.Components
{
	/// <summary>
	/// Displays the databases selected for a task and allows the user to change them.
	/// </summary>
	public class SelectDatabasesControl : CoreControl
	{
		#region variable

		private CorePlanTask task;

		#endregion variable

		#region [ public ] [ constructor ] [      ]

		public SelectDatabasesControl()
		{
			InitializeComponent();
		}

		#endregion [ public ] [ constructor ] [      ]

		#region [ private ] [ event ] [      ]

		private void btnDatabase_Click(object sender, EventArgs e)
		{
			try
			{
				// With no task assigned, the button does nothing.
				if (task != null)
				{
					var form = new DatabaseSelectForm();
					if (form.Edit(task.DatabasesSelectedList, EditModeUI.Edit))
					{
						// The cast expects the dialog's Instance to be a DatabasesSelectedList.
						// Any other type throws, and the catch below reports it.
						task.DatabasesSelectedList = (DatabasesSelectedList)form.Instance;
						// Re-reads the bound value so the new description appears right after the
						// list is replaced.
						BindingUtils.SafeReadValue(txtDatabases, "Text");
					}
				}
			}
			catch (Exception t)
			{
				MsgBox.ShowError(this, t.Message);
			}
		}

		#endregion [ private ] [ event ] [      ]

		#region [ public ] [ property ] [      ]

		/// <summary>
		/// Gets/Sets the task whose databases are shown.
		/// </summary>
		[DefaultValue(null)]
		public CorePlanTask Task
		{
			get { return task; }

			set
			{
				// Reassigning the same task is ignored. Setting null leaves the previous binding
				// in place.
				if (!ReferenceEquals(task, value))
				{
					task = value;
					if (task != null)
						BindingUtils.Bind(txtDatabases, "Text", task, "DatabaseTypeDescription");
				}
			}
		}

		#endregion [ public ] [ property ] [      ]

		#region designer

		private IContainer components;
		private Label lbDatabases;
		private Button btnDatabase;
		private TextBox txtDatabases;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(SelectDatabasesControl));
			lbDatabases = new Label();
			btnDatabase = new Button();
			txtDatabases = new TextBox();
			((ISupportInitialize)txtDatabases.Properties).BeginInit();
			SuspendLayout();
			// 
			// lbDatabases
			// 
			resources.ApplyResources(lbDatabases, "lbDatabases");
			lbDatabases.Name = "lbDatabases";
			// 
			// btnDatabase
			// 
			resources.ApplyResources(btnDatabase, "btnDatabase");
			btnDatabase.Name = "btnDatabase";
			btnDatabase.UseVisualStyleBackColor = true;
			btnDatabase.Click += btnDatabase_Click;
			// 
			// txtDatabases
			// 
			resources.ApplyResources(txtDatabases, "txtDatabases");
			txtDatabases.MaxLength = 0;
			txtDatabases.Name = "txtDatabases";
			txtDatabases.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			txtDatabases.Properties.Appearance.Options.UseBackColor = true;
			txtDatabases.Properties.ReadOnly = true;
			txtDatabases.ReadOnly = true;
			txtDatabases.TabStop = false;
			// 
			// SelectDatabasesControl
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(txtDatabases);
			Controls.Add(btnDatabase);
			Controls.Add(lbDatabases);
			Name = "SelectDatabasesControl";
			((ISupportInitialize)txtDatabases.Properties).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion designer
	}
}
