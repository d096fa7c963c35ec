using System;
using System.Windows.Forms;
using Cobra.Base;

namespace CalendarTray
{
    partial class ErrorLogViewer
    {
        #region Wunderbar Created Code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.memoBox = new System.Windows.Forms.TextBox();
            this.fileNameLabel = new System.Windows.Forms.Label();
            this.logLabel = new System.Windows.Forms.Label();
            this.DataPanel.SuspendLayout();
            this.FunctionPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.memoBox);
            this.DataPanel.Size = new System.Drawing.Size(852, 472);
            // 
            // FilterPanel
            // 
            this.FilterPanel.Location = new System.Drawing.Point(0, 433);
            this.FilterPanel.Size = new System.Drawing.Size(852, 39);
            // 
            // FunctionPanel
            // 
            this.FunctionPanel.Controls.Add(this.logLabel);
            this.FunctionPanel.Controls.Add(this.fileNameLabel);
            this.FunctionPanel.Location = new System.Drawing.Point(0, 472);
            this.FunctionPanel.Size = new System.Drawing.Size(852, 39);
            this.FunctionPanel.Controls.SetChildIndex(this.fileNameLabel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.logLabel, 0);
            this.FunctionPanel.Controls.SetChildIndex(this.ButtonsPanel, 0);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Location = new System.Drawing.Point(759, 1);
            // 
            // MainPanel
            // 
            this.MainPanel.Size = new System.Drawing.Size(852, 511);
            // 
            // memoBox
            // 
            this.memoBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoBox.Location = new System.Drawing.Point(0, 0);
            this.memoBox.Multiline = true;
            this.memoBox.Name = "memoBox";
            this.memoBox.ReadOnly = true;
            this.memoBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoBox.Size = new System.Drawing.Size(852, 472);
            this.memoBox.TabIndex = 0;
            this.memoBox.WordWrap = false;
            // 
            // fileNameLabel
            // 
            this.fileNameLabel.AutoSize = true;
            this.fileNameLabel.Location = new System.Drawing.Point(93, 14);
            this.fileNameLabel.Name = "fileNameLabel";
            this.fileNameLabel.Size = new System.Drawing.Size(50, 13);
            this.fileNameLabel.TabIndex = 6;
            this.fileNameLabel.Text = "<fájlnév>";
            this.fileNameLabel.Visible = false;
            // 
            // logLabel
            // 
            this.logLabel.AutoSize = true;
            this.logLabel.Location = new System.Drawing.Point(13, 14);
            this.logLabel.Name = "logLabel";
            this.logLabel.Size = new System.Drawing.Size(74, 13);
            this.logLabel.TabIndex = 7;
            this.logLabel.Text = "Hibanapló fájl:";
            this.logLabel.Visible = false;
            // 
            // ErrorLogViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 566);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.KeyPreview = true;
            this.Name = "ErrorLogViewer";
            this.Text = "Hibanapló";
            this.Shown += new System.EventHandler(this.ErrorLogViewer_Shown);
            this.Load += new System.EventHandler(this.ErrorLogViewer_Load);
            this.DataPanel.ResumeLayout(false);
            this.DataPanel.PerformLayout();
            this.FunctionPanel.ResumeLayout(false);
            this.FunctionPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox memoBox;
        private System.Windows.Forms.Label fileNameLabel;
        private System.Windows.Forms.Label logLabel;


        #endregion
    }
}
