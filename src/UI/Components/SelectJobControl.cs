/*
 * A grid of jobs with a check column for picking one job by name. DataSource is cast to
 * List<JobDescription> by SelectedIndex, SelectedJob and the check handler, so it must be that
 * type. The SelectedJob setter rewrites each job's Checked flag to match the given name, stores
 * the matching job in selectedObject and focuses its row. Toggling a check box selects the focused
 * row's job or clears it. UpdateDataBinding then pushes SelectedJob to bindings and restores the
 * focused row.
 */
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using Quest.MaintenancePlan.PL.Utils.Objects;
using Quest.MaintenancePlan.UI.Components.Alias;

namespace Quest.MaintenancePlan.UI.Components
{
	public class SelectJobControl : CoreControl
	{
		#region variable

		/// <summary>
		/// The currently chosen job, shared by SelectedIndex, SelectedJob and the check handler.
		/// Null means nothing is selected.
		/// </summary>
		private JobDescription selectedObject;

		#endregion variable

		#region [ private ] [ property ] [      ]

		/// <summary>
		/// Position of selectedObject in the data source list, found with Equals through
		/// ArrayList.Adapter. It is -1 when nothing is selected or the data source is null.
		/// </summary>
		private int SelectedIndex
		{
			get
			{
				var result = -1;
				if (selectedObject != null)
				{
                    // A data source of any other type throws InvalidCastException here.
                    var list = (List<JobDescription>) DataSource;
					if (list != null)
						result = ArrayList.Adapter(list).IndexOf(selectedObject);
				}

				return result;
			}

		}

		#endregion [ private ] [ property ] [      ]

		#region [ public ] [ constructor ] [      ]
		/// <summary>
		/// Initializes a new instance of the C# datasource grid control.
		/// </summary>
		public SelectJobControl()
		{
			InitializeComponent();
		}
		#endregion [ public ] [ constructor ] [      ]

		#region [ private ] [ function ] [      ]

		#region UpdateDataBinding

		/// <summary>
		/// Occurs when UpdateDataBinding.
		/// </summary>
		/// <devdoc>UpdateDataBinding.</devdoc>
		private void UpdateDataBinding(int oldIndex)
		{
            gridJobView.BeginUpdate();
		    try
		    {
                // Pushes SelectedJob to its binding inside a Begin/EndUpdate pair so the grid
                // redraws once.
                BindingUtils.SafeWriteValueOnPropertyChanged(this, "SelectedJob");
		    }
		    finally
		    {
		        // Runs in finally so focus is restored and EndUpdate is called even if the binding
		        // write throws.
		        int i = SelectedIndex;
                // Example: jobs A, B and C with A selected at index 0. The user unchecks focused
                // A, so selectedObject becomes null, SelectedIndex gives -1, and focus falls back
                // to oldIndex 0.
                gridJobView.FocusedRowHandle = 
                    i > -1 
                        ? i 
                        : oldIndex;
                gridJobView.EndUpdate();
            }
		}

		#endregion UpdateDataBinding

		#endregion [ private ] [ function ] [      ]

		#region [ public ] [ property ] [      ]

		#region Caption

		/// <summary>
		/// Gets/Sets the Caption.
		/// </summary>
		/// <devdoc>
		/// Gets/Sets the Caption.
		/// </devdoc>
		[DefaultValue(""), SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes")]
		public string Caption
		{
			get { return grclJobName.Caption; }

			set { grclJobName.Caption = value; }
		}
		#endregion Caption

		#region DataSource

		/// <summary>
		/// Gets/Sets the data source.
		/// </summary>
		/// <devdoc>
		/// Gets/Sets the data source.
		/// </devdoc>
		[DefaultValue(null), SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes")]
		public object DataSource
		{
			get { return gridJobControl.DataSource; }

			set { gridJobControl.DataSource = value; }
		}
		#endregion DataSource

		#region SelectedJob

		/// <summary>
		/// Occurs when is changed selected job.
		/// </summary>
		/// <devdoc>Get name selected job in list.</devdoc>
		[DefaultValue(""), SuppressMessage("Microsoft.Design", "CA1020:AvoidNamespacesWithFewTypes")]
		public string SelectedJob
		{
			get { return selectedObject != null ? selectedObject.Name : string.Empty; }
			set
			{
			    gridJobView.BeginDataUpdate();
				
                // Null is treated as empty. Matching below is an exact, case-sensitive
                // string.Equals on Name.
                value = value ?? string.Empty;
				var selectedIndex = -1;
				var i = 0;
				selectedObject = null;
				// DataSource must be set before this property is assigned, because the loop walks
				// the cast list.
				foreach (var job in (List<JobDescription>) DataSource)
				{
					// Every job's Checked flag is rewritten, so unmatched jobs are cleared. If two
					// jobs share the name, both are checked and the later one is stored.
					job.Checked = job.Name.Equals(value);
					if (job.Checked)
					{
						selectedIndex = i;
						selectedObject = job;
					}

					++i;
				}

				// With no match, focus stays where it was and selectedObject remains null.
				if (selectedIndex > -1)
                    gridJobView.FocusedRowHandle = selectedIndex;

                gridJobView.EndDataUpdate();
			}
		}
		#endregion SelectedJob

		#endregion

		#region [ private ] [ event ] [      ]

		private void repositorySelect_CheckedChanged(object sender, EventArgs e)
		{
            int selectedIndex = SelectedIndex;
            // Maps the focused row handle to its index in the list, on the basis that the clicked
            // check box sits on the focused row.
            int row = gridJobView.GetDataSourceRowIndex(gridJobView.FocusedRowHandle);
            // Clicking the already-selected row clears the selection. Example: B is selected at
            // index 1 and the user checks C on row 2, so selectedObject becomes C and
            // UpdateDataBinding gets 1.
            if (row == selectedIndex)
                selectedObject = null;
            else if (DataSource != null)
                selectedObject = ((List<JobDescription>)DataSource)[row];
            // Passes the previous index so focus has a fallback when the selection is cleared.
            UpdateDataBinding(selectedIndex);
		}

		#endregion [ private ] [ event ] [      ]

		#region designer

		private IContainer components;
		private GridControl gridJobControl;
		private GridView gridJobView;
		private GridColumn grclSelect;
		private GridColumn grclJobName;
		private GridColumn grclDescription;
		private RepositoryItemCheckEdit repositorySelect;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The Checked column's editor raises repositorySelect_CheckedChanged,
		/// while the name and description columns are read-only.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(SelectJobControl));
			gridJobControl = new GridControl();
			gridJobView = new GridView();
			grclSelect = new GridColumn();
			repositorySelect = new RepositoryItemCheckEdit();
			grclJobName = new GridColumn();
			grclDescription = new GridColumn();
			((ISupportInitialize)gridJobControl).BeginInit();
			((ISupportInitialize)gridJobView).BeginInit();
			((ISupportInitialize)repositorySelect).BeginInit();
			SuspendLayout();
			// 
			// gridJobControl
			// 
			resources.ApplyResources(gridJobControl, "gridJobControl");
			gridJobControl.MainView = gridJobView;
			gridJobControl.Name = "gridJobControl";
			gridJobControl.RepositoryItems.AddRange(new RepositoryItem[] { repositorySelect });
			gridJobControl.ViewCollection.AddRange(new BaseView[] { gridJobView });
			// 
			// gridJobView
			// 
			gridJobView.Columns.AddRange(new GridColumn[] { grclSelect, grclJobName, grclDescription });
			gridJobView.GridControl = gridJobControl;
			gridJobView.Name = "gridJobView";
			gridJobView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
			gridJobView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
			gridJobView.OptionsBehavior.AllowIncrementalSearch = true;
			gridJobView.OptionsCustomization.AllowColumnMoving = false;
			gridJobView.OptionsCustomization.AllowGroup = false;
			gridJobView.OptionsCustomization.AllowQuickHideColumns = false;
			gridJobView.OptionsView.ShowDetailButtons = false;
			gridJobView.OptionsView.ShowGroupPanel = false;
			gridJobView.OptionsView.ShowIndicator = false;
			// 
			// grclSelect
			// 
			grclSelect.ColumnEdit = repositorySelect;
			grclSelect.FieldName = "Checked";
			grclSelect.Name = "grclSelect";
			grclSelect.OptionsColumn.AllowMove = false;
			grclSelect.UnboundType = UnboundColumnType.Boolean;
			resources.ApplyResources(grclSelect, "grclSelect");
			// 
			// repositorySelect
			// 
			resources.ApplyResources(repositorySelect, "repositorySelect");
			repositorySelect.Name = "repositorySelect";
			repositorySelect.CheckedChanged += repositorySelect_CheckedChanged;
			// 
			// grclJobName
			// 
			grclJobName.FieldName = "Name";
			grclJobName.Name = "grclJobName";
			grclJobName.OptionsColumn.AllowEdit = false;
			grclJobName.OptionsColumn.AllowMove = false;
			grclJobName.OptionsColumn.ReadOnly = true;
			grclJobName.UnboundType = UnboundColumnType.String;
			resources.ApplyResources(grclJobName, "grclJobName");
			// 
			// grclDescription
			// 
			grclDescription.FieldName = "Description";
			grclDescription.Name = "grclDescription";
			grclDescription.OptionsColumn.AllowEdit = false;
			grclDescription.OptionsColumn.AllowMove = false;
			grclDescription.OptionsColumn.ReadOnly = true;
			grclDescription.UnboundType = UnboundColumnType.String;
			resources.ApplyResources(grclDescription, "grclDescription");
			// 
			// SelectJobControl
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(gridJobControl);
			Name = "SelectJobControl";
			((ISupportInitialize)gridJobControl).EndInit();
			((ISupportInitialize)gridJobView).EndInit();
			((ISupportInitialize)repositorySelect).EndInit();
			ResumeLayout(false);
		}

		#endregion designer
	}
}
