/*
 * Edits the single settings row and saves it. The constructor receives the main window size for
 * the size button. Load reads the row through DataManager.LoadSettings, or makes an empty one,
 * binds both category lists and copies every non-null column into its control. OnValidate rejects
 * empty required numbers. AcceptChanges writes each control back into the row and serialises the
 * whole dataset, with its schema, to Settings.xml in the current data folder. RejectChanges
 * reverts the row edits.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Cobra.Base;

namespace CalendarTray
{
    /// <summary>
    /// Edits the program's working settings (window size, start options, repetition, categories,
    /// pattern colour, reminder address) and writes them to Settings.xml in the data folder.
    /// </summary>
    public class SettingsDialog : DialogBase
    {
        #region Fields
        private GroupBox sizeGroupBox;
        private Cobra.Custom.TextLabel widthLabel;
        private Cobra.Custom.IntegerEdit widthEdit;
        private Cobra.Custom.TextLabel heightLabel;
        private Cobra.Custom.IntegerEdit heightEdit;
        private Button currentSizeBtn;
        private CheckBox checkNewVersionCheckBox;
        private GroupBox repeatGroupBox;
        private RadioButton repeatDateRadio;
        private RadioButton repeatPeriodRadio;
        private Cobra.Custom.IntegerEdit repeatPeriodEdit;
        private Cobra.Custom.TextLabel defaultCategoryLabel;
        private ComboBox defaultCategoryComboBox;
        private Cobra.Custom.TextLabel holidayCategoryLabel;
        private ComboBox holidayCategoryComboBox;
        private Cobra.Custom.TextLabel patternColorLabel;
        private Button patternColorBtn;
        private Cobra.Custom.TextLabel emailLabel;
        private Cobra.Custom.TextEdit emailEdit;
        private ColorDialog colorDialog;
        private SettingParamDataSet settingParamDataSet = new SettingParamDataSet();
        private CategoryFormDataSet categoryFormDataSet = new CategoryFormDataSet();
        /// <summary>
        /// Stays null until Load runs, and AcceptChanges writes through it without a check.
        /// </summary>
        private SettingParamDataSet.SettingsRow settingsRow = null;
        private int windowHeight;
        private int windowWidth;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        /// <summary>
        /// The passed size is the main window's current size, offered by the size button.
        /// </summary>
        public SettingsDialog(int height, int width)
            : base()
        {
            InitializeComponent();
            windowHeight = height;
            windowWidth = width;
            // The parameters come height first, but the text shows width first.
            // SettingsDialog(600, 800) shows "800 x 600".
            currentSizeBtn.Text = string.Format("Jelenlegi méret: {0} x {1}", width, height);
        }
        #endregion

        #region Private Methods
        private void SettingsDialog_Load(object sender, EventArgs e)
        {
            settingsRow = DataManager.LoadSettings(settingParamDataSet);
            if (settingsRow == null)
            {
                // An unreadable file or one with no row: a new row is written on OK.
                settingParamDataSet.Settings.Clear();
                // Clear drops any partial rows, so the table ends with exactly one row. All of its
                // columns are null, so the steps below fall back to defaults.
                settingsRow = settingParamDataSet.Settings.NewSettingsRow();
                settingParamDataSet.Settings.AddSettingsRow(settingsRow);
            }

            // Each combo box gets its own view, so the two selections stay independent.
            categoryFormDataSet = DataManager.LoadCategory(categoryFormDataSet);
            // DisplayMember and ValueMember are set before DataSource, so each list is bound with
            // Name shown and Id as its value.
            defaultCategoryComboBox.DisplayMember = holidayCategoryComboBox.DisplayMember = "Name";
            defaultCategoryComboBox.ValueMember = holidayCategoryComboBox.ValueMember = "Id";
            defaultCategoryComboBox.DataSource = new DataView(categoryFormDataSet.LorlaliaCategory);
            holidayCategoryComboBox.DataSource = new DataView(categoryFormDataSet.LorlaliaCategory);

            // A null column leaves the matching field empty or at its default.
            if (!settingsRow.IsNull("CalendarWidth")) widthEdit.Value = settingsRow.CalendarWidth;
            if (!settingsRow.IsNull("CalendarHeight")) heightEdit.Value = settingsRow.CalendarHeight;
            if (!settingsRow.IsNull("IsCheckNewVersion")) checkNewVersionCheckBox.Checked = settingsRow.IsCheckNewVersion;
            // A null IsRepeatDate counts as true, so a fresh row starts with the date option
            // checked and the count field disabled.
            repeatDateRadio.Checked = settingsRow.IsNull("IsRepeatDate") || settingsRow.IsRepeatDate;
            repeatPeriodRadio.Checked = !repeatDateRadio.Checked;
            if (!settingsRow.IsNull("RepeatPeriod")) repeatPeriodEdit.Value = settingsRow.RepeatPeriod;
            if (!settingsRow.IsNull("DefaultCategory")) defaultCategoryComboBox.SelectedValue = settingsRow.DefaultCategory;
            if (!settingsRow.IsNull("HolidayCategory")) holidayCategoryComboBox.SelectedValue = settingsRow.HolidayCategory;
            // The colour is stored as an ARGB int and read back with FromArgb, matching the ToArgb
            // call in AcceptChanges. A missing value shows as gray.
            patternColorBtn.BackColor = settingsRow.IsNull("PatternColor") ? Color.Gray : Color.FromArgb(settingsRow.PatternColor);
            if (!settingsRow.IsNull("EmailAddress")) emailEdit.Value = settingsRow.EmailAddress;
            // Setting the radio above fires CheckedChanged only when its state actually changes,
            // so the enabled state is set here explicitly.
            repeatPeriodEdit.Enabled = repeatPeriodRadio.Checked;
        }

        private void currentSizeBtn_Click(object sender, EventArgs e)
        {
            // These are the sizes passed to the constructor, not the current size of the window.
            widthEdit.Value = windowWidth;
            heightEdit.Value = windowHeight;
        }

        private void repeatPeriodRadio_CheckedChanged(object sender, EventArgs e)
        {
            repeatPeriodEdit.Enabled = repeatPeriodRadio.Checked;
        }

        private void patternColorBtn_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the current swatch, so Cancel leaves the colour unchanged.
            colorDialog.Color = patternColorBtn.BackColor;
            if (colorDialog.ShowDialog(this) == DialogResult.OK)
                patternColorBtn.BackColor = colorDialog.Color;
        }

        /// <summary>
        /// The window size and the repeat count are required.
        /// </summary>
        protected override void OnValidate()
        {
            // The casts to int in AcceptChanges read these three values, so they must not be empty
            // when OK is accepted.
            if (widthEdit.DataField.IsNull || heightEdit.DataField.IsNull || repeatPeriodEdit.DataField.IsNull)
            {
                throw new InvalidValueException(CMessageBox.MsgErrNotNull);
            }
        }
        #endregion

        #region Form Function Methods
        protected override void AcceptChanges()
        {
            settingsRow.CalendarWidth = (int)widthEdit.Value;
            settingsRow.CalendarHeight = (int)heightEdit.Value;
            settingsRow.IsCheckNewVersion = checkNewVersionCheckBox.Checked;
            settingsRow.IsRepeatDate = repeatDateRadio.Checked;
            settingsRow.RepeatPeriod = (int)repeatPeriodEdit.Value;
            // With no selection, for example an empty category list, the column keeps its loaded
            // value, or null in a fresh row.
            if (defaultCategoryComboBox.SelectedValue != null)
                settingsRow.DefaultCategory = (int)defaultCategoryComboBox.SelectedValue;
            if (holidayCategoryComboBox.SelectedValue != null)
                settingsRow.HolidayCategory = (int)holidayCategoryComboBox.SelectedValue;
            settingsRow.PatternColor = patternColorBtn.BackColor.ToArgb();
            // An empty address is saved as an empty string, not as null.
            settingsRow.EmailAddress = emailEdit.DataField.IsNull ? string.Empty : emailEdit.Value.ToString();

            // Written with the schema, as DataManager.LoadSettings reads it back.
            StringWriter sw = new StringWriter();
            // The whole dataset is written, including the schema with column types, so the int,
            // bool and double values keep their types on reload.
            settingParamDataSet.WriteXml(sw, XmlWriteMode.WriteSchema);
            // The file is overwritten every time, and the path is built with a backslash
            // separator.
            File.WriteAllText(DataManager.CurrentDataPath + "\\Settings.xml", sw.ToString());
        }

        protected override void RejectChanges()
        {
            // Only in-memory row values are reverted. The file changes only in AcceptChanges.
            settingParamDataSet.RejectChanges();
        }

        /// <summary>
        /// This always returns true, so OK always rewrites the file.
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
        /// The two radio buttons share repeatGroupBox, which makes them mutually exclusive.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sizeGroupBox = new System.Windows.Forms.GroupBox();
            this.widthLabel = new Cobra.Custom.TextLabel();
            this.widthEdit = new Cobra.Custom.IntegerEdit();
            this.heightLabel = new Cobra.Custom.TextLabel();
            this.heightEdit = new Cobra.Custom.IntegerEdit();
            this.currentSizeBtn = new System.Windows.Forms.Button();
            this.checkNewVersionCheckBox = new System.Windows.Forms.CheckBox();
            this.repeatGroupBox = new System.Windows.Forms.GroupBox();
            this.repeatDateRadio = new System.Windows.Forms.RadioButton();
            this.repeatPeriodRadio = new System.Windows.Forms.RadioButton();
            this.repeatPeriodEdit = new Cobra.Custom.IntegerEdit();
            this.defaultCategoryLabel = new Cobra.Custom.TextLabel();
            this.defaultCategoryComboBox = new System.Windows.Forms.ComboBox();
            this.holidayCategoryLabel = new Cobra.Custom.TextLabel();
            this.holidayCategoryComboBox = new System.Windows.Forms.ComboBox();
            this.patternColorLabel = new Cobra.Custom.TextLabel();
            this.patternColorBtn = new System.Windows.Forms.Button();
            this.emailLabel = new Cobra.Custom.TextLabel();
            this.emailEdit = new Cobra.Custom.TextEdit();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.FunctionPanel.SuspendLayout();
            this.DataPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.sizeGroupBox.SuspendLayout();
            this.repeatGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataPanel
            // 
            this.DataPanel.Controls.Add(this.sizeGroupBox);
            this.DataPanel.Controls.Add(this.checkNewVersionCheckBox);
            this.DataPanel.Controls.Add(this.repeatGroupBox);
            this.DataPanel.Controls.Add(this.defaultCategoryLabel);
            this.DataPanel.Controls.Add(this.defaultCategoryComboBox);
            this.DataPanel.Controls.Add(this.holidayCategoryLabel);
            this.DataPanel.Controls.Add(this.holidayCategoryComboBox);
            this.DataPanel.Controls.Add(this.patternColorLabel);
            this.DataPanel.Controls.Add(this.patternColorBtn);
            this.DataPanel.Controls.Add(this.emailLabel);
            this.DataPanel.Controls.Add(this.emailEdit);
            // 
            // sizeGroupBox
            // 
            this.sizeGroupBox.Controls.Add(this.widthLabel);
            this.sizeGroupBox.Controls.Add(this.widthEdit);
            this.sizeGroupBox.Controls.Add(this.heightLabel);
            this.sizeGroupBox.Controls.Add(this.heightEdit);
            this.sizeGroupBox.Controls.Add(this.currentSizeBtn);
            this.sizeGroupBox.Location = new System.Drawing.Point(10, 8);
            this.sizeGroupBox.Name = "sizeGroupBox";
            this.sizeGroupBox.Size = new System.Drawing.Size(400, 78);
            this.sizeGroupBox.TabIndex = 0;
            this.sizeGroupBox.TabStop = false;
            this.sizeGroupBox.Text = "Naptár ablak mérete";
            // 
            // widthLabel
            // 
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new System.Drawing.Point(12, 24);
            this.widthLabel.Name = "widthLabel";
            this.widthLabel.Text = "Szélesség:";
            // 
            // widthEdit
            // 
            this.widthEdit.Location = new System.Drawing.Point(90, 21);
            this.widthEdit.Name = "widthEdit";
            this.widthEdit.Size = new System.Drawing.Size(60, 20);
            this.widthEdit.TabIndex = 0;
            // 
            // heightLabel
            // 
            this.heightLabel.AutoSize = true;
            this.heightLabel.Location = new System.Drawing.Point(12, 50);
            this.heightLabel.Name = "heightLabel";
            this.heightLabel.Text = "Magasság:";
            // 
            // heightEdit
            // 
            this.heightEdit.Location = new System.Drawing.Point(90, 47);
            this.heightEdit.Name = "heightEdit";
            this.heightEdit.Size = new System.Drawing.Size(60, 20);
            this.heightEdit.TabIndex = 1;
            // 
            // currentSizeBtn
            // 
            this.currentSizeBtn.Location = new System.Drawing.Point(170, 20);
            this.currentSizeBtn.Name = "currentSizeBtn";
            this.currentSizeBtn.Size = new System.Drawing.Size(218, 23);
            this.currentSizeBtn.TabIndex = 2;
            this.currentSizeBtn.UseVisualStyleBackColor = true;
            this.currentSizeBtn.Click += new System.EventHandler(this.currentSizeBtn_Click);
            // 
            // checkNewVersionCheckBox
            // 
            this.checkNewVersionCheckBox.AutoSize = true;
            this.checkNewVersionCheckBox.Location = new System.Drawing.Point(22, 94);
            this.checkNewVersionCheckBox.Name = "checkNewVersionCheckBox";
            this.checkNewVersionCheckBox.TabIndex = 1;
            this.checkNewVersionCheckBox.Text = "Új verzió keresése induláskor";
            // 
            // repeatGroupBox
            // 
            this.repeatGroupBox.Controls.Add(this.repeatDateRadio);
            this.repeatGroupBox.Controls.Add(this.repeatPeriodRadio);
            this.repeatGroupBox.Controls.Add(this.repeatPeriodEdit);
            this.repeatGroupBox.Location = new System.Drawing.Point(10, 142);
            this.repeatGroupBox.Name = "repeatGroupBox";
            this.repeatGroupBox.Size = new System.Drawing.Size(400, 72);
            this.repeatGroupBox.TabIndex = 3;
            this.repeatGroupBox.TabStop = false;
            this.repeatGroupBox.Text = "Bejegyzések ismétlése";
            // 
            // repeatDateRadio
            // 
            this.repeatDateRadio.AutoSize = true;
            this.repeatDateRadio.Location = new System.Drawing.Point(12, 20);
            this.repeatDateRadio.Name = "repeatDateRadio";
            this.repeatDateRadio.TabIndex = 0;
            this.repeatDateRadio.Text = "Ismétlés az év végéig";
            // 
            // repeatPeriodRadio
            // 
            this.repeatPeriodRadio.AutoSize = true;
            this.repeatPeriodRadio.Location = new System.Drawing.Point(12, 44);
            this.repeatPeriodRadio.Name = "repeatPeriodRadio";
            this.repeatPeriodRadio.TabIndex = 1;
            this.repeatPeriodRadio.Text = "Ismétlések száma:";
            this.repeatPeriodRadio.CheckedChanged += new System.EventHandler(this.repeatPeriodRadio_CheckedChanged);
            // 
            // repeatPeriodEdit
            // 
            this.repeatPeriodEdit.Location = new System.Drawing.Point(170, 43);
            this.repeatPeriodEdit.Name = "repeatPeriodEdit";
            this.repeatPeriodEdit.Size = new System.Drawing.Size(60, 20);
            this.repeatPeriodEdit.TabIndex = 2;
            // 
            // defaultCategoryLabel
            // 
            this.defaultCategoryLabel.AutoSize = true;
            this.defaultCategoryLabel.Location = new System.Drawing.Point(20, 228);
            this.defaultCategoryLabel.Name = "defaultCategoryLabel";
            this.defaultCategoryLabel.Text = "Alapértelmezett kategória:";
            // 
            // defaultCategoryComboBox
            // 
            this.defaultCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.defaultCategoryComboBox.Location = new System.Drawing.Point(180, 225);
            this.defaultCategoryComboBox.Name = "defaultCategoryComboBox";
            this.defaultCategoryComboBox.Size = new System.Drawing.Size(230, 21);
            this.defaultCategoryComboBox.TabIndex = 4;
            // 
            // holidayCategoryLabel
            // 
            this.holidayCategoryLabel.AutoSize = true;
            this.holidayCategoryLabel.Location = new System.Drawing.Point(20, 256);
            this.holidayCategoryLabel.Name = "holidayCategoryLabel";
            this.holidayCategoryLabel.Text = "Ünnepnapok kategóriája:";
            // 
            // holidayCategoryComboBox
            // 
            this.holidayCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.holidayCategoryComboBox.Location = new System.Drawing.Point(180, 253);
            this.holidayCategoryComboBox.Name = "holidayCategoryComboBox";
            this.holidayCategoryComboBox.Size = new System.Drawing.Size(230, 21);
            this.holidayCategoryComboBox.TabIndex = 5;
            // 
            // patternColorLabel
            // 
            this.patternColorLabel.AutoSize = true;
            this.patternColorLabel.Location = new System.Drawing.Point(20, 286);
            this.patternColorLabel.Name = "patternColorLabel";
            this.patternColorLabel.Text = "Minta színe:";
            // 
            // patternColorBtn
            // 
            this.patternColorBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.patternColorBtn.Location = new System.Drawing.Point(180, 281);
            this.patternColorBtn.Name = "patternColorBtn";
            this.patternColorBtn.Size = new System.Drawing.Size(60, 23);
            this.patternColorBtn.TabIndex = 6;
            this.patternColorBtn.Click += new System.EventHandler(this.patternColorBtn_Click);
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(20, 316);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Text = "Emlékeztető e-mail címe:";
            // 
            // emailEdit
            // 
            this.emailEdit.Location = new System.Drawing.Point(180, 313);
            this.emailEdit.Name = "emailEdit";
            this.emailEdit.Size = new System.Drawing.Size(230, 20);
            this.emailEdit.TabIndex = 7;
            // 
            // colorDialog
            // 
            this.colorDialog.FullOpen = true;
            // 
            // SettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 387);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SettingsDialog";
            this.Text = "Működési beállítások";
            this.Load += new System.EventHandler(this.SettingsDialog_Load);
            this.FunctionPanel.ResumeLayout(false);
            this.DataPanel.ResumeLayout(false);
            this.DataPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.sizeGroupBox.ResumeLayout(false);
            this.sizeGroupBox.PerformLayout();
            this.repeatGroupBox.ResumeLayout(false);
            this.repeatGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
