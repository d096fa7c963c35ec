/*
 * Dialog for editing the family celebration list in a grid bound through a BindingSource to a
 * FamilyCelebrationDataSet. On load it fills the month choices, reads the data from disk into that
 * bound instance and sorts by month. The overridden AcceptChanges, RejectChanges and HasChanges
 * save, discard or report the edits, and each validated row gets a Guid in its hidden Ident cell.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CalendarTray
{
    public class FamilyCelebrationForm : Cobra.Base.DialogBase
    {
        #region Fields
        private Cobra.Custom.CDataGrid Grid;
        private Cobra.Custom.DataGridToolStrip dataGridToolStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.BindingSource familyCelebrationBindingSource;
        private FamilyCelebrationDataSet familyCelebrationDataSet;
        private System.Windows.Forms.DataGridViewComboBoxColumn monthColumn;
        private Cobra.Custom.IntegerColumn dayColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private Cobra.Custom.IdentityColumn identColumn;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public FamilyCelebrationForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods
        private void Dialog_Load(object sender, EventArgs e)
        {
            // The month combo column gets the month numbers before the rows are loaded, so each
            // Month value can be shown and picked.
            for (int month = 1; month <= 12; month++) monthColumn.Items.Add(month);
            // LoadFamilyCelebration clears and refills this same instance, so the binding source
            // stays attached to it.
            familyCelebrationDataSet = DataManager.LoadFamilyCelebration(familyCelebrationDataSet);
            // Sorting happens after the reload, so the rows first appear in month order.
            Grid.Sort(monthColumn, ListSortDirection.Ascending);
        }

        /// <summary>
        /// This is left empty, so no field checks run before the edits are accepted.
        /// </summary>
        protected override void OnValidate() { }
        #endregion

        #region Form Function Methods
        protected override void AcceptChanges()
        {
            // SaveFamilyCelebration writes the file and accepts the changes, so HasChanges reports
            // false afterwards.
            DataManager.SaveFamilyCelebration(familyCelebrationDataSet);
        }

        protected override void RejectChanges()
        {
            // Restores the in-memory rows to their last accepted state; the file on disk is not
            // touched.
            familyCelebrationDataSet.RejectChanges();
        }

        protected override bool HasChanges()
        {
            // A cell edit still in progress is committed to the dataset first, so it counts as a
            // change.
            Cobra.Util.Developer.EndEditBinding(familyCelebrationBindingSource);
            return familyCelebrationDataSet.HasChanges();
        }
        #endregion

        #region Private Methods
        private void Grid_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The new-row placeholder is skipped. A row that passes validation without a Guid in its
            // hidden Ident cell gets a freshly generated one; a saved row keeps its own.
            if (Grid.CurrentRow != null && !Grid.CurrentRow.IsNewRow && !(Grid.CurrentRow.Cells[identColumn.Index].Value is Guid))
                Grid.CurrentRow.Cells[identColumn.Index].Value = Guid.NewGuid();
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Grid = new Cobra.Custom.CDataGrid();
            this.monthColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dayColumn = new Cobra.Custom.IntegerColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.identColumn = new Cobra.Custom.IdentityColumn();
            this.familyCelebrationBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.familyCelebrationDataSet = new FamilyCelebrationDataSet();
            this.dataGridToolStrip1 = new Cobra.Custom.DataGridToolStrip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.familyCelebrationBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.familyCelebrationDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip1)).BeginInit();
            this.SuspendLayout();
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Location = new System.Drawing.Point(0, 440);
            this.FunctionPanel.Size = new System.Drawing.Size(447, 39);
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.Grid);
            this.DataPanel.Controls.Add(this.panel1);
            this.DataPanel.Controls.Add(this.dataGridToolStrip1);
            this.DataPanel.Controls.Add(this.panel2);
            this.DataPanel.Size = new System.Drawing.Size(447, 440);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(260, 1);
            // 
            // FunctionSeparatorPanel
            // 
            this.FunctionSeparatorPanel.Size = new System.Drawing.Size(447, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(447, 479);
            // 
            // Grid
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(237, 232, 216);
            this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.Grid.AutoGenerateColumns = false;
            this.Grid.BackgroundColor = System.Drawing.Color.White;
            this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.monthColumn,
            this.dayColumn,
            this.nameColumn,
            this.identColumn});
            this.Grid.DataSource = this.familyCelebrationBindingSource;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.Location = new System.Drawing.Point(0, 0);
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.Size = new System.Drawing.Size(447, 413);
            this.Grid.TabIndex = 0;
            this.Grid.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.Grid_RowValidating);
            // 
            // monthColumn
            // 
            this.monthColumn.DataPropertyName = "Month";
            this.monthColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.monthColumn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.monthColumn.HeaderText = "Hónap";
            this.monthColumn.Name = "monthColumn";
            // 
            // dayColumn
            // 
            this.dayColumn.DataPropertyName = "Day";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dayColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.dayColumn.HeaderText = "Nap";
            this.dayColumn.Name = "dayColumn";
            this.dayColumn.Width = 35;
            // 
            // nameColumn
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Megnevezés";
            this.nameColumn.Name = "nameColumn";
            // 
            // identColumn
            // 
            this.identColumn.DataPropertyName = "Ident";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.identColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.identColumn.HeaderText = "Ident";
            this.identColumn.Name = "identColumn";
            this.identColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.identColumn.Visible = false;
            // 
            // familyCelebrationBindingSource
            // 
            this.familyCelebrationBindingSource.DataMember = "FamilyCelebration";
            this.familyCelebrationBindingSource.DataSource = this.familyCelebrationDataSet;
            // 
            // familyCelebrationDataSet
            // 
            this.familyCelebrationDataSet.DataSetName = "FamilyCelebrationDataSet";
            this.familyCelebrationDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataGridToolStrip1
            // 
            this.dataGridToolStrip1.BackColor = System.Drawing.Color.FromArgb(249, 247, 242);
            this.dataGridToolStrip1.DataGrid = this.Grid;
            this.dataGridToolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dataGridToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dataGridToolStrip1.Location = new System.Drawing.Point(0, 414);
            this.dataGridToolStrip1.Name = "dataGridToolStrip1";
            this.dataGridToolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.dataGridToolStrip1.Size = new System.Drawing.Size(447, 25);
            this.dataGridToolStrip1.TabIndex = 1;
            this.dataGridToolStrip1.Text = "dataGridToolStrip1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(168, 172, 150);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 413);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(447, 1);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(168, 172, 150);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 439);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(447, 1);
            this.panel2.TabIndex = 4;
            // 
            // FamilyCelebrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 534);
            this.MinimumSize = new System.Drawing.Size(263, 133);
            this.Name = "FamilyCelebrationForm";
            this.Text = "Családi ünnepek";
            this.Load += new System.EventHandler(this.Dialog_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.DataPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.familyCelebrationBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.familyCelebrationDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
