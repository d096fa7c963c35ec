/*
 * Lists backup file sets found in one folder so the user can pick one. The Load handler makes one
 * grid row per Calendar*.xml file. It then fills the category, settings, contact and family
 * celebration cells from their own name-sorted lists, and sorts the rows by date. The public
 * properties read cells of the current row and return an empty string when no row is selected. A
 * record-select command in the grid acts like pressing OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Custom;
using CalendarTray.Properties;

namespace CalendarTray
{
     public class SelectSavedFilesBrowser : BrowserBase
     {
          /// <summary>
          /// The path is stored before the form is shown, so it is set by the time the Load handler
          /// reads it.
          /// </summary>
          public SelectSavedFilesBrowser(string pBackupPath)
               : base()
          {
               InitializeComponent();
               mBackupPath = pBackupPath;
          }

          /// <summary>
          /// The cell holds the full path that Directory.GetFiles returned in the load handler.
          /// </summary>
          public string Calendar
          {
               get
               {
                    if (Browser.CurrentRow == null)
                         return string.Empty;
                    else
                         return Browser.CurrentRow.Cells[calendarColumn.Index].Value.ToString(); 
               }
          }
          public string Category
          {
               get
               {
                    if (Browser.CurrentRow == null)
                         return string.Empty;
                    else
                         return Browser.CurrentRow.Cells[categoryColumn.Index].Value.ToString();
               }
          }
          public string Contact
          {
               get
               {
                    if (Browser.CurrentRow == null)
                         return string.Empty;
                    else
                         return Browser.CurrentRow.Cells[contactColumn.Index].Value.ToString();
               }
         }
          public string Setting
          {
               get
               {
                    if (Browser.CurrentRow == null)
                         return string.Empty;
                    else
                         return Browser.CurrentRow.Cells[settingColumn.Index].Value.ToString();
               }
          }
          public string FamilyCelebration
          {
               get
               {
                    if (Browser.CurrentRow == null)
                         return string.Empty;
                    else
                         return Browser.CurrentRow.Cells[familyCelebrationColumn.Index].Value.ToString();
               }
          }

          /// <summary>
          /// The folder searched by the Load handler; empty until the constructor sets it.
          /// </summary>
          private string mBackupPath = string.Empty;

          /// <summary>
          /// Builds the rows. Category, settings, contact and family celebration files are paired
          /// with calendar files by position in name order, so the files of one backup (one time
          /// stamp) share a row.
          /// </summary>
          private void SelectSavedFilesBrowser_Load(object sender, EventArgs e)
          {
               // The paths are sorted by name so that index i in this list lines up with index i
               // in the lists read later.
               string[] FoundFiles = Directory.GetFiles(mBackupPath, "Calendar*.xml");
               Array.Sort(FoundFiles);
               int rowIndex;
               for (rowIndex = 0;rowIndex < FoundFiles.Length; rowIndex++)
               {
                    // Rows are added in the same order as FoundFiles, so row rowIndex holds
                    // FoundFiles[rowIndex] until the final sort.
                    this.Browser.Rows.Add(1);
                    this.Browser.Rows[rowIndex].Cells[calendarColumn.Index].Value = FoundFiles[rowIndex];
                    // The calendar file's last write time is the row's date and is the key of the
                    // sort at the end.
                    this.Browser.Rows[rowIndex].Cells[dateColumn.Index].Value = File.GetLastWriteTime(FoundFiles[rowIndex]);
                    // Every other cell starts as an empty string, so a row with no matching file
                    // still gives the getters a value to call ToString on.
                    this.Browser.Rows[rowIndex].Cells[categoryColumn.Index].Value = string.Empty;
                    this.Browser.Rows[rowIndex].Cells[settingColumn.Index].Value = string.Empty;
                    this.Browser.Rows[rowIndex].Cells[contactColumn.Index].Value = string.Empty;
                    this.Browser.Rows[rowIndex].Cells[familyCelebrationColumn.Index].Value = string.Empty;
               }
               // Only calendar files create rows. Each later list is capped at this count, and
               // extra files are left out. For example, 3 calendar files and 5 settings files show
               // only the first 3 settings paths; 3 calendar files and 2 category files leave the
               // third row's category empty.
               int FoundFileCount = FoundFiles.Length;
               FoundFiles = Directory.GetFiles(mBackupPath, "Category*.xml");
               Array.Sort(FoundFiles);
               int MaxCT = FoundFiles.Length;
               if (MaxCT > FoundFileCount)
                    MaxCT = FoundFileCount;
               for (rowIndex = 0; rowIndex < MaxCT; rowIndex++)
               {
                    this.Browser.Rows[rowIndex].Cells[categoryColumn.Index].Value = FoundFiles[rowIndex];
               }
               FoundFiles = Directory.GetFiles(mBackupPath, "Settings*.xml");
               Array.Sort(FoundFiles);

               MaxCT = FoundFiles.Length;
               if (MaxCT > FoundFileCount)
                    MaxCT = FoundFileCount;
               for (rowIndex = 0; rowIndex < MaxCT; rowIndex++)
               {
                    this.Browser.Rows[rowIndex].Cells[settingColumn.Index].Value = FoundFiles[rowIndex];
               }
               FoundFiles = Directory.GetFiles(mBackupPath, "Contact*.xml");
               Array.Sort(FoundFiles);

               MaxCT = FoundFiles.Length;
               if (MaxCT > FoundFileCount)
                    MaxCT = FoundFileCount;
               for (rowIndex = 0; rowIndex < MaxCT; rowIndex++)
               {
                    this.Browser.Rows[rowIndex].Cells[contactColumn.Index].Value = FoundFiles[rowIndex];
               }
               FoundFiles = Directory.GetFiles(mBackupPath, "FamilyCelebration*.xml");
               Array.Sort(FoundFiles);

               MaxCT = FoundFiles.Length;
               if (MaxCT > FoundFileCount)
                    MaxCT = FoundFileCount;
               for (rowIndex = 0; rowIndex < MaxCT; rowIndex++)
               {
                    this.Browser.Rows[rowIndex].Cells[familyCelebrationColumn.Index].Value = FoundFiles[rowIndex];
               }

               // The sort runs after every cell is filled, so each row moves whole and its pairing
               // stays intact. Newest comes first, and the header glyph is set by hand to match.
               Browser.Sort(dateColumn, System.ComponentModel.ListSortDirection.Descending);
               dateColumn.HeaderCell.SortGlyphDirection = SortOrder.Descending;
          }

          /// <summary>
          /// Selecting a record confirms the choice only while the OK button is visible; otherwise
          /// nothing happens.
          /// </summary>
          private void Browser_RecSelectCommand(object sender, EventArgs e)
          {
               if (OkBtn.Visible)
               {
                    this.OkBtn_Click(sender, e);
               }
          }

          protected override void Dispose(bool disposing)
          {
               if (disposing && (components != null))
               {
                    components.Dispose();
               }
               base.Dispose(disposing);
          }

          /// <summary>
          /// Designer layout. It adds the columns in the order date, calendar, category, setting,
          /// contact, family celebration. It hooks up the Load and RecSelectCommand handlers, so
          /// removing those lines would stop the grid from being filled or the selection from being
          /// confirmed.
          /// </summary>
          private void InitializeComponent()
          {
               this.components = new System.ComponentModel.Container();
               System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectSavedFilesBrowser));
               System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
               System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
               this.Browser = new Cobra.Custom.CBrowserGrid();
               this.dateColumn = new Cobra.Custom.DateColumn();
               this.calendarColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.categoryColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.settingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.contactColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.familyCelebrationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
               this.FunctionPanel.SuspendLayout();
               this.DataPanel.SuspendLayout();
               this.ButtonsPanel.SuspendLayout();
               this.MainPanel.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.Browser)).BeginInit();
               this.SuspendLayout();
               // 
               // FunctionPanel
               // 
               resources.ApplyResources(this.FunctionPanel, "FunctionPanel");
               // 
               // DataPanel
               // 
               this.DataPanel.Controls.Add(this.Browser);
               resources.ApplyResources(this.DataPanel, "DataPanel");
               // 
               // ButtonsPanel
               // 
               resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
               // 
               // FilterPanel
               // 
               resources.ApplyResources(this.FilterPanel, "FilterPanel");
               // 
               // SelectPanel
               // 
               resources.ApplyResources(this.SelectPanel, "SelectPanel");
               // 
               // MainPanel
               // 
               resources.ApplyResources(this.MainPanel, "MainPanel");
               // 
               // Browser
               // 
               dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(237, 232, 216);
               this.Browser.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
               this.Browser.BackgroundColor = System.Drawing.Color.White;
               this.Browser.BorderStyle = System.Windows.Forms.BorderStyle.None;
               dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
               dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
               dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F);
               dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
               dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
               dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
               this.Browser.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
               this.Browser.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
               this.Browser.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
               this.dateColumn,
               this.calendarColumn,
               this.categoryColumn,
               this.settingColumn,
               this.contactColumn,
               this.familyCelebrationColumn});
               resources.ApplyResources(this.Browser, "Browser");
               this.Browser.MultiSelect = false;
               this.Browser.Name = "Browser";
               this.Browser.ShowDelete = false;
               this.Browser.ShowInsert = false;
               this.Browser.ShowOpen = false;
               this.Browser.ShowRefresh = false;
               this.Browser.RecSelectCommand += new System.EventHandler(this.Browser_RecSelectCommand);
               // 
               // dateColumn
               // 
               this.dateColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
               this.dateColumn.DisplayFormat = Cobra.Util.CDateTimeField.DisplayFormats.DateTime;
               resources.ApplyResources(this.dateColumn, "dateColumn");
               this.dateColumn.Name = "dateColumn";
               // 
               // calendarColumn
               // 
               resources.ApplyResources(this.calendarColumn, "calendarColumn");
               this.calendarColumn.Name = "calendarColumn";
               // 
               // categoryColumn
               // 
               resources.ApplyResources(this.categoryColumn, "categoryColumn");
               this.categoryColumn.Name = "categoryColumn";
               // 
               // settingColumn
               // 
               resources.ApplyResources(this.settingColumn, "settingColumn");
               this.settingColumn.Name = "settingColumn";
               // 
               // contactColumn
               // 
               resources.ApplyResources(this.contactColumn, "contactColumn");
               this.contactColumn.Name = "contactColumn";
               // 
               // familyCelebrationColumn
               // 
               resources.ApplyResources(this.familyCelebrationColumn, "familyCelebrationColumn");
               this.familyCelebrationColumn.Name = "familyCelebrationColumn";
               // 
               // SelectSavedFilesBrowser
               // 
               resources.ApplyResources(this, "$this");
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
               this.KeyPreview = true;
               this.Name = "SelectSavedFilesBrowser";
               this.ShowInfoLabel = false;
               this.Load += new System.EventHandler(this.SelectSavedFilesBrowser_Load);
               this.FunctionPanel.ResumeLayout(false);
               this.DataPanel.ResumeLayout(false);
               this.ButtonsPanel.ResumeLayout(false);
               this.MainPanel.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.Browser)).EndInit();
               this.ResumeLayout(false);
          }

          /// <summary>
          /// The grid and its columns. The column objects' Index values are used as cell positions
          /// in the load handler and the getters.
          /// </summary>
          private Cobra.Custom.CBrowserGrid Browser;
          private Cobra.Custom.DateColumn dateColumn;
          private System.Windows.Forms.DataGridViewTextBoxColumn calendarColumn;
          private System.Windows.Forms.DataGridViewTextBoxColumn categoryColumn;
          private System.Windows.Forms.DataGridViewTextBoxColumn settingColumn;
          private System.Windows.Forms.DataGridViewTextBoxColumn contactColumn;
          private System.Windows.Forms.DataGridViewTextBoxColumn familyCelebrationColumn;
          private System.ComponentModel.IContainer components = null;
     }
}
