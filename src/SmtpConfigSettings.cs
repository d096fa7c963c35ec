/*
 * Loads SMTP mail settings from an XML file under the user's application-data folder into a typed
 * data set, and exposes the first row's fields as read-only properties. Load must run before the
 * properties return stored values. Until then, or when no row was read, each getter returns an
 * empty string or zero. Load builds the path through GetDirectory, reads the whole file, and fills
 * the data set through PluginParam.ReadXml. A missing file or an empty table gets a fresh blank
 * row instead.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Cobra.Util;
using ClicXoftLicence.Licence;

namespace CalendarTray
{
    public class SmtpConfigSettings
    {
        private SmtpConfigDialogDataSet smtpConfigDialogDataSet = new SmtpConfigDialogDataSet();
        /// <summary>
        /// The one row that every getter reads; it stays null until Load assigns it.
        /// </summary>
        private SmtpConfigDialogDataSet.SmtpDatabaseRow smtpRow = null;
        private string path = string.Empty;

        public string SmtpHost
        {
            get
            {
                if (smtpRow == null || smtpRow.IsSmtpHostNull()) return string.Empty;
                return smtpRow.SmtpHost;
            }
        }
        public string SmtpLoginName
        {
            get
            {
                if (smtpRow == null || smtpRow.IsSmtpLoginNameNull()) return string.Empty;
                return smtpRow.SmtpLoginName;
            }
        }
        public string SmtpPassword
        {
            get
            {
                if (smtpRow == null || smtpRow.IsSmtpPasswordNull()) return string.Empty;
                // Each read decrypts the stored column value anew with a fixed key, and nothing
                // decrypted is cached.
                return StringEncryption.Decrypt(smtpRow.SmtpPassword, "ENCRYPTION_KEY_PLACEHOLDER");
            }
        }
        public string FromAddress
        {
            get
            {
                if (smtpRow == null || smtpRow.IsFromAddressNull()) return string.Empty;
                return smtpRow.FromAddress;
            }
        }
        public string ToAddress
        {
            get
            {
                if (smtpRow == null || smtpRow.IsToAddressNull()) return string.Empty;
                return smtpRow.ToAddress;
            }
        }
        public int SmtpPort
        {
            get
            {
                // Zero marks an unset port, because the column may hold null.
                if (smtpRow == null || smtpRow.IsSmtpPortNull()) return 0;
                return smtpRow.SmtpPort;
            }
        }
        public void Load()
        {

            // For example, with company name A and product name B, the file is Smtp.settings
            // inside the A\B folder under application data.
            path = GetDirectory() + @"\Smtp.settings";
            if (File.Exists(path))
            {
                StreamReader sr = new StreamReader(path);
                string Xmlstring = sr.ReadToEnd();
                sr.Close();
                try
                {

                    // A parse failure is swallowed below, leaving smtpRow null if the row was never
                    // assigned, so the getters fall back to empty values.
                    PluginParam.ReadXml(smtpConfigDialogDataSet, Xmlstring);
                    if (smtpConfigDialogDataSet.SmtpDatabase.Rows.Count == 0)
                    {
                        MakeNewSmtpDatabaseRow();
                    }
                    else
                    {
                        // Only the first row is used, and any further rows are ignored.
                        smtpRow = (SmtpConfigDialogDataSet.SmtpDatabaseRow)smtpConfigDialogDataSet.SmtpDatabase.Rows[0];

                    }
                }
                catch { }
            }
            else { MakeNewSmtpDatabaseRow(); }        
        }

        /// <summary>
        /// The folder is created on demand, so the returned path exists even on first run.
        /// </summary>
        public string GetDirectory()
        {
            //get the current user's filepath
            string directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), System.Windows.Forms.Application.CompanyName);
            //append the application name to the path
            directory = Path.Combine(directory, System.Windows.Forms.Application.ProductName);
            //check whether the filepath exists
            if (!Directory.Exists(directory))
            {
                //create the directory
                Directory.CreateDirectory(directory);
            }
            return directory;
        }
        /// <summary>
        /// Adds an empty row so smtpRow is never null after a missing file or an empty table.
        /// </summary>
        private void MakeNewSmtpDatabaseRow()
        {
            smtpRow = smtpConfigDialogDataSet.SmtpDatabase.NewSmtpDatabaseRow();
            // Adding the row attaches it to the table. Its columns stay null, so the getters
            // return their defaults.
            smtpConfigDialogDataSet.SmtpDatabase.AddSmtpDatabaseRow(smtpRow);
        }
    }
}
