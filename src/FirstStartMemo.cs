/*
 * Shows a fixed dialog telling the user which folder holds the calendar's data. The folder comes
 * from DataManager.CurrentDataPath and is placed into the label text when the form is constructed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalendarTray
{
    /// <summary>
    /// Note shown once, at the first start in built-in mode: where the data is kept.
    /// </summary>
    public class FirstStartMemo : Form
    {
        #region Fields
        private Label memoLabel;
        private Button okBtn;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public FirstStartMemo()
        {
            InitializeComponent();
            // The path is read once, here, so the text shows the folder that is set when the form
            // is created.
            memoLabel.Text = "Üdvözöljük a naptár első indításakor!\r\n\r\n"
                + "A naptár adatai (bejegyzések, kategóriák, címtár, beállítások) a felhasználói mappájában, "
                + "a " + DataManager.CurrentDataPath + " mappában tárolódnak.";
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
        /// okBtn is both AcceptButton and CancelButton and has DialogResult OK, so Enter, Esc and a
        /// click all close the dialog with OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.memoLabel = new System.Windows.Forms.Label();
            this.okBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // memoLabel
            // 
            this.memoLabel.Location = new System.Drawing.Point(16, 16);
            this.memoLabel.Name = "memoLabel";
            this.memoLabel.Size = new System.Drawing.Size(340, 120);
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(276, 146);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(80, 23);
            this.okBtn.TabIndex = 0;
            this.okBtn.Text = "Rendben";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // FirstStartMemo
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.okBtn;
            this.ClientSize = new System.Drawing.Size(372, 182);
            this.Controls.Add(this.memoLabel);
            this.Controls.Add(this.okBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirstStartMemo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Első indítás";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
