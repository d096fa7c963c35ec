/*
 * Edits the contact list in a grid bound through contactBindingSource to the Contact table. On
 * Load the rows come from DataManager and are ordered by name. The DialogBase overrides report
 * pending changes, save through DataManager or roll the dataset back, and accept every row as
 * valid.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CalendarTray
{
    /// <summary>
    /// Dialog for editing the contact list (name, company, phone, e-mail, address, note) in a grid
    /// bound to ContactListDataSet. Rows are read from and written to Contact.xml through
    /// DataManager.
    /// Rows are added with the tool strip's button: the grid has no new-row line, which Mono's grid
    /// would start by itself while the rows are being loaded.
    /// </summary>
    public class ContactListForm : Cobra.Base.DialogBase
    {
        #region Fields
        private Cobra.Custom.CDataGrid Grid;
        private Cobra.Custom.DataGridToolStrip dataGridToolStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.BindingSource contactBindingSource;
        private ContactListDataSet contactListDataSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn companyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn phoneColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn emailColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn addressColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteColumn;
        private Cobra.Custom.IdentityColumn idColumn;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public ContactListForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Private Methods
        private void Dialog_Load(object sender, EventArgs e)
        {
            // LoadContact clears and refills this same instance, so the binding source stays
            // attached to it.
            contactListDataSet = DataManager.LoadContact(contactListDataSet);
            // Runs after the load so the newly filled rows are shown in ascending order of Name.
            Grid.Sort(nameColumn, ListSortDirection.Ascending);
        }

        /// <summary>
        /// No field is required, so even a row with every cell empty is accepted.
        /// </summary>
        protected override void OnValidate() { }
        #endregion

        #region Form Function Methods
        protected override void AcceptChanges()
        {
            DataManager.SaveContact(contactListDataSet);
        }

        protected override void RejectChanges()
        {
            // Restores every row to its last accepted state, dropping added rows and bringing
            // deleted ones back.
            contactListDataSet.RejectChanges();
        }

        protected override bool HasChanges()
        {
            // A cell that is still being edited is committed to the dataset first.
            Cobra.Util.Developer.EndEditBinding(contactBindingSource);
            // True for any added, changed or deleted row, even if a change was later typed back to
            // its old value.
            return contactListDataSet.HasChanges();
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
        /// Builds the layout: columns are not generated from the data, and the Note column takes
        /// the width left over but never less than 80 pixels. The Id column is bound but hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Grid = new Cobra.Custom.CDataGrid();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.companyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phoneColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idColumn = new Cobra.Custom.IdentityColumn();
            this.contactBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.contactListDataSet = new ContactListDataSet();
            this.dataGridToolStrip1 = new Cobra.Custom.DataGridToolStrip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactListDataSet)).BeginInit();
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
            this.companyColumn,
            this.phoneColumn,
            this.emailColumn,
            this.addressColumn,
            this.noteColumn,
            this.idColumn});
            this.Grid.DataSource = this.contactBindingSource;
            this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid.MultiSelect = false;
            this.Grid.Name = "Grid";
            this.Grid.TabIndex = 0;
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Név";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.Width = 130;
            // 
            // companyColumn
            // 
            this.companyColumn.DataPropertyName = "Company";
            this.companyColumn.HeaderText = "Cég";
            this.companyColumn.Name = "companyColumn";
            this.companyColumn.Width = 120;
            // 
            // phoneColumn
            // 
            this.phoneColumn.DataPropertyName = "Phone";
            this.phoneColumn.HeaderText = "Telefon";
            this.phoneColumn.Name = "phoneColumn";
            this.phoneColumn.Width = 95;
            // 
            // emailColumn
            // 
            this.emailColumn.DataPropertyName = "Email";
            this.emailColumn.HeaderText = "E-mail";
            this.emailColumn.Name = "emailColumn";
            this.emailColumn.Width = 140;
            // 
            // addressColumn
            // 
            this.addressColumn.DataPropertyName = "Address";
            this.addressColumn.HeaderText = "Cím";
            this.addressColumn.Name = "addressColumn";
            this.addressColumn.Width = 150;
            // 
            // noteColumn
            // 
            this.noteColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.noteColumn.DataPropertyName = "Note";
            this.noteColumn.HeaderText = "Megjegyzés";
            this.noteColumn.MinimumWidth = 80;
            this.noteColumn.Name = "noteColumn";
            // 
            // idColumn
            // 
            this.idColumn.DataPropertyName = "Id";
            this.idColumn.HeaderText = "Id";
            this.idColumn.Name = "idColumn";
            this.idColumn.Visible = false;
            // 
            // contactBindingSource
            // 
            this.contactBindingSource.DataMember = "Contact";
            this.contactBindingSource.DataSource = this.contactListDataSet;
            // 
            // contactListDataSet
            // 
            this.contactListDataSet.DataSetName = "ContactListDataSet";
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
            this.panel1.Size = new System.Drawing.Size(760, 1);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(168, 172, 150);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(760, 1);
            // 
            // ContactListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 450);
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "ContactListForm";
            this.Text = "Címtár";
            this.Load += new System.EventHandler(this.Dialog_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.DataPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactListDataSet)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
