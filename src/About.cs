/*
 * Displays a fixed-size modal box with the product name, version and a short description. The
 * labels get the application's product data once the layout is built, and the single button closes
 * the box with OK on both Enter and Escape.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CalendarTray
{
    /// <summary>
    /// Névjegy: the product name, its version and a short description.
    /// </summary>
    public class About : Form
    {
        #region Fields
        private Label productLabel;
        private Label versionLabel;
        private Label descriptionLabel;
        private Button okBtn;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public About()
        {
            InitializeComponent();
            productLabel.Text = Application.ProductName;
            versionLabel.Text = "Verzió: " + Application.ProductVersion;
        }
        #endregion

        #region Designer
        /// <summary>
        /// components is never assigned here, so only the base form's disposal runs.
        /// </summary>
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
            this.productLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.okBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // productLabel
            // 
            this.productLabel.AutoSize = true;
            this.productLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.productLabel.Location = new System.Drawing.Point(16, 16);
            this.productLabel.Name = "productLabel";
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(18, 44);
            this.versionLabel.Name = "versionLabel";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Location = new System.Drawing.Point(18, 70);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(300, 60);
            this.descriptionLabel.Text = "Asztali naptár és határidőnapló: bejegyzések kategóriákkal és színekkel, "
                + "ismétlődő események, e-mail emlékeztetők, családi ünnepek, munkaszüneti napok "
                + "és névnapok, címtár.";
            // 
            // okBtn
            // 
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Location = new System.Drawing.Point(238, 140);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(80, 23);
            this.okBtn.TabIndex = 0;
            this.okBtn.Text = "Rendben";
            this.okBtn.UseVisualStyleBackColor = true;
            // 
            // About
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.okBtn;
            this.ClientSize = new System.Drawing.Size(334, 176);
            this.Controls.Add(this.productLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.okBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Névjegy";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
