/*
 * Edits the categories in a grid bound through categoryBindingSource to the LorlaliaCategory
 * table. The colour column is read-only: formatting paints its stored ARGB int as the cell
 * background, and only a click, through a ColorDialog, changes it. The DialogBase overrides check
 * names, report pending changes, save through DataManager or roll the dataset back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CalendarTray
{
    /// <summary>
    /// Dialog for editing the categories (name and colour) in a grid bound to CategoryFormDataSet.
    /// Rows are read from and written to Category.xml through DataManager. A click on the colour
    /// cell opens a colour dialog.
    /// Rows are added with the tool strip's button: the grid has no new-row line, which Mono's grid
    /// would start by itself while the rows are being loaded.
    /// </summary>
    public class CategoryForm : Cobra.Base.DialogBase
    {
        #region Fields
        private Cobra.Custom.CDataGrid Grid;
        private Cobra.Custom.DataGridToolStrip dataGridToolStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.BindingSource categoryBindingSource;
        private CategoryFormDataSet categoryFormDataSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colorColumn;
        private Cobra.Custom.IdentityColumn idColumn;
        /// <summary>
        /// One dialog is reused for every click, so it remembers the last colour picked.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public CategoryForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods
        private void Dialog_Load(object sender, EventArgs e)
        {
            // LoadCategory clears and refills this same instance, so the binding source stays
            // attached to it.
            categoryFormDataSet = DataManager.LoadCategory(categoryFormDataSet);
            // New rows start white, so Color is never null (XCalendar reads it as int).
            categoryFormDataSet.LorlaliaCategory.ColorColumn.DefaultValue = Color.White.ToArgb();
        }

        /// <summary>
        /// Every category needs a name, because the main window lists them by name.
        /// </summary>
        protected override void OnValidate()
        {
            // Commits the cell being typed into, so a name entered just now is checked rather than
            // its old value.
            Cobra.Util.Developer.EndEditBinding(categoryBindingSource);
            foreach (CategoryFormDataSet.LorlaliaCategoryRow row in categoryFormDataSet.LorlaliaCategory.Rows)
            {
                // Deleted rows are skipped because their current values can no longer be read. A
                // name of only spaces, such as "  ", trims to length 0 and fails like a missing
                // one, and the first such row stops the check.
                if (row.RowState != DataRowState.Deleted && (row.IsNull("Name") || row.Name.Trim().Length == 0))
                    throw new Cobra.Base.InvalidValueException(Cobra.Base.CMessageBox.MsgErrNotNull);
            }
        }
        #endregion

        #region Form Function Methods
        protected override void AcceptChanges()
        {
            DataManager.SaveCategory(categoryFormDataSet);
        }

        protected override void RejectChanges()
        {
            // Restores every row to its last accepted state: added rows are dropped, edits undone
            // and deleted rows brought back.
            categoryFormDataSet.RejectChanges();
        }

        protected override bool HasChanges()
        {
            // A cell that is still being edited is committed to the dataset first.
            Cobra.Util.Developer.EndEditBinding(categoryBindingSource);
            return categoryFormDataSet.HasChanges();
        }
        #endregion

        #region Private Methods
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The colour cell shows the stored ARGB value as its back colour instead of a number.
            if (e.ColumnIndex != colorColumn.Index || !(e.Value is int)) return;
            Color color = Color.FromArgb((int)e.Value);
            // The selection colour is set too, so a selected row still shows its category colour.
            e.CellStyle.BackColor = e.CellStyle.SelectionBackColor = color;
            // The number is hidden, and FormattingApplied stops the grid from formatting the value
            // any further.
            e.Value = string.Empty;
            e.FormattingApplied = true;
        }

        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have row index -1 and are ignored, as are clicks on the other columns.
            if (e.RowIndex < 0 || e.ColumnIndex != colorColumn.Index) return;
            DataRowView view = Grid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            // The new-row placeholder has no data row yet.
            if (view == null) return;
            // If the row has no colour yet, the dialog keeps its previous colour as the starting
            // choice.
            if (view["Color"] is int) colorDialog.Color = Color.FromArgb((int)view["Color"]);
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
            {
                view["Color"] = colorDialog.Color.ToArgb();
                // Repainting the row makes CellFormatting run again and show the new colour.
                Grid.InvalidateRow(e.RowIndex);
            }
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Grid = new Cobra.Custom.CDataGrid();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colorColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new Cobra.Custom.IdentityColumn();
            this.categoryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.categoryFormDataSet = new CategoryFormDataSet();
            this.dataGridToolStrip1 = new Cobra.Custom.DataGridToolStrip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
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
            this.DataPanel.Controls.Add(this.panel1);
            this.DataPanel.Controls.Add(this.dataGridToolStrip1);
            this.DataPanel.Controls.Add(this.panel2);
            // 
            // Grid
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(237, 232, 216);
            this.Grid.AllowUserToAddRows = false;
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.AutoGenerateColumns = false;
            this.Grid.BackgroundColor = System.Drawing.Color.White;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.colorColumn,
            this.idColumn});
            this.Grid.DataSource = this.categoryBindingSource;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.TabIndex = 0;
            this.Grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.Grid_CellFormatting);
            this.Grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellClick);
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Megnevezés";
            this.nameColumn.Name = "nameColumn";
            // 
            // colorColumn
            // 
            this.colorColumn.DataPropertyName = "Color";
            this.colorColumn.HeaderText = "Szín";
            this.colorColumn.Name = "colorColumn";
            this.colorColumn.ReadOnly = true;
            this.colorColumn.ToolTipText = "Kattintson a színre a módosításához";
            this.colorColumn.Width = 60;
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.idColumn.HeaderText = "Id";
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
            // dataGridToolStrip1
            // 
            this.dataGridToolStrip1.BackColor = System.Drawing.Color.FromArgb(249, 247, 242);
            this.dataGridToolStrip1.DataGrid = this.Grid;
            this.dataGridToolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dataGridToolStrip1.Name = "dataGridToolStrip1";
            this.dataGridToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.dataGridToolStrip1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(168, 172, 150);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(347, 1);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(168, 172, 150);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(347, 1);
            // 
            // colorDialog
            // 
            this.colorDialog.FullOpen = true;
            // 
            // CategoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(347, 380);
            this.MinimumSize = new System.Drawing.Size(263, 200);
            this.Name = "CategoryForm";
            this.Text = "Kategóriák";
            this.Load += new System.EventHandler(this.Dialog_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.DataPanel.PerformLayout();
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
