/*
 * Edits the SMTP settings kept as XML in a per-user application data file. Load reads the file
 * into a typed dataset, takes its first row or creates a blank one, and copies the values into the
 * edit controls, decrypting the password. OnValidate requires all five fields and a matching
 * password retype. AcceptChanges writes the values back to the row, encrypts the password, and
 * saves the whole dataset with its schema to the same path. Load sets both path and smtpRow, so it
 * must run before AcceptChanges.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Cobra.Base;
using CalendarTray.Properties;
using Cobra.Util;
using Licence = ClicXoftLicence.Licence;

namespace CalendarTray
{
     public class SmtpConfigDialog : DialogBase
     {
          public SmtpConfigDialog()
               : base()
          {
               InitializeComponent();
          }

          private void SmtpConfigDialog_Load(object sender, EventArgs e)
          {
               // The path is kept in a field because AcceptChanges writes back to this same file;
               // GetDirectory creates the folder if it is missing.
               path = GetDirectory() + "\\Smtp.settings";

               if (File.Exists(path))
               {
                    // The whole file is read into a string first, because the parsing helper takes
                    // the text and not a stream.
                    StreamReader sr = new StreamReader(path);
                    string data = sr.ReadToEnd();
                    sr.Close();
                    // Unreadable or malformed content is ignored and leaves smtpRow null, and the
                    // check below then starts a blank row.
                    try
                    {
                         PluginParam.ReadXml(smtpConfigDialogDataSet, data);

                         // A file that parses but holds no rows gets a fresh blank row.
                         if (smtpConfigDialogDataSet.SmtpDatabase.Rows.Count == 0)
                         {
                              MakeNewSmtpDatabaseRow();
                         }
                         else
                         {
                              // Only the first row is edited. Any other rows stay in the dataset
                              // and are written back out on save.
                              smtpRow = (SmtpConfigDialogDataSet.SmtpDatabaseRow)smtpConfigDialogDataSet.SmtpDatabase.Rows[0];
                         }
                    }
                    catch { }
                    if (smtpRow == null)
                         MakeNewSmtpDatabaseRow();
               }
               else
               {
                    MakeNewSmtpDatabaseRow();
               }
               // Each control is set only when its column is not null, so a missing value leaves
               // that control at its default.
               if (!smtpRow.IsSmtpHostNull())
                    smtpServerEdit.Value = smtpRow.SmtpHost;
               if (!smtpRow.IsSmtpPortNull())
                    smtpPortEdit.Value = smtpRow.SmtpPort;
               if (!smtpRow.IsSmtpLoginNameNull())
                    smtpLoginNameEdit.Value = smtpRow.SmtpLoginName;
               // The password is stored encrypted, and it is decrypted with the same key string
               // that AcceptChanges uses to encrypt it. If the two keys differ, a saved password
               // can't be read back.
               if (!smtpRow.IsSmtpPasswordNull())
                    smtpPasswordEdit.Value = Licence.StringEncryption.Decrypt(smtpRow.SmtpPassword, "ENCRYPTION_KEY_PLACEHOLDER");
               if (!smtpRow.IsFromAddressNull())
                    fromAddressEdit.Value = smtpRow.FromAddress;
               // The retype box is filled with the loaded password, so saving without retyping
               // still passes the match check in OnValidate.
               smtpPasswordReTypeEdit.Value = smtpPasswordEdit.Value;

          }

          /// <summary>
          /// The new row is added to the table right away, so WriteXml saves it even when it was
          /// created as a fallback after a failed parse.
          /// </summary>
          private void MakeNewSmtpDatabaseRow()
          {
               IsNewRec = true;
               smtpRow = smtpConfigDialogDataSet.SmtpDatabase.NewSmtpDatabaseRow();
               smtpConfigDialogDataSet.SmtpDatabase.AddSmtpDatabaseRow(smtpRow);
          }

          protected override void OnValidate()
          {
               // Any one of the five required fields being empty rejects the whole dialog with the
               // shared not-null message.
               if (smtpServerEdit.DataField.IsNull || smtpPortEdit.DataField.IsNull
                   || smtpLoginNameEdit.DataField.IsNull || smtpPasswordEdit.DataField.IsNull 
                   || fromAddressEdit.DataField.IsNull)
               {
                    throw new InvalidValueException(CMessageBox.MsgErrNotNull);
               }
               // The two password boxes are compared as strings, and any difference rejects the
               // save.
               if (! smtpPasswordEdit.Value.ToString().Equals(smtpPasswordReTypeEdit.Value.ToString()))
               {
                    throw new InvalidValueException("A jelszó és a jelszó megerősítés eltér egymástól.");
               }
          }

          protected override void AcceptChanges()
          {
               smtpRow.SmtpHost = smtpServerEdit.Value.ToString();
               smtpRow.SmtpPort = (int)smtpPortEdit.Value;
               smtpRow.SmtpLoginName = smtpLoginNameEdit.Value.ToString();
               smtpRow.SmtpPassword = Licence.StringEncryption.Encrypt(smtpPasswordEdit.Value.ToString(), "ENCRYPTION_KEY_PLACEHOLDER");
               smtpRow.FromAddress = fromAddressEdit.Value.ToString();
               // ToAddress is written as an empty string on every save.
               smtpRow.ToAddress = string.Empty;

               try
               {
                    System.IO.StringWriter sw = new System.IO.StringWriter();
                    // The schema is written along with the data, so that ReadXml in Load can
                    // rebuild the typed table from the file.
                    smtpConfigDialogDataSet.WriteXml(sw, System.Data.XmlWriteMode.WriteSchema);
                    File.WriteAllText(path, sw.ToString());
               }
               catch (Exception ex)
               {
                    // Any write failure is rethrown as a generic Exception that keeps the original
                    // error as its inner exception.
                    throw new Exception("Adatmentési hiba!", ex);
               }
          }

          protected override void RejectChanges()
          {
               smtpConfigDialogDataSet.RejectChanges();
          }

          /// <summary>
          /// Always reports changes; it does not compare against the values that were loaded.
          /// </summary>
          protected override bool HasChanges()
          {
               return true;
          }

          /// <summary>
          /// Returns ApplicationData\CompanyName\ProductName, creating it when absent. It is
          /// public, so other code can find the same folder.
          /// </summary>
          public string GetDirectory()
          {
               string d = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), Application.CompanyName);
               d = System.IO.Path.Combine(d, Application.ProductName);
               if (!System.IO.Directory.Exists(d))
               {
                    System.IO.Directory.CreateDirectory(d);
               }
               return d;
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
          /// Designer layout. It hooks up the Load handler that fills the controls, and sets the
          /// dataset to IncludeSchema.
          /// </summary>
          private void InitializeComponent()
          {
               this.components = new System.ComponentModel.Container();
               System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmtpConfigDialog));
               this.splitContainer = new System.Windows.Forms.SplitContainer();
               this.groupBox2 = new System.Windows.Forms.GroupBox();
               this.fromAddressEdit = new Cobra.Custom.TextEdit();
               this.textLabel6 = new Cobra.Custom.TextLabel();
               this.textLabel8 = new Cobra.Custom.TextLabel();
               this.smtpPasswordReTypeEdit = new Cobra.Custom.TextEdit();
               this.smtpPasswordEdit = new Cobra.Custom.TextEdit();
               this.textLabel5 = new Cobra.Custom.TextLabel();
               this.smtpLoginNameEdit = new Cobra.Custom.TextEdit();
               this.textLabel4 = new Cobra.Custom.TextLabel();
               this.smtpPortEdit = new Cobra.Custom.IntegerEdit();
               this.textLabel3 = new Cobra.Custom.TextLabel();
               this.smtpServerEdit = new Cobra.Custom.TextEdit();
               this.textLabel2 = new Cobra.Custom.TextLabel();
               this.groupBox3 = new System.Windows.Forms.GroupBox();
               this.label5 = new System.Windows.Forms.Label();
               this.label4 = new System.Windows.Forms.Label();
               this.label3 = new System.Windows.Forms.Label();
               this.label2 = new System.Windows.Forms.Label();
               this.smtpConfigDialogDataSet = new SmtpConfigDialogDataSet();
               this.FunctionPanel.SuspendLayout();
               this.DataPanel.SuspendLayout();
               this.ButtonsPanel.SuspendLayout();
               this.MainPanel.SuspendLayout();
               this.splitContainer.Panel1.SuspendLayout();
               this.splitContainer.Panel2.SuspendLayout();
               this.splitContainer.SuspendLayout();
               this.groupBox2.SuspendLayout();
               this.groupBox3.SuspendLayout();
               ((System.ComponentModel.ISupportInitialize)(this.smtpConfigDialogDataSet)).BeginInit();
               this.SuspendLayout();
               // 
               // FunctionPanel
               // 
               resources.ApplyResources(this.FunctionPanel, "FunctionPanel");
               // 
               // DataPanel
               // 
               resources.ApplyResources(this.DataPanel, "DataPanel");
               this.DataPanel.Controls.Add(this.splitContainer);
               // 
               // ButtonsPanel
               // 
               resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
               // 
               // CancelBtn
               // 
               resources.ApplyResources(this.CancelBtn, "CancelBtn");
               // 
               // OkBtn
               // 
               resources.ApplyResources(this.OkBtn, "OkBtn");
               // 
               // FunctionSeparatorPanel
               // 
               resources.ApplyResources(this.FunctionSeparatorPanel, "FunctionSeparatorPanel");
               // 
               // MainPanel
               // 
               resources.ApplyResources(this.MainPanel, "MainPanel");
               // 
               // splitContainer
               // 
               resources.ApplyResources(this.splitContainer, "splitContainer");
               this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
               this.splitContainer.Name = "splitContainer";
               // 
               // splitContainer.Panel1
               // 
               this.splitContainer.Panel1.Controls.Add(this.groupBox2);
               resources.ApplyResources(this.splitContainer.Panel1, "splitContainer.Panel1");
               // 
               // splitContainer.Panel2
               // 
               this.splitContainer.Panel2.Controls.Add(this.groupBox3);
               resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
               // 
               // groupBox2
               // 
               this.groupBox2.Controls.Add(this.fromAddressEdit);
               this.groupBox2.Controls.Add(this.textLabel6);
               this.groupBox2.Controls.Add(this.textLabel8);
               this.groupBox2.Controls.Add(this.smtpPasswordReTypeEdit);
               this.groupBox2.Controls.Add(this.smtpPasswordEdit);
               this.groupBox2.Controls.Add(this.textLabel5);
               this.groupBox2.Controls.Add(this.smtpLoginNameEdit);
               this.groupBox2.Controls.Add(this.textLabel4);
               this.groupBox2.Controls.Add(this.smtpPortEdit);
               this.groupBox2.Controls.Add(this.textLabel3);
               this.groupBox2.Controls.Add(this.smtpServerEdit);
               this.groupBox2.Controls.Add(this.textLabel2);
               resources.ApplyResources(this.groupBox2, "groupBox2");
               this.groupBox2.Name = "groupBox2";
               this.groupBox2.TabStop = false;
               // 
               // fromAddressEdit
               // 
               this.fromAddressEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
               resources.ApplyResources(this.fromAddressEdit, "fromAddressEdit");
               this.fromAddressEdit.Name = "fromAddressEdit";
               // 
               // textLabel6
               // 
               resources.ApplyResources(this.textLabel6, "textLabel6");
               this.textLabel6.Name = "textLabel6";
               // 
               // textLabel8
               // 
               resources.ApplyResources(this.textLabel8, "textLabel8");
               this.textLabel8.Name = "textLabel8";
               // 
               // smtpPasswordReTypeEdit
               // 
               this.smtpPasswordReTypeEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
               resources.ApplyResources(this.smtpPasswordReTypeEdit, "smtpPasswordReTypeEdit");
               this.smtpPasswordReTypeEdit.Name = "smtpPasswordReTypeEdit";
               // 
               // smtpPasswordEdit
               // 
               this.smtpPasswordEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
               resources.ApplyResources(this.smtpPasswordEdit, "smtpPasswordEdit");
               this.smtpPasswordEdit.Name = "smtpPasswordEdit";
               // 
               // textLabel5
               // 
               resources.ApplyResources(this.textLabel5, "textLabel5");
               this.textLabel5.Name = "textLabel5";
               // 
               // smtpLoginNameEdit
               // 
               this.smtpLoginNameEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
               resources.ApplyResources(this.smtpLoginNameEdit, "smtpLoginNameEdit");
               this.smtpLoginNameEdit.Name = "smtpLoginNameEdit";
               // 
               // textLabel4
               // 
               resources.ApplyResources(this.textLabel4, "textLabel4");
               this.textLabel4.Name = "textLabel4";
               // 
               // smtpPortEdit
               // 
               this.smtpPortEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
               resources.ApplyResources(this.smtpPortEdit, "smtpPortEdit");
               this.smtpPortEdit.Name = "smtpPortEdit";
               // 
               // textLabel3
               // 
               resources.ApplyResources(this.textLabel3, "textLabel3");
               this.textLabel3.Name = "textLabel3";
               // 
               // smtpServerEdit
               // 
               this.smtpServerEdit.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
               resources.ApplyResources(this.smtpServerEdit, "smtpServerEdit");
               this.smtpServerEdit.Name = "smtpServerEdit";
               // 
               // textLabel2
               // 
               resources.ApplyResources(this.textLabel2, "textLabel2");
               this.textLabel2.Name = "textLabel2";
               // 
               // groupBox3
               // 
               this.groupBox3.Controls.Add(this.label5);
               this.groupBox3.Controls.Add(this.label4);
               this.groupBox3.Controls.Add(this.label3);
               this.groupBox3.Controls.Add(this.label2);
               resources.ApplyResources(this.groupBox3, "groupBox3");
               this.groupBox3.Name = "groupBox3";
               this.groupBox3.TabStop = false;
               // 
               // label5
               // 
               resources.ApplyResources(this.label5, "label5");
               this.label5.Name = "label5";
               // 
               // label4
               // 
               resources.ApplyResources(this.label4, "label4");
               this.label4.Name = "label4";
               // 
               // label3
               // 
               resources.ApplyResources(this.label3, "label3");
               this.label3.Name = "label3";
               // 
               // label2
               // 
               resources.ApplyResources(this.label2, "label2");
               this.label2.Name = "label2";
               // 
               // smtpConfigDialogDataSet
               // 
               this.smtpConfigDialogDataSet.DataSetName = "SmtpConfigDialogDataSet";
               this.smtpConfigDialogDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
               // 
               // SmtpConfigDialog
               // 
               resources.ApplyResources(this, "$this");
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
               this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
               this.Name = "SmtpConfigDialog";
               this.Load += new System.EventHandler(this.SmtpConfigDialog_Load);
               this.FunctionPanel.ResumeLayout(false);
               this.DataPanel.ResumeLayout(false);
               this.ButtonsPanel.ResumeLayout(false);
               this.MainPanel.ResumeLayout(false);
               this.splitContainer.Panel1.ResumeLayout(false);
               this.splitContainer.Panel2.ResumeLayout(false);
               this.splitContainer.ResumeLayout(false);
               this.groupBox2.ResumeLayout(false);
               this.groupBox2.PerformLayout();
               this.groupBox3.ResumeLayout(false);
               ((System.ComponentModel.ISupportInitialize)(this.smtpConfigDialogDataSet)).EndInit();
               this.ResumeLayout(false);
          }

          private System.Windows.Forms.GroupBox groupBox2;
          private Cobra.Custom.TextEdit smtpLoginNameEdit;
          private Cobra.Custom.TextLabel textLabel4;
          private Cobra.Custom.IntegerEdit smtpPortEdit;
          private Cobra.Custom.TextLabel textLabel3;
          private Cobra.Custom.TextEdit smtpServerEdit;
          private Cobra.Custom.TextLabel textLabel2;
          private Cobra.Custom.TextEdit smtpPasswordEdit;
          private Cobra.Custom.TextLabel textLabel5;
          private Cobra.Custom.TextLabel textLabel6;
          private Cobra.Custom.TextEdit fromAddressEdit;
          private SmtpConfigDialogDataSet smtpConfigDialogDataSet;
          private Cobra.Custom.TextEdit smtpPasswordReTypeEdit;
          private Cobra.Custom.TextLabel textLabel8;
          private System.Windows.Forms.SplitContainer splitContainer;
          private System.Windows.Forms.Label label2;
          private System.Windows.Forms.Label label3;
          private System.Windows.Forms.Label label4;
          private System.Windows.Forms.Label label5;
          private System.Windows.Forms.GroupBox groupBox3;
          private System.ComponentModel.IContainer components = null;
          /// <summary>
          /// Null until Load runs; AcceptChanges uses it without checking.
          /// </summary>
          private SmtpConfigDialogDataSet.SmtpDatabaseRow smtpRow = null;
          private string path = string.Empty;
     }
}
