/*
 * Presents the categories in a read-only grid and returns the one the user picks. On Load,
 * DataManager.LoadCategory fills a typed dataset, which reaches the grid through a binding source.
 * While cells are formatted, the colour column is painted from its stored ARGB number. A
 * double-click acts like the OK button. OnValidate requires a current row, and AcceptChanges then
 * copies that row's Id and Color into the two properties.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cobra.Base;

namespace CalendarTray
{
    /// <summary>
    /// Lets the user pick one category from a read-only list that shows each category's colour.
    /// After OK, CategoryId and ColorId hold the chosen category's id and ARGB colour.
    /// </summary>
    public class SelectCategory : DialogBase
    {
        #region Fields
        private DataGridView Grid;
        private DataGridViewTextBoxColumn colorColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn idColumn;
        private BindingSource categoryBindingSource;
        private CategoryFormDataSet categoryFormDataSet;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Properties
        /// <summary>Id of the chosen category.</summary>
        public int CategoryId { get; private set; }

        /// <summary>ARGB colour of the chosen category.</summary>
        public int ColorId { get; private set; }
        #endregion

        #region Constructor
        public SelectCategory()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods
        private void SelectCategory_Load(object sender, EventArgs e)
        {
            // The binding source keeps pointing at the instance created in InitializeComponent, so
            // the grid shows rows only when that same instance is the one filled.
            categoryFormDataSet = DataManager.LoadCategory(categoryFormDataSet);
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The colour cell shows the stored ARGB value as its back colour, also when selected.
            if (e.ColumnIndex != colorColumn.Index || !(e.Value is int)) return;
            // SelectionBackColor is set too, so the colour stays visible under full-row selection.
            // For example, -65536 (0xFFFF0000) paints the cell opaque red. Blanking the value
            // hides the number, and FormattingApplied stops any further formatting. DBNull colours
            // fail the int test above and show unpainted.
            e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = Color.FromArgb((int)e.Value);
            e.Value = string.Empty;
            e.FormattingApplied = true;
        }

        /// <summary>
        /// A row index of -1 is the header row, so double-clicks there are ignored.
        /// </summary>
        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a row works as OK.
            if (e.RowIndex >= 0) OkBtn.PerformClick();
        }

        /// <summary>
        /// A category must be selected.
        /// </summary>
        protected override void OnValidate()
        {
            // An empty category list leaves CurrentRow null. AcceptChanges dereferences
            // CurrentRow, so it relies on this check having passed.
            if (Grid.CurrentRow == null)
                throw new InvalidValueException("Nincs kiválasztott kategória!");
        }
        #endregion

        #region Form Function Methods
        protected override void AcceptChanges()
        {
            // The bound item is a DataRowView over the LorlaliaCategory table, so its Row is a
            // typed row. Id is read from the row itself, not from the hidden idColumn cell.
            CategoryFormDataSet.LorlaliaCategoryRow row =
                (CategoryFormDataSet.LorlaliaCategoryRow)((DataRowView)Grid.CurrentRow.DataBoundItem).Row;
            CategoryId = row.Id;
            ColorId = row.Color;
        }

        /// <summary>
        /// Always true, so OK always takes over the selected row.
        /// </summary>
        protected override bool HasChanges()
        {
            return true;
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoGenerateColumns is false, so only the three declared columns appear, each mapped by
        /// DataPropertyName.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Grid = new System.Windows.Forms.DataGridView();
            this.colorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.categoryFormDataSet = new CategoryFormDataSet();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryFormDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Grid);
            // 
            // Grid
            // 
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AllowUserToDeleteRows = false;
            this.Grid.AllowUserToResizeRows = false;
            this.Grid.AutoGenerateColumns = false;
            this.Grid.BackgroundColor = System.Drawing.Color.White;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Grid.ColumnHeadersVisible = false;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colorColumn,
            this.nameColumn,
            this.idColumn});
            this.Grid.DataSource = this.categoryBindingSource;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.ReadOnly = true;
            this.Grid.RowHeadersVisible = false;
            this.Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.Grid.TabIndex = 0;
            this.Grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            this.Grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellDoubleClick);
            // 
            // colorColumn
            // 
            this.colorColumn.DataPropertyName = "Color";
            this.colorColumn.Name = "colorColumn";
            this.colorColumn.Width = 40;
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.Name = "nameColumn";
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            this.idColumn.Name = "idColumn";
            this.idColumn.Visible = false;
            // 
            // categoryBindingSource
            // 
            this.categoryBindingSource.DataMember = "LorlaliaCategory";
            this.categoryBindingSource.DataSource = this.categoryFormDataSet;
            // 
            // categoryFormDataSet
            // 
            this.categoryFormDataSet.DataSetName = "CategoryFormDataSet";
            // 
            // SelectCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 300);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(220, 180);
            this.Name = "SelectCategory";
            this.Text = "Kategória kiválasztása";
            this.Load += new System.EventHandler(this.SelectCategory_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryFormDataSet)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
