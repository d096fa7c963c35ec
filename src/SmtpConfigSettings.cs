using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Cobra.Util;
using ClicXoftLicence.Licence;

namespace CalendarTray
{
    /// <summary>
    /// Holds the first row of the per-user SMTP settings file; every getter returns an empty string
    /// or 0 instead of throwing when no row is loaded or a field is null.
    /// </summary>
    public class SmtpConfigSettings
    {
        private SmtpConfigDialogDataSet smtpConfigDialogDataSet = new SmtpConfigDialogDataSet();
        private SmtpConfigDialogDataSet.SmtpDatabaseRow edr = null;
        private string path = string.Empty;

        public string SmtpHost
        {
            get
            {
                if (edr == null || edr.IsSmtpHostNull()) return string.Empty;
                return edr.SmtpHost;
            }
        }
        public string SmtpLoginName
        {
            get
            {
                if (edr == null || edr.IsSmtpLoginNameNull()) return string.Empty;
                return edr.SmtpLoginName;
            }
        }
        public string SmtpPassword
        {
            get
            {
                if (edr == null || edr.IsSmtpPasswordNull()) return string.Empty;
                // The stored value is encrypted, so it is decrypted on every read and the row
                // itself never holds plain text.
                return StringEncryption.Decrypt(edr.SmtpPassword, "ENCRYPTION_KEY_PLACEHOLDER");
            }
        }
        public string FromAddress
        {
            get
            {
                if (edr == null || edr.IsFromAddressNull()) return string.Empty;
                return edr.FromAddress;
            }
        }
        public string ToAddress
        {
            get
            {
                if (edr == null || edr.IsToAddressNull()) return string.Empty;
                return edr.ToAddress;
            }
        }
        public int SmtpPort
        {
            get
            {
                // Zero means no port was saved; callers must treat it as unset rather than as a
                // real port.
                if (edr == null || edr.IsSmtpPortNull()) return 0;
                return edr.SmtpPort;
            }
        }
        public void Load()
        {

            // The file lives under the per-user application data folder, so each Windows user has
            // separate settings.
            path = GetDirectory() + @"\Smtp.settings";
            if (File.Exists(path))
            {
                StreamReader sr = new StreamReader(path);
                string Xmlstring = sr.ReadToEnd();
                sr.Close();
                try
                {

                    // A parse failure is swallowed below, leaving edr null if the row was never
                    // assigned, so the getters fall back to empty values.
                    PluginParam.ReadXml(smtpConfigDialogDataSet, Xmlstring);
                    if (smtpConfigDialogDataSet.SmtpDatabase.Rows.Count == 0)
                    {
                        MakeNewSmtpDatabaseRow();
                    }
                    else
                    {
                        // Only the first row is used; any extra rows in the file are ignored.
                        edr = (SmtpConfigDialogDataSet.SmtpDatabaseRow)smtpConfigDialogDataSet.SmtpDatabase.Rows[0];

                    }
                }
                catch { }
            }
            else { MakeNewSmtpDatabaseRow(); }        
        }

        /// <summary>
        /// Creates the folder when absent, so callers can write the settings file without checking
        /// first.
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
        /// Adds an empty row so edr is never null after a missing file or an empty table.
        /// </summary>
        private void MakeNewSmtpDatabaseRow()
        {
            edr = smtpConfigDialogDataSet.SmtpDatabase.NewSmtpDatabaseRow();
            smtpConfigDialogDataSet.SmtpDatabase.AddSmtpDatabaseRow(edr);
        }
    }
}
