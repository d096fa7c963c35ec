/*
 * Shows a dialog for editing a list of named database and backup folder paths, stored in
 * DataPath.xml under DataManager.unBuiltInPath. On load it fills the typed dataset from that file,
 * or adds one row holding the current data path when the file is absent, and then writes the
 * dataset back with its schema. The grid is bound to the dataset through dataPathBindingSource,
 * and the two folder-lookup handlers write the chosen folder into the current cell. When the
 * dialog is accepted, OnPreValidate checks the row count against the licence, and AcceptChanges
 * saves through UpdateAll and makes the selected row's database path current.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

using Google.GData.Calendar;
using Google.GData.Client;
using Google.GData.Extensions;

using Cobra.Base;
using Cobra.Custom;
using Cobra.Util;

using LorlaLiaLicence.Licence;

namespace CalendarTray
{
	/// <summary>
	/// Adatbázis útvonal beállítási párbeszédablak
	/// </summary>
	public class DataPathDialog : DialogBase
	{
		private Panel explanationPanel;
		private Label explanationLabel;
		private Label label2;
		private Panel panel4;
		private DataManagerDataSet dataManagerDataSet;
		private BindingSource dataPathBindingSource;
		private TabControl tabControl1;
		private TabPage pathPage;
		private TabPage descriptionPage;
        private CDataGrid Grid;
        private DataGridToolStrip dataGridToolStrip2;
        private DataGridViewTextBoxColumn nameColumn;
        private TextColumn databasePathColumn;
        private TextColumn backupPathColumn;
        private IdentityColumn idColumn;
		public string DatapathName { get; set; }
		private LicenceInformation licenceInformation = new LicenceInformation();
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Adatbázis útvonal beállítási párbeszédablak
		/// </summary>
		public DataPathDialog()
		{
			// A Windows Form-hoz szükséges
			InitializeComponent();
			
			// The handlers are attached after InitializeComponent because the columns are created
			// there.
			databasePathColumn.ColumnLookup += new TextColumn.ColumnLookupHandler(databasePathColumn_ColumnLookup);
			backupPathColumn.ColumnLookup += new TextColumn.ColumnLookupHandler(backupPathColumn_ColumnLookup);
		}
		
		private void DataPathDialog_Load(object sender, EventArgs e)
		{
			DataManagerDataSet.DataPathRow row = null;
			string dataPathXmlFileName = DataManager.unBuiltInPath + "\\DataPath.xml";
			try
			{
				StreamReader reader;
				string xml;
				if (File.Exists(dataPathXmlFileName))
				{
					reader = new StreamReader(dataPathXmlFileName);
					xml = reader.ReadToEnd();
					reader.Close();
					this.dataManagerDataSet.DataPath.Clear();
					PluginParam.ReadXml(this.dataManagerDataSet, xml);
				}
				else
				{
					// With no file, a single row named "Lokális" is made from
					// DataManager.CurrentDataPath, so the file written next holds at least one
					// entry.
					row = dataManagerDataSet.DataPath.NewDataPathRow();
					row.DatabasePath = DataManager.CurrentDataPath;
					row.Name = "Lokális";
					dataManagerDataSet.DataPath.AddDataPathRow(row);
				}

				// The file is rewritten on every load, including the first, with the schema
				// embedded.
				StringWriter sw = new StringWriter();
				dataManagerDataSet.WriteXml(sw, XmlWriteMode.WriteSchema);
				File.WriteAllText(dataPathXmlFileName, sw.ToString());
			}
			catch (Exception ex)
			{
				// A file that cannot be read is not overwritten: the dialog closes without OK.
				CMessageBox.Warning(this, ex.Message);
				Close();
			}

			// Rows added later start with empty strings in both path columns instead of DBNull.
			dataManagerDataSet.DataPath.DatabasePathColumn.DefaultValue = string.Empty;
			dataManagerDataSet.DataPath.BackupPathColumn.DefaultValue = string.Empty;
		}
		
		protected override void OnPreValidate()
		{
			// Both checks count grid rows, and that count can include the grid's empty new row, so
			// a count of 3 fails either check.
			if (!DataManager.IsLicenc && Grid.RowCount > 2)
				throw new InvalidValueException("Több felhasználó (adatbázis) kezeléséhez licenc szükséges!");

			// Loaded() is called before MaxUser is read.
			licenceInformation.Loaded();
			if (licenceInformation.MaxUser < 2 && Grid.Rows.Count > 2)
				throw new InvalidValueException("Licenc szerint csak egy felhasználó (adatbázis) rögzíthető!");
		}

		private void databasePathColumn_ColumnLookup(int ColumnIndex, int RowIndex, EditBase Sender)
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			// A non-empty cell value preselects that folder in the browser.
			if (Grid.CurrentCell.Value.ToString().Length > 0)
				dlg.SelectedPath = Grid.CurrentCell.Value.ToString();

			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
                Grid.CurrentCell.Value = dlg.SelectedPath;
				// Commits the edited value from the binding into the underlying DataPath row.
				Developer.EndEditBinding(dataPathBindingSource);
			}
		}

		/// <summary>
		/// Works like the database path lookup but fills the backup path column.
		/// </summary>
		private void backupPathColumn_ColumnLookup(int ColumnIndex, int RowIndex, EditBase Sender)
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			if (Grid.CurrentCell.Value.ToString().Length > 0)
				dlg.SelectedPath = Grid.CurrentCell.Value.ToString();

			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
                Grid.CurrentCell.Value = dlg.SelectedPath;
				Developer.EndEditBinding(dataPathBindingSource);
			}
		}

		protected override void AcceptChanges()
		{
			// Saving comes first, so the file is written even when no real row is selected.
			UpdateAll();
            // A missing or new-row selection clears DatapathName and leaves
            // DataManager.CurrentDataPath unchanged.
            if (Grid.CurrentRow == null || Grid.CurrentRow.IsNewRow)
			{
				this.DatapathName = string.Empty;
			}
			else
			{
                DataManager.CurrentDataPath = Grid.CurrentRow.Cells[databasePathColumn.Index].Value.ToString();
                this.DatapathName = Grid.CurrentRow.Cells[nameColumn.Index].Value.ToString();
			}
		}

		protected void UpdateAll()
		{
			Developer.EndEditBinding(dataPathBindingSource);

			// Ellenőrzi a Id-ket és ha nem megfelelő akkor átállít a helyes Id-re
			var indexes =
				from row in dataManagerDataSet.DataPath
				select row.Id;
			// Any row whose Id is below 1 gets a fresh number above the current maximum. Example:
			// Ids {1, 3, 0} give Max 3, so count starts at 4 and the 0 row becomes 4.
			var list = indexes.Distinct().ToList();
			var count = list.Count > 0 ? list.Max() + 1 : 1;
			foreach (DataManagerDataSet.DataPathRow dataPathRow in dataManagerDataSet.DataPath.Rows)
			{
				if (dataPathRow.Id < 1)
				{
					dataPathRow.Id = count;
					count ++;
				}
			}

			string dataPathXmlFileName = DataManager.unBuiltInPath + "\\DataPath.xml";
			StringWriter sw = new StringWriter();
			dataManagerDataSet.WriteXml(sw, XmlWriteMode.WriteSchema);
			try
			{
				File.WriteAllText(dataPathXmlFileName, sw.ToString());
			}
			catch (Exception ex)
			{
				// A write failure is rethrown with a generic message, keeping the original as the
				// inner exception.
				throw new Exception("Adatmentési hiba!", ex);
			}
		}

		protected override void RejectChanges()
		{
			// Only the in-memory dataset is reverted; the file already rewritten on load is not
			// touched.
			dataManagerDataSet.RejectChanges();
		}

		protected override bool HasChanges()
		{
			// Always reports changes, so acceptance always runs the save path.
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires DataPathDialog_Load to the Load event.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalendarTray.DataPathDialog));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dataPathBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.dataManagerDataSet = new CalendarTray.DataManagerDataSet();
			this.panel4 = new System.Windows.Forms.Panel();
			this.explanationPanel = new System.Windows.Forms.Panel();
			this.explanationLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.pathPage = new System.Windows.Forms.TabPage();
			this.Grid = new Cobra.Custom.CDataGrid();
			this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.databasePathColumn = new Cobra.Custom.TextColumn();
			this.backupPathColumn = new Cobra.Custom.TextColumn();
			this.idColumn = new Cobra.Custom.IdentityColumn();
			this.dataGridToolStrip2 = new Cobra.Custom.DataGridToolStrip();
			this.descriptionPage = new System.Windows.Forms.TabPage();
			this.FunctionPanel.SuspendLayout();
			this.DataPanel.SuspendLayout();
			this.ButtonsPanel.SuspendLayout();
			this.MainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataPathBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataManagerDataSet)).BeginInit();
			this.explanationPanel.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.pathPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip2)).BeginInit();
			this.descriptionPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// FunctionPanel
			// 
			this.FunctionPanel.Location = new System.Drawing.Point(0, 240);
			this.FunctionPanel.Size = new System.Drawing.Size(681, 39);
			// 
			// DataPanel
			// 
			this.DataPanel.Controls.Add(this.tabControl1);
			this.DataPanel.Size = new System.Drawing.Size(681, 240);
			// 
			// ButtonsPanel
			// 
			this.ButtonsPanel.Location = new System.Drawing.Point(494, 1);
			// 
			// FunctionSeparatorPanel
			// 
			this.FunctionSeparatorPanel.Size = new System.Drawing.Size(681, 1);
			// 
			// MainPanel
			// 
			this.MainPanel.Size = new System.Drawing.Size(681, 279);
			// 
			// dataPathBindingSource
			// 
			this.dataPathBindingSource.DataMember = "DataPath";
			this.dataPathBindingSource.DataSource = this.dataManagerDataSet;
			// 
			// dataManagerDataSet
			// 
			this.dataManagerDataSet.DataSetName = "DataManagerDataSet";
			this.dataManagerDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(168)))), ((int)(((byte)(175)))), ((int)(((byte)(150)))));
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(3, 185);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(667, 1);
			this.panel4.TabIndex = 107;
			// 
			// explanationPanel
			// 
			this.explanationPanel.Controls.Add(this.explanationLabel);
			this.explanationPanel.Controls.Add(this.label2);
			this.explanationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.explanationPanel.Location = new System.Drawing.Point(3, 3);
			this.explanationPanel.Name = "explanationPanel";
			this.explanationPanel.Size = new System.Drawing.Size(378, 140);
			this.explanationPanel.TabIndex = 105;
			// 
			// explanationLabel
			// 
			this.explanationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.explanationLabel.Location = new System.Drawing.Point(17, 0);
			this.explanationLabel.Name = "explanationLabel";
			this.explanationLabel.Size = new System.Drawing.Size(361, 140);
			this.explanationLabel.TabIndex = 104;
			this.explanationLabel.Text = resources.GetString("explanationLabel.Text");
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Dock = System.Windows.Forms.DockStyle.Left;
			this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(17, 182);
			this.label2.TabIndex = 105;
			this.label2.Text = "\r\n1.\r\n\r\n\r\n2.\r\n\r\n\r\n3.\r\n\r\n\r\n4.\r\n\r\n\r\n5.";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.pathPage);
			this.tabControl1.Controls.Add(this.descriptionPage);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(681, 240);
			this.tabControl1.TabIndex = 111;
			// 
			// pathPage
			// 
			this.pathPage.Controls.Add(this.Grid);
			this.pathPage.Controls.Add(this.panel4);
			this.pathPage.Controls.Add(this.dataGridToolStrip2);
			this.pathPage.Location = new System.Drawing.Point(4, 22);
			this.pathPage.Name = "pathPage";
			this.pathPage.Padding = new System.Windows.Forms.Padding(3);
			this.pathPage.Size = new System.Drawing.Size(673, 214);
			this.pathPage.TabIndex = 0;
			this.pathPage.Text = "Adatbázis útvonalat";
			this.pathPage.UseVisualStyleBackColor = true;
			// 
			// Grid
			// 
			this.Grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle8;
			this.Grid.AutoGenerateColumns = false;
			this.Grid.BackgroundColor = System.Drawing.Color.White;
			this.Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 9F);
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.Grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.nameColumn,
			this.databasePathColumn,
			this.backupPathColumn,
			this.idColumn});
			this.Grid.DataSource = this.dataPathBindingSource;
			this.Grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Grid.Location = new System.Drawing.Point(3, 3);
			this.Grid.MultiSelect = false;
			this.Grid.Name = "Grid";
			this.Grid.Size = new System.Drawing.Size(667, 182);
			this.Grid.TabIndex = 111;
			// 
			// nameColumn
			// 
			this.nameColumn.DataPropertyName = "Name";
			this.nameColumn.HeaderText = "Megnevezés";
			this.nameColumn.Name = "nameColumn";
			this.nameColumn.Width = 125;
			// 
			// databasePathColumn
			// 
			this.databasePathColumn.DataPropertyName = "DatabasePath";
			this.databasePathColumn.HeaderText = "Adatbázis útvonal";
			this.databasePathColumn.Name = "databasePathColumn";
			this.databasePathColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.databasePathColumn.Width = 250;
			// 
			// backupPathColumn
			// 
			this.backupPathColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.backupPathColumn.DataPropertyName = "BackupPath";
			this.backupPathColumn.HeaderText = "Adatmentés útvonal";
			this.backupPathColumn.Name = "backupPathColumn";
			this.backupPathColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// idColumn
			// 
			this.idColumn.DataPropertyName = "Id";
			dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			this.idColumn.DefaultCellStyle = dataGridViewCellStyle10;
			this.idColumn.HeaderText = "Id";
			this.idColumn.Name = "idColumn";
			this.idColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.idColumn.Visible = false;
			this.idColumn.Width = 35;
			// 
			// dataGridToolStrip2
			// 
			this.dataGridToolStrip2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(247)))), ((int)(((byte)(242)))));
			this.dataGridToolStrip2.DataGrid = this.Grid;
			this.dataGridToolStrip2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.dataGridToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.dataGridToolStrip2.Location = new System.Drawing.Point(3, 186);
			this.dataGridToolStrip2.Name = "dataGridToolStrip2";
			this.dataGridToolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.dataGridToolStrip2.Size = new System.Drawing.Size(667, 25);
			this.dataGridToolStrip2.TabIndex = 110;
			this.dataGridToolStrip2.Text = "dataGridToolStrip2";
			// 
			// descriptionPage
			// 
			this.descriptionPage.Controls.Add(this.explanationPanel);
			this.descriptionPage.Location = new System.Drawing.Point(4, 22);
			this.descriptionPage.Name = "descriptionPage";
			this.descriptionPage.Padding = new System.Windows.Forms.Padding(3);
			this.descriptionPage.Size = new System.Drawing.Size(384, 146);
			this.descriptionPage.TabIndex = 1;
			this.descriptionPage.Text = "Magyarázat";
			this.descriptionPage.UseVisualStyleBackColor = true;
			// 
			// DataPathDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(681, 334);
			this.MinimumSize = new System.Drawing.Size(263, 133);
			this.Name = "DataPathDialog";
			this.Text = "Adatbázis útvonalak";
			this.Load += new System.EventHandler(this.DataPathDialog_Load);
			this.FunctionPanel.ResumeLayout(false);
			this.DataPanel.ResumeLayout(false);
			this.ButtonsPanel.ResumeLayout(false);
			this.MainPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataPathBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataManagerDataSet)).EndInit();
			this.explanationPanel.ResumeLayout(false);
			this.explanationPanel.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.pathPage.ResumeLayout(false);
			this.pathPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.Grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridToolStrip2)).EndInit();
			this.descriptionPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
