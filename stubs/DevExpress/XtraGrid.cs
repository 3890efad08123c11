// Stand-in for DevExpress.XtraGrid with .Columns, .Views.Base, .Views.Grid, .Views.BandedGrid and
// .Views.BandedGrid.ViewInfo (DevExpress WinForms): a grid that shows its DataSource rows through a
// DataGridView in virtual mode, one column per GridColumn (FieldName may be a dotted property path),
// with the columns' repository items as cell editors (check box, combo box, button, radio group).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	public class RepositoryItemCollection : Stubs.NotifyingList<RepositoryItem> { }
	public class ViewCollection : Stubs.NotifyingList<BaseView> { }

	/// <summary>Hosts the grid of its MainView, which shows the rows of DataSource.</summary>
	public class GridControl : UserControl, ISupportInitialize
	{
		object dataSource;
		BaseView mainView;

		public GridControl()
		{
			Grid = new DataGridView
			{
				Dock = DockStyle.Fill,
				VirtualMode = true,
				AutoGenerateColumns = false,
				AllowUserToAddRows = false,
				AllowUserToDeleteRows = false,
				AllowUserToResizeRows = false,
				MultiSelect = false,
				SelectionMode = DataGridViewSelectionMode.FullRowSelect,
				AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
				BackgroundColor = SystemColors.Window,
				BorderStyle = BorderStyle.None,
			};
			Controls.Add(Grid);
		}

		internal DataGridView Grid { get; }

		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public ViewCollection ViewCollection { get; } = new ViewCollection();

		public BaseView MainView
		{
			get { return mainView; }
			set { mainView = value; if (value != null) value.GridControl = this; }
		}

		[AttributeProvider(typeof(IListSource)), DefaultValue(null)]
		public object DataSource
		{
			get { return dataSource; }
			set
			{
				if (dataSource is IBindingList old) old.ListChanged -= OnListChanged;
				dataSource = value;
				if (dataSource is IBindingList now) now.ListChanged += OnListChanged;
				mainView?.RefreshData();
			}
		}

		void OnListChanged(object sender, ListChangedEventArgs e) { mainView?.RefreshData(); }

		/// <summary>The rows: DataSource as a list.</summary>
		internal IList List
		{
			get { return dataSource is IListSource s ? s.GetList() : dataSource as IList; }
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { mainView?.Rebuild(); }
	}
}

namespace DevExpress.XtraGrid.Columns
{
	/// <summary>Editing options of a column.</summary>
	public class OptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool AllowMove { get; set; } = true;
		public bool ReadOnly { get; set; }
		public bool FixedWidth { get; set; }
	}

	/// <summary>A column: the row property it shows (FieldName) and its cell editor (ColumnEdit).</summary>
	public class GridColumn : Component
	{
		string caption = "";
		bool visible = true;
		int width = 75;

		internal BaseView View { get; set; }
		public string Name { get; set; }
		public string FieldName { get; set; } = "";
		public string Caption { get { return caption; } set { caption = value ?? ""; View?.Rebuild(); } }
		public bool Visible { get { return visible; } set { visible = value; View?.Rebuild(); } }
		/// <summary>
		/// Only an ordering key in this stub: a column left at -1 but Visible is still shown, after
		/// the indexed ones. In DevExpress, VisibleIndex -1 hides a column and Visible follows
		/// VisibleIndex.
		/// </summary>
		public int VisibleIndex { get; set; } = -1;
		public int Width { get { return width; } set { width = value; View?.Rebuild(); } }
		public RepositoryItem ColumnEdit { get; set; }
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
		public UnboundColumnType UnboundType { get; set; }
		public ShowButtonModeEnum ShowButtonMode { get; set; }
	}

	public class GridColumnCollection : Stubs.NotifyingList<GridColumn> { }
}

namespace DevExpress.XtraGrid.Views.Base
{
	public enum ShowButtonModeEnum { Default, ShowForFocusedRow }

	public class FocusedRowChangedEventArgs : EventArgs
	{
	}

	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	/// <summary>
	/// A view of a GridControl's rows. Row handles are list indexes: the rows are shown in list
	/// order. A column whose FieldName names no property keeps its values in the view.
	/// </summary>
	public abstract class BaseView : Component, ISupportInitialize
	{
		GridControl grid;
		int focused = -1;
		int updates;
		bool refreshing;
		readonly Dictionary<object, Dictionary<GridColumn, object>> unbound = new Dictionary<object, Dictionary<GridColumn, object>>();
		readonly List<GridColumn> shown = new List<GridColumn>();
		CheckEdit checkEditor;

		public string Name { get; set; }

		public GridControl GridControl
		{
			get { return grid; }
			set
			{
				if (grid == value) return;
				grid = value;
				DataGridView g = grid.Grid;
				g.CellValueNeeded += OnCellValueNeeded;
				g.CellValuePushed += OnCellValuePushed;
				g.CellContentClick += OnCellContentClick;
				g.CurrentCellChanged += delegate { if (!refreshing && g.CurrentCellAddress.Y >= 0) SetFocused(g.CurrentCellAddress.Y); };
				g.DoubleClick += delegate { DoubleClick?.Invoke(this, EventArgs.Empty); };
				g.DataError += (s, e) => e.ThrowException = false;
				g.KeyDown += OnGridKeyDown;
				Rebuild();
			}
		}

		public object DataSource { get { return grid?.DataSource; } }

		IList List { get { return grid?.List; } }

		public int RowCount { get { return List?.Count ?? 0; } }

		public object GetRow(int rowHandle)
		{
			IList list = List;
			return list != null && rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
		}

		/// <summary>
		/// Always the handle itself here, because rows are never sorted or grouped. In DevExpress a
		/// row handle and its data source index can differ once rows are sorted or grouped.
		/// </summary>
		public int GetDataSourceRowIndex(int rowHandle) { return rowHandle; }

		public int FocusedRowHandle
		{
			get { return focused; }
			set
			{
				if (value < 0 || value >= RowCount) value = RowCount > 0 ? 0 : -1;
				DataGridView g = grid?.Grid;
				if (g != null && value >= 0 && value < g.RowCount && g.ColumnCount > 0 && g.CurrentCellAddress.Y != value)
				{
					refreshing = true;
					try { g.CurrentCell = g[Math.Max(0, g.CurrentCellAddress.X), value]; }
					finally { refreshing = false; }
				}
				SetFocused(value);
			}
		}

		void SetFocused(int value)
		{
			if (value == focused) return;
			focused = value;
			FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs());
		}

		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event EventHandler DoubleClick;

		public void BeginUpdate() { updates++; }
		public void EndUpdate() { if (updates > 0 && --updates == 0) RefreshData(); }
		public void BeginDataUpdate() { BeginUpdate(); }
		public void EndDataUpdate() { EndUpdate(); }
		public void BeginInit() { BeginUpdate(); }
		public void EndInit() { if (updates > 0) updates--; Rebuild(); }

		/// <summary>Reads the rows again.</summary>
		public void RefreshData()
		{
			DataGridView g = grid?.Grid;
			if (g == null || updates > 0) return;
			int keep = focused;
			refreshing = true;
			try { g.RowCount = RowCount; }
			finally { refreshing = false; }
			FocusedRowHandle = keep;
			g.Invalidate();
		}

		public void RefreshRow(int rowHandle)
		{
			DataGridView g = grid?.Grid;
			if (g != null && rowHandle >= 0 && rowHandle < g.RowCount) g.InvalidateRow(rowHandle);
		}

		/// <summary>The columns shown, in order.</summary>
		protected abstract IEnumerable<GridColumn> ShownColumns();
		protected virtual string HeaderOf(GridColumn column) { return column.Caption; }
		internal virtual void ApplyOptions(DataGridView g) { }

		/// <summary>Builds the grid's columns from the view's and shows the rows.</summary>
		internal void Rebuild()
		{
			DataGridView g = grid?.Grid;
			if (g == null || updates > 0) return;
			g.Columns.Clear();
			shown.Clear();
			foreach (GridColumn c in ShownColumns())
			{
				DataGridViewColumn col = CreateColumn(c);
				col.HeaderText = HeaderOf(c);
				col.FillWeight = Math.Max(1, c.Width);
				col.Width = Math.Max(20, c.Width);
				if (c.OptionsColumn.FixedWidth) col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				col.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || IsReadOnly || c.ColumnEdit is RepositoryItemCheckEdit;
				// Clicking a header never sorts in this stub, unlike DevExpress, where header
				// clicks sort by default.
				col.SortMode = DataGridViewColumnSortMode.NotSortable;
				g.Columns.Add(col);
				shown.Add(c);
			}
			ApplyOptions(g);
			RefreshData();
		}

		internal virtual bool IsReadOnly { get { return false; } }

		static DataGridViewColumn CreateColumn(GridColumn c)
		{
			switch (c.ColumnEdit)
			{
				case RepositoryItemCheckEdit _:
					return new DataGridViewCheckBoxColumn();
				case RepositoryItemComboBox combo:
					DataGridViewComboBoxColumn cc = new DataGridViewComboBoxColumn();
					foreach (object o in combo.Items) cc.Items.Add(o);
					return cc;
				case RepositoryItemRadioGroup radio:
					DataGridViewComboBoxColumn rc = new DataGridViewComboBoxColumn
					{
						DataSource = new List<RadioGroupItem>(radio.Items),
						ValueMember = "Value",
						DisplayMember = "Description",
					};
					return rc;
				case RepositoryItemButtonEdit _:
					return new DataGridViewButtonColumn();
				default:
					return new DataGridViewTextBoxColumn();
			}
		}

		/// <summary>The value of a dotted property path on a row, or the view's own value for it.</summary>
		object GetValue(object row, GridColumn column)
		{
			object target = row;
			string[] parts = column.FieldName.Split('.');
			for (int i = 0; i < parts.Length && target != null; i++)
			{
				PropertyDescriptor p = TypeDescriptor.GetProperties(target)[parts[i]];
				if (p == null)
					return unbound.TryGetValue(row, out var values) && values.TryGetValue(column, out var v) ? v : null;
				target = p.GetValue(target);
			}
			return target;
		}

		void SetValue(object row, GridColumn column, object value)
		{
			object target = row;
			string[] parts = column.FieldName.Split('.');
			for (int i = 0; i < parts.Length && target != null; i++)
			{
				PropertyDescriptor p = TypeDescriptor.GetProperties(target)[parts[i]];
				if (p == null)
				{
					if (!unbound.TryGetValue(row, out var values)) unbound[row] = values = new Dictionary<GridColumn, object>();
					values[column] = value;
					return;
				}
				if (i < parts.Length - 1) target = p.GetValue(target);
				else if (!p.IsReadOnly) p.SetValue(target, value == null || p.PropertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, p.PropertyType));
			}
		}

		void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			object row = GetRow(e.RowIndex);
			if (row == null || e.ColumnIndex >= shown.Count) return;
			GridColumn c = shown[e.ColumnIndex];
			object value = GetValue(row, c);
			e.Value = c.ColumnEdit is RepositoryItemCheckEdit ? (object)(value is bool b && b) : value;
		}

		void OnCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			object row = GetRow(e.RowIndex);
			if (row != null && e.ColumnIndex < shown.Count) SetValue(row, shown[e.ColumnIndex], e.Value);
		}

		/// <summary>
		/// A click on a check box tells the column's repository item (its CheckedChanged, with a
		/// CheckEdit holding the new state as sender) and then writes the new state to the row;
		/// a click on a button raises the item's ButtonClick.
		/// </summary>
		void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= shown.Count) return;
			GridColumn c = shown[e.ColumnIndex];
			// Button clicks are raised with the GridControl as sender, while DevExpress passes the
			// in-place ButtonEdit editor.
			if (c.ColumnEdit is RepositoryItemCheckEdit check) ToggleCheck(check, c, e.RowIndex);
			else if (c.ColumnEdit is RepositoryItemButtonEdit button && !(c.ColumnEdit is RepositoryItemComboBox))
				button.RaiseButtonClick(grid);
		}

		void OnGridKeyDown(object sender, KeyEventArgs e)
		{
			Point cell = grid.Grid.CurrentCellAddress;
			if (e.KeyCode == Keys.Space && cell.Y >= 0 && cell.X >= 0 && shown[cell.X].ColumnEdit is RepositoryItemCheckEdit check)
			{
				ToggleCheck(check, shown[cell.X], cell.Y);
				e.Handled = true;
			}
		}

		void ToggleCheck(RepositoryItemCheckEdit check, GridColumn c, int rowIndex)
		{
			if (!c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || IsReadOnly || check.ReadOnly) return;
			object row = GetRow(rowIndex);
			if (row == null) return;
			if (checkEditor == null) checkEditor = new CheckEdit();
			checkEditor.Checked = !(GetValue(row, c) is bool b && b);
			check.RaiseCheckedChanged(checkEditor);
			SetValue(row, c, checkEditor.Checked);
			grid.Grid.InvalidateRow(rowIndex);
		}
	}
}

namespace DevExpress.XtraGrid.Views.Grid
{
	public enum GridMultiSelectMode { RowSelect, CellSelect }
	public enum DrawFocusRectStyle { CellFocus, RowFocus }

	public class GridOptionsBehavior
	{
		public DefaultBoolean AllowAddRows { get; set; }
		public DefaultBoolean AllowDeleteRows { get; set; }
		public bool AllowIncrementalSearch { get; set; }
		public bool AutoPopulateColumns { get; set; } = true;
		public bool ReadOnly { get; set; }
	}

	public class GridOptionsCustomization
	{
		public bool AllowColumnMoving { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
		public bool AllowGroup { get; set; } = true;
		public bool AllowQuickHideColumns { get; set; } = true;
	}

	public class GridOptionsView
	{
		public bool ShowColumnHeaders { get; set; } = true;
		public bool ShowGroupPanel { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
		public bool ShowDetailButtons { get; set; } = true;
	}

	public class GridOptionsSelection
	{
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public GridMultiSelectMode MultiSelectMode { get; set; }
	}

	public class GridOptionsDetail
	{
		public bool EnableMasterViewMode { get; set; } = true;
	}

	public class GridViewAppearances
	{
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject BandPanelBackground { get; } = new AppearanceObject();
	}

	/// <summary>A plain table of Columns.</summary>
	public class GridView : BaseView
	{
		public GridView()
		{
			Columns.Changed += delegate
			{
				foreach (GridColumn c in Columns) c.View = this;
				Rebuild();
			};
		}

		public GridColumnCollection Columns { get; } = new GridColumnCollection();
		public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
		public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
		public GridOptionsView OptionsView { get; } = new GridOptionsView();
		public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
		public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
		public GridViewAppearances Appearance { get; } = new GridViewAppearances();
		public DrawFocusRectStyle FocusRectStyle { get; set; }

		internal override bool IsReadOnly { get { return OptionsBehavior.ReadOnly; } }

		/// <summary>
		/// Only columns added to Columns are shown. Unlike DevExpress with AutoPopulateColumns set,
		/// a view with no columns creates none from the data source.
		/// </summary>
		protected override IEnumerable<GridColumn> ShownColumns()
		{
			List<GridColumn> list = new List<GridColumn>(Columns.Where(c => c.Visible));
			list.Sort((a, b) => Order(a).CompareTo(Order(b)));
			return list;
		}

		int Order(GridColumn c) { return c.VisibleIndex >= 0 ? c.VisibleIndex : 1000 + Columns.IndexOf(c); }

		/// <summary>
		/// Only column headers, the indicator and the focused-row colours take effect. The other
		/// option objects are stored and ignored, though DevExpress acts on them (group panel,
		/// filtering, adding and deleting rows).
		/// </summary>
		internal override void ApplyOptions(DataGridView g)
		{
			g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
			g.RowHeadersVisible = OptionsView.ShowIndicator;
			if (Appearance.FocusedRow.Options.UseBackColor) g.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
			if (Appearance.FocusedRow.Options.UseForeColor) g.DefaultCellStyle.SelectionForeColor = Appearance.FocusedRow.ForeColor;
		}
	}
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
	public class BandedGridColumn : GridColumn { }

	public class GridBandCollection : Stubs.NotifyingList<GridBand> { }

	/// <summary>A header over columns or over child bands.</summary>
	public class GridBand : Component
	{
		public string Name { get; set; }
		public string Caption { get; set; } = "";
		public bool Visible { get; set; } = true;
		public int Width { get; set; }
		public GridBandColumnCollection Columns { get; } = new GridBandColumnCollection();
		public GridBandCollection Children { get; } = new GridBandCollection();
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
	}

	public class GridBandColumnCollection : Stubs.NotifyingList<BandedGridColumn> { }

	/// <summary>A grid whose columns sit under bands; a column shows its band's caption when column headers are hidden.</summary>
	public class BandedGridView : GridView
	{
		public BandedGridView()
		{
			Bands.Changed += delegate { Rebuild(); };
		}

		public GridBandCollection Bands { get; } = new GridBandCollection();

		protected override IEnumerable<GridColumn> ShownColumns()
		{
			List<GridColumn> list = new List<GridColumn>();
			foreach (GridBand band in Bands) Collect(band, list);
			return list;
		}

		void Collect(GridBand band, List<GridColumn> list)
		{
			if (!band.Visible) return;
			foreach (BandedGridColumn c in band.Columns) if (c.Visible && Columns.Contains(c)) list.Add(c);
			foreach (GridBand child in band.Children) Collect(child, list);
		}

		protected override string HeaderOf(GridColumn column)
		{
			GridBand band = BandOf(Bands, column);
			// No band header row is drawn in this stub. A band's caption stands in for the column
			// header when headers are off or the caption is empty, whereas DevExpress draws bands
			// in their own header row above the columns.
			return band == null || (OptionsView.ShowColumnHeaders && column.Caption.Length > 0) ? column.Caption : band.Caption;
		}

		static GridBand BandOf(GridBandCollection bands, GridColumn column)
		{
			foreach (GridBand b in bands)
			{
				if (b.Columns.Contains(column as BandedGridColumn)) return b;
				GridBand inner = BandOf(b.Children, column);
				if (inner != null) return inner;
			}
			return null;
		}

		internal override void ApplyOptions(DataGridView g)
		{
			base.ApplyOptions(g);
			g.ColumnHeadersVisible = Bands.Count > 0 || OptionsView.ShowColumnHeaders;
		}

		public BandedGridHitInfo CalcHitInfo(Point pt)
		{
			DataGridView.HitTestInfo hit = GridControl.Grid.HitTest(pt.X, pt.Y);
			return new BandedGridHitInfo(hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader, hit.RowIndex);
		}
	}
}

namespace DevExpress.XtraGrid.Views.BandedGrid.ViewInfo
{
	/// <summary>What a point of a banded grid is over.</summary>
	public class BandedGridHitInfo
	{
		internal BandedGridHitInfo(bool inRow, int rowHandle) { InRow = inRow; RowHandle = rowHandle; }
		public bool InRow { get; }
		public int RowHandle { get; }
	}
}
