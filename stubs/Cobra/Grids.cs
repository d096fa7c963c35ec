// Stand-in for the Cobra framework's grids and columns CDataGrid, CBrowserGrid, DataGridToolStrip,
// TextColumn, IntegerColumn, IdentityColumn and DateColumn (the maker's WinForms library, not
// available): DataGridView based, with the events and buttons the program uses.
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Cobra.Custom
{
	/// <summary>
	/// Editable grid. Bound to a BindingSource over a DataTable, typing into the new-row line adds a
	/// real row to the table; Mono's own pending new row (AddNew) is never made, as Mono commits it
	/// empty whenever the current row moves.
	/// </summary>
	public class CDataGrid : DataGridView
	{
		public CDataGrid()
		{
			AllowUserToAddRows = true;
			AllowUserToDeleteRows = true;
		}

		protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex,
			bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
		{
			// Only the user's own steps (the grid has the focus or was clicked), not the grid's
			// moves while it fills itself from the list.
			bool user = ContainsFocus || throughMouseClick;
			// Mono's DataGridView does not raise RowValidating when the current row changes.
			if (user && rowIndex != CurrentCellAddress.Y && !ValidateCurrentRow())
				return false;
			return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress,
				validateCurrentCell, throughMouseClick);
		}

		protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
		{
			// Typing into the new-row line first adds a real row to the table and edits that.
			if (e.RowIndex == NewRowIndex && DataSource is BindingSource)
			{
				e.Cancel = true;
				int index;
				try { index = AddBoundRow(this); }
				catch (Exception) { return; } // the table refuses an empty row
				if (index < 0) return;
				CurrentCell = Rows[index].Cells[e.ColumnIndex];
				BeginEdit(true);
				return;
			}
			base.OnCellBeginEdit(e);
		}

		protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
		{
			// Bound: no AddNew for merely stepping onto the new-row line (see OnCellBeginEdit).
			if (DataSource == null) base.OnUserAddedRow(e);
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			// Leaving the grid validates its current row too.
			if (!ValidateCurrentRow()) e.Cancel = true;
			base.OnValidating(e);
		}

		/// <summary>
		/// Sorts the rows by the column once. Bound to a BindingSource over a DataTable, the table's rows
		/// are put in that order, so rows added or changed later keep their place until the next sort
		/// (under a live sort Mono's grid writes an edit into the row that moves into its place as well).
		/// </summary>
		public new void Sort(DataGridViewColumn column, ListSortDirection direction)
		{
			DataView view = BoundView(this);
			if (view == null) { base.Sort(column, direction); return; }
			DataTable table = view.Table;
			bool accepted = table.GetChanges() == null;
			string order = column.DataPropertyName + (direction == ListSortDirection.Ascending ? " ASC" : " DESC");
			object[][] rows = Array.ConvertAll(table.Select(string.Empty, order), r => r.ItemArray);
			table.Rows.Clear();
			foreach (object[] values in rows) table.Rows.Add(values);
			if (accepted) table.AcceptChanges();
		}

		/// <summary>Raises RowValidating for the current row; false when a handler cancels.</summary>
		internal bool ValidateCurrentRow()
		{
			if (CurrentCellAddress.Y < 0) return true;
			EndEdit();
			DataGridViewCellCancelEventArgs e = new DataGridViewCellCancelEventArgs(CurrentCellAddress.X, CurrentCellAddress.Y);
			OnRowValidating(e);
			return !e.Cancel;
		}

		/// <summary>
		/// Adds an empty row to the DataTable behind grid's BindingSource and returns its grid index;
		/// -1 when the grid is not bound that way.
		/// </summary>
		internal static int AddBoundRow(DataGridView grid)
		{
			DataView view = BoundView(grid);
			if (view == null) return -1;
			DataRow row = view.Table.NewRow();
			view.Table.Rows.Add(row);
			for (int i = 0; i < view.Count; i++)
				if (view[i].Row == row) return i;
			return -1;
		}

		/// <summary>The DataView behind the grid's BindingSource; null when the grid is not bound that way.</summary>
		private static DataView BoundView(DataGridView grid)
		{
			BindingSource bs = grid.DataSource as BindingSource;
			return bs == null ? null : bs.List as DataView;
		}
	}

	/// <summary>
	/// Read-only list grid with full row selection. RecSelectCommand is raised by a double-click on
	/// a row or by Enter on the current row.
	/// </summary>
	public class CBrowserGrid : DataGridView
	{
		public event EventHandler RecSelectCommand;

		public bool ShowDelete { get; set; }
		public bool ShowInsert { get; set; }
		public bool ShowOpen { get; set; }
		public bool ShowRefresh { get; set; }

		public CBrowserGrid()
		{
			ReadOnly = true;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		}

		private bool RaiseRecSelect()
		{
			if (CurrentRow == null) return false;
			RecSelectCommand?.Invoke(this, EventArgs.Empty);
			return true;
		}

		protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
		{
			base.OnCellDoubleClick(e);
			if (e.RowIndex >= 0) RaiseRecSelect();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyData == Keys.Enter && RaiseRecSelect())
			{
				e.Handled = true;
				return;
			}
			base.OnKeyDown(e);
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			if (keyData == Keys.Enter && RaiseRecSelect()) return true;
			return base.ProcessDialogKey(keyData);
		}
	}

	/// <summary>Tool strip with buttons adding and deleting rows of DataGrid.</summary>
	public class DataGridToolStrip : ToolStrip, ISupportInitialize
	{
		private readonly ToolStripButton addButton;
		private readonly ToolStripButton deleteButton;

		/// <summary>The grid the buttons work on.</summary>
		public DataGridView DataGrid { get; set; }

		public DataGridToolStrip()
		{
			addButton = new ToolStripButton("Új sor", null, (s, e) => AddRow());
			deleteButton = new ToolStripButton("Sor törlése", null, (s, e) => DeleteRow());
			Items.Add(addButton);
			Items.Add(deleteButton);
		}

		public void BeginInit() { }
		public void EndInit() { }

		private void AddRow()
		{
			if (DataGrid == null) return;
			try
			{
				DataGrid.EndEdit();
				int index = CDataGrid.AddBoundRow(DataGrid);
				if (index < 0 && DataGrid.DataSource == null)
					index = DataGrid.Rows.Add();
				if (index < 0) return;
				foreach (DataGridViewCell cell in DataGrid.Rows[index].Cells)
				{
					if (cell.Visible)
					{
						DataGrid.CurrentCell = cell;
						break;
					}
				}
				DataGrid.Focus();
			}
			catch (Exception ex)
			{
				Cobra.Base.CMessageBox.Warning(FindForm(), ex.Message);
			}
		}

		private void DeleteRow()
		{
			if (DataGrid == null) return;
			DataGridViewRow row = DataGrid.CurrentRow;
			if (row == null || row.IsNewRow) return;
			DataGrid.CancelEdit();
			DataRowView drv = row.DataBoundItem as DataRowView;
			if (drv != null)
				drv.Delete();
			else
				DataGrid.Rows.Remove(row);
		}
	}

	/// <summary>Text column whose cells offer a lookup: F4 or a double-click raises ColumnLookup.</summary>
	public class TextColumn : DataGridViewTextBoxColumn
	{
		public delegate void ColumnLookupHandler(int ColumnIndex, int RowIndex, EditBase Sender);

		public event ColumnLookupHandler ColumnLookup;

		private DataGridView grid;

		protected override void OnDataGridViewChanged()
		{
			base.OnDataGridViewChanged();
			if (grid != null)
			{
				grid.KeyDown -= Grid_KeyDown;
				grid.CellDoubleClick -= Grid_CellDoubleClick;
				grid.EditingControlShowing -= Grid_EditingControlShowing;
			}
			grid = DataGridView;
			if (grid != null)
			{
				grid.KeyDown += Grid_KeyDown;
				grid.CellDoubleClick += Grid_CellDoubleClick;
				grid.EditingControlShowing += Grid_EditingControlShowing;
			}
		}

		private void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// F4 while the cell is being edited reaches the editing box, not the grid.
			e.Control.KeyDown -= Grid_KeyDown;
			e.Control.KeyDown += Grid_KeyDown;
		}

		private void Grid_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.F4 || grid.CurrentCell == null) return;
			if (grid.CurrentCell.ColumnIndex != Index) return;
			e.Handled = true;
			Lookup(grid.CurrentCell.RowIndex);
		}

		private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == Index && e.RowIndex >= 0) Lookup(e.RowIndex);
		}

		private void Lookup(int rowIndex)
		{
			// Not on the placeholder row of a new record: it holds no value yet.
			if (ColumnLookup == null || grid.Rows[rowIndex].IsNewRow) return;
			grid.EndEdit();
			ColumnLookup(Index, rowIndex, null);
		}
	}

	/// <summary>Column of whole numbers.</summary>
	public class IntegerColumn : DataGridViewTextBoxColumn
	{
		public IntegerColumn() { ValueType = typeof(int); }
	}

	/// <summary>Column of record identifiers, not edited by the user.</summary>
	public class IdentityColumn : DataGridViewTextBoxColumn
	{
		public IdentityColumn() { ReadOnly = true; }
	}

	/// <summary>Date column; DisplayFormat sets the cell format.</summary>
	public class DateColumn : DataGridViewTextBoxColumn
	{
		private Cobra.Util.CDateTimeField.DisplayFormats displayFormat;

		public DateColumn()
		{
			ValueType = typeof(DateTime);
			DisplayFormat = Cobra.Util.CDateTimeField.DisplayFormats.Date;
		}

		public Cobra.Util.CDateTimeField.DisplayFormats DisplayFormat
		{
			get { return displayFormat; }
			set
			{
				displayFormat = value;
				DefaultCellStyle.Format = Cobra.Util.CDateTimeField.FormatString(value);
			}
		}
	}
}
