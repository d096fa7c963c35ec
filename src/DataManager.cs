/*
 * Persists the program's typed DataSets as XML files with embedded schema: categories, calendar
 * entries, contacts, family celebrations and settings go in the folder held by CurrentDataPath,
 * and SMTP settings go in the application data folder. Each Load method clears the dataset passed
 * in and refills that same instance from its file. When the file is missing, it writes defaults or
 * an empty file so the next load finds one. Each Save method serializes the dataset, accepts its
 * changes and overwrites the file, and each Update method runs Save then Load on one instance. The
 * settings and SMTP loaders return a single row and swallow failures.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Cobra.Util;

namespace CalendarTray
{
    /// <summary>
    /// Every member is static, so CurrentDataPath is one folder shared by all callers; changing it
    /// redirects every later category, calendar, contact, celebration and settings load or save,
    /// but not the SMTP file or the log.
    /// </summary>
    public static class DataManager
    {
        #region Static Fields & Properties
        /// <summary>
        /// Aktuális "data" mappa fájl neve
        /// </summary>
        public static string CurrentDataPath = Path.GetDirectoryName(Application.ExecutablePath);

        /// <summary>
        /// A beépített mappa neve
        /// </summary>
        public static string builtInPath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "\\000";

        /// <summary>
        /// Meghatározza a data mappát helyzetét
        /// </summary>
        public static string unBuiltInPath = Path.GetDirectoryName(Application.ExecutablePath);

        /// <summary>
        /// Licenc állapota
        /// </summary>
        public static bool IsLicenc = false;

        /// <summary>
        /// Id written to DefaultCategory when a new settings file is created.
        /// </summary>
        private static int defaultCategoryId = 1;
        /// <summary>
        /// Id written to HolidayCategory for a new settings file, and also when a stored settings
        /// row has that column null.
        /// </summary>
        private static int holidayCategoryId = 2;
        #endregion

        #region Kategória
        /// <summary>
        /// Kategória adatok betöltése
        /// </summary>
        public static CategoryFormDataSet LoadCategory(CategoryFormDataSet pDataSet)
        {
            // The method returns this same instance, so a grid or binding attached to pDataSet
            // sees the reloaded rows without being rebound.
            CategoryFormDataSet categoryDataSet = pDataSet;

            string directory = CurrentDataPath;
            // The path is rebuilt from CurrentDataPath on every call, so changing that field takes
            // effect at the next load or save.
            string filename = directory + "\\Category.xml";
            // Clearing every table first keeps a reload of the same instance from duplicating
            // rows, and it leaves only the defaults when the file is missing.
            categoryDataSet.Clear();
            try
            {
                if (File.Exists(filename))
                {
                    // The whole file is read into one string and the reader is closed before
                    // parsing, so the file is not open while PluginParam.ReadXml runs.
                    StreamReader sr = new StreamReader(filename);
                    String xmlString = sr.ReadToEnd();
                    sr.Close();

                    PluginParam.ReadXml(categoryDataSet, xmlString);
                }
                else
                {
                    //Ha nem létezik a beállítás fájl akkor inicilizálni kell
                    CategoryFormDataSet.LorlaliaCategoryRow categoryRow = null;

                    //Egyéb
                    categoryRow = categoryDataSet.LorlaliaCategory.NewLorlaliaCategoryRow();
                    // A missing file is replaced by these four categories, added in this order;
                    // settings refer to categories by the ids in defaultCategoryId and
                    // holidayCategoryId.
                    categoryRow.Name = "Egyéb";
                    categoryRow.Color = -4144960;
                    categoryDataSet.LorlaliaCategory.AddLorlaliaCategoryRow(categoryRow);

                    //Munkaszüneti napok(Piros)
                    categoryRow = categoryDataSet.LorlaliaCategory.NewLorlaliaCategoryRow();
                    categoryRow.Name = "Munkaszüneti napok";
                    categoryRow.Color = -22360;
                    categoryDataSet.LorlaliaCategory.AddLorlaliaCategoryRow(categoryRow);

                    //Tárgyalás(Sárga)
                    categoryRow = categoryDataSet.LorlaliaCategory.NewLorlaliaCategoryRow();
                    categoryRow.Name = "Tárgyalás";
                    categoryRow.Color = -128;
                    categoryDataSet.LorlaliaCategory.AddLorlaliaCategoryRow(categoryRow);
                    
                    //Értekezlet(Kék)
                    categoryRow = categoryDataSet.LorlaliaCategory.NewLorlaliaCategoryRow();
                    categoryRow.Name = "Értekezlet";
                    categoryRow.Color = -5318657;
                    categoryDataSet.LorlaliaCategory.AddLorlaliaCategoryRow(categoryRow);

                    // The defaults are written with schema and AcceptChanges is not called, so in
                    // the returned dataset these four rows are still in the Added state.
                    StringWriter stringWriter = new StringWriter();
                    categoryDataSet.WriteXml(stringWriter, XmlWriteMode.WriteSchema);
                    File.WriteAllText(filename, stringWriter.ToString());
                }
            }
            catch (Exception ex)
            {
                // Read, parse and write errors all reach the caller, and by then the dataset may
                // already be cleared or only partly filled.
                throw ex;
            }

            return categoryDataSet;
        }

        /// <summary>
        /// Kategória adatok rögzítése
        /// </summary>
        public static void SaveCategory(CategoryFormDataSet pDataSet)
        {
            string directory = CurrentDataPath;
            string filename = directory + "\\Category.xml";

            // The XML snapshot is taken before AcceptChanges. After that call every row is
            // Unchanged and deleted rows are gone, and this holds even if the file write below
            // throws.
            StringWriter stringWriter = new StringWriter();
            pDataSet.WriteXml(stringWriter, XmlWriteMode.WriteSchema);
            pDataSet.AcceptChanges();

            try
            {
                // WriteAllText replaces the whole file, so nothing from its earlier content is
                // kept or merged.
                File.WriteAllText(filename, stringWriter.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Naptár

        /// <summary>
        /// Naptár adatok rögzítése és újratöltése
        /// </summary>
        public static XCalendarDataSet UpdateCalendar(XCalendarDataSet pDataSet)
        {
            // Saving first means the reload reads back exactly what was just written, into the
            // same pDataSet instance that the method then returns.
            SaveCalendar(pDataSet);

            //Kell egy aktuális dataset
            XCalendarDataSet calendarDataSet = LoadCalendar(pDataSet);

            return calendarDataSet;
        }

        /// <summary>
        /// Naptár adatok betöltése
        /// </summary>
        public static XCalendarDataSet LoadCalendar(XCalendarDataSet pDataSet)
        {
            XCalendarDataSet calendarDataSet = pDataSet;

            string directory = CurrentDataPath;
            string filename = directory + "\\Calendar.xml";
            calendarDataSet.Clear();
            try
            {
                if (File.Exists(filename))
                {
                    StreamReader sr = new StreamReader(filename);
                    String xmlString = sr.ReadToEnd();
                    sr.Close();

                    PluginParam.ReadXml(calendarDataSet, xmlString);
                }
                else
                {
                    //Üresen kell létrehozni a fájlt
                    StringWriter stringWriter = new StringWriter();
                    // With no file present, the cleared dataset is written with its schema and no
                    // rows, which creates an empty file that later loads can read.
                    calendarDataSet.WriteXml(stringWriter, XmlWriteMode.WriteSchema);
                    File.WriteAllText(filename, stringWriter.ToString());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return calendarDataSet;
        }

        /// <summary>
        /// Naptár adatok rögzítése
        /// </summary>
        public static void SaveCalendar(XCalendarDataSet pDataSet)
        {
            string directory = CurrentDataPath;
            string filename = directory + "\\Calendar.xml";

            StringWriter stringWriter = new StringWriter();

            pDataSet.WriteXml(stringWriter, XmlWriteMode.WriteSchema);
            // This has the same effect as in SaveCategory: pending edits count as accepted as soon
            // as the XML text is built, before the disk write.
            pDataSet.AcceptChanges();

            try
            {
                File.WriteAllText(filename, stringWriter.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        #endregion

        #region Partner
        /// <summary>
        /// Partner adatok rögzítése és újratöltése
        /// </summary>
        public static ContactListDataSet UpdateContact(ContactListDataSet pDataSet)
        {
            // This runs in the same order as UpdateCalendar: write to Contact.xml, then clear and
            // reload the same instance from it.
            SaveContact(pDataSet);

            //Kell egy aktuális dataset
            ContactListDataSet contactDataSet = LoadContact(pDataSet);

            return contactDataSet;
        }

        /// <summary>
        /// Partner adatok betöltése
        /// </summary>
        public static ContactListDataSet LoadContact(ContactListDataSet pDataSet)
        {
            ContactListDataSet contactDataSet = pDataSet;

            string directory = CurrentDataPath;
            string filename = directory + "\\Contact.xml";
            contactDataSet.Clear();
            try
            {
                if (File.Exists(filename))
                {
                    StreamReader sr = new StreamReader(filename);
                    String xmlString = sr.ReadToEnd();
                    sr.Close();

                    PluginParam.ReadXml(contactDataSet, xmlString);
                }
                else
                {
                    //Üresen kell létrehozni a fájlt
                    StringWriter stringWriter = new StringWriter();
                    contactDataSet.WriteXml(stringWriter, XmlWriteMode.WriteSchema);
                    // An empty file is created here so that the first SaveContact or the next
                    // LoadContact finds a file with a schema.
                    File.WriteAllText(filename, stringWriter.ToString());

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return contactDataSet;
        }

        /// <summary>
        /// Partner adatok rögzítése
        /// </summary>
        public static void SaveContact(ContactListDataSet pDataSet)
        {
            string directory = CurrentDataPath;
            string filename = directory + "\\Contact.xml";

            StringWriter stringWriter = new StringWriter();

            pDataSet.WriteXml(stringWriter, XmlWriteMode.WriteSchema);
            pDataSet.AcceptChanges();

            try
            {
                File.WriteAllText(filename, stringWriter.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Családi ünnep
        /// <summary>
        /// Writes FamilyCelebration.xml and then reloads it into pDataSet, returning that same
        /// object.
        /// </summary>
        public static FamilyCelebrationDataSet UpdateFamilyCelebration(FamilyCelebrationDataSet pDataSet)
        {
            SaveFamilyCelebration(pDataSet);

            //Kell egy aktuális dataset
            FamilyCelebrationDataSet familyCelebrationDataSet = LoadFamilyCelebration(pDataSet);

            return familyCelebrationDataSet;
        }

        /// <summary>
        /// Családi ünnepek listája betöltése
        /// </summary>
        public static FamilyCelebrationDataSet LoadFamilyCelebration(FamilyCelebrationDataSet pDataSet)
        {
            FamilyCelebrationDataSet familyCelebrationDataSet = pDataSet;

            string directory = CurrentDataPath;
            string filename = directory + "\\FamilyCelebration.xml";
            familyCelebrationDataSet.Clear();
            try
            {
                if (File.Exists(filename))
                {
                    StreamReader sr = new StreamReader(filename);
                    String xmlString = sr.ReadToEnd();
                    sr.Close();

                    PluginParam.ReadXml(familyCelebrationDataSet, xmlString);
                }
                else
                {
                    //Üresen kell létrehozni a fájlt
                    StringWriter stringWriter = new StringWriter();
                    familyCelebrationDataSet.WriteXml(stringWriter, XmlWriteMode.WriteSchema);
                    File.WriteAllText(filename, stringWriter.ToString());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return familyCelebrationDataSet;
        }

        /// <summary>
        /// Családi ünnepek listája rögzítése
        /// </summary>
        public static void SaveFamilyCelebration(FamilyCelebrationDataSet pDataSet)
        {
            string directory = CurrentDataPath;
            string filename = directory + "\\FamilyCelebration.xml";

            StringWriter stringWriter = new StringWriter();
            pDataSet.WriteXml(stringWriter, XmlWriteMode.WriteSchema);
            pDataSet.AcceptChanges();

            try
            {
                File.WriteAllText(filename, stringWriter.ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region Beállítások
        /// <summary>
        /// Beállítások adatok betöltése
        /// </summary>
        public static SettingParamDataSet.SettingsRow LoadSettings(SettingParamDataSet settingsDataSet)
        {
            // This stays null when the file exists but holds no Settings row, or when reading
            // fails before a row is picked.
            SettingParamDataSet.SettingsRow settingsRow = null;

            string directory = CurrentDataPath;
            string filename = directory + "\\Settings.xml";
            // The LicenceId formula below takes the year from characters 0–3, the month from 5–6
            // and the day from 8–9 of this yyyy.MM.dd date string (the same in every culture), then
            // multiplies the joined digits by 5.
            string today = DateTime.Today.ToString("yyyy.MM.dd", System.Globalization.CultureInfo.InvariantCulture);

            // Clear resets every table in the dataset; the Settings.Clear inside the try repeats
            // this for that one table just before parsing.
            settingsDataSet.Clear();
            try
            {
                if (File.Exists(filename))
                {
                    StreamReader sr = new StreamReader(filename);
                    String xmlString = sr.ReadToEnd();
                    sr.Close();

                    settingsDataSet.Settings.Clear();
                    PluginParam.ReadXml(settingsDataSet, xmlString);

                    // Only the first Settings row is used; any further rows are read but ignored.
                    if (settingsDataSet.Settings.Rows.Count > 0)
                    {
                        settingsRow = (SettingParamDataSet.SettingsRow)settingsDataSet.Settings.Rows[0];

                        // Null columns in the stored row get the same values a new file would get,
                        // so callers can read these four without null checks.
                        if (settingsRow.IsLicenceIdNull())
                            settingsRow.LicenceId = Convert.ToDouble(today.Substring(0, 4) + today.Substring(5, 2) + today.Substring(8, 2)) * 5;

                        if (settingsRow.IsIsReklamHideNull())
                            settingsRow.IsReklamHide = false;

                        if (settingsRow.IsIsCheckNewVersionNull())
                            settingsRow.IsCheckNewVersion = false;

                        if (settingsRow.IsHolidayCategoryNull())
                            settingsRow.HolidayCategory = holidayCategoryId;

                        // The file is rewritten on every load that finds a row, whether or not any
                        // null column was filled.
                        StringWriter stringWriter = new StringWriter();
                        settingsDataSet.WriteXml(stringWriter, XmlWriteMode.WriteSchema);
                        File.WriteAllText(filename, stringWriter.ToString());
                    }
                }
                else
                {
                    //Ha nem létezik a beállítás fájl akkor inicilizálni kell
                    settingsRow = settingsDataSet.Settings.NewSettingsRow();
                    // A missing file is replaced by a single row holding these start values, with
                    // the category ids taken from the two static fields.
                    settingsRow.CalendarWidth = 1000;
                    settingsRow.CalendarHeight = 700;
                    settingsRow.IsCheckNewVersion = false;
                    settingsRow.IsReklamHide = false;
                    settingsRow.IsRepeatDate = true;
                    settingsRow.RepeatPeriod = 10;
                    settingsRow.DefaultCategory = defaultCategoryId;
                    settingsRow.HolidayCategory = holidayCategoryId;
                    // PatternColor is stored as the integer returned by Color.ToArgb, not as a
                    // Color.
                    settingsRow.PatternColor = Color.Gray.ToArgb();
                    settingsRow.EmailAddress = String.Empty;
                    // LicenceId uses the same date formula as the null-column case above.
                    settingsRow.LicenceId = Convert.ToDouble(today.Substring(0, 4) + today.Substring(5, 2) + today.Substring(8, 2)) * 5;

                    settingsDataSet.Settings.AddSettingsRow(settingsRow);

                    StringWriter stringWriter = new StringWriter();
                    settingsDataSet.WriteXml(stringWriter, XmlWriteMode.WriteSchema);
                    File.WriteAllText(filename, stringWriter.ToString());
                }
            }
            catch
            {
                //Nem sikerült a beolvasás!!!
            }
            // The catch keeps whatever row had been reached, so the caller gets null or a row that
            // may hold defaults not yet written to disk.
            return settingsRow;
        }

        #endregion

        #region Smtp
        /// <summary>
        /// Unlike the other loaders, this takes no dataset and builds a new one on each call, so
        /// every call returns a row from its own dataset. Its file lives in
        /// CApplicationContext.AppDataFolder rather than CurrentDataPath.
        /// </summary>
        public static SmtpConfigDialogDataSet.SmtpDatabaseRow LoadSmtp()
        {
            SmtpConfigDialogDataSet settingsDataSet = new SmtpConfigDialogDataSet();
            string filename = Cobra.Context.CApplicationContext.AppDataFolder + "\\Smtp.settings";
            SmtpConfigDialogDataSet.SmtpDatabaseRow settingsRow = null;

            settingsDataSet.SmtpDatabase.Clear();
            try
            {
                if (File.Exists(filename))
                {
                    StreamReader sr = new StreamReader(filename);
                    String xmlString = sr.ReadToEnd();
                    sr.Close();

                    settingsDataSet.SmtpDatabase.Clear();
                    PluginParam.ReadXml(settingsDataSet, xmlString);

                    // An existing file with no rows is handled like a missing file: a default row
                    // is added and the file is rewritten.
                    if (settingsDataSet.SmtpDatabase.Rows.Count > 0)
                    {
                        settingsRow = (SmtpConfigDialogDataSet.SmtpDatabaseRow)settingsDataSet.SmtpDatabase.Rows[0];
                    }
                    else
                    {
                        //Ha nincs beállítás sor akkor inicilizálni kell
                        settingsRow = settingsDataSet.SmtpDatabase.NewSmtpDatabaseRow();

                        // These host and port values are what a first run writes and returns.
                        settingsRow.SmtpHost = "smtp.google.com";
                        settingsRow.SmtpPort = 465;

                        settingsDataSet.SmtpDatabase.AddSmtpDatabaseRow(settingsRow);

                        StringWriter stringWriter = new StringWriter();
                        settingsDataSet.WriteXml(stringWriter, XmlWriteMode.WriteSchema);
                        File.WriteAllText(filename, stringWriter.ToString());
                    }
                }
                else
                {
                    //Ha nem létezik a beállítás fájl akkor inicilizálni kell
                    settingsRow = settingsDataSet.SmtpDatabase.NewSmtpDatabaseRow();

                    settingsRow.SmtpHost = "smtp.google.com";
                    settingsRow.SmtpPort = 465;

                    settingsDataSet.SmtpDatabase.AddSmtpDatabaseRow(settingsRow);

                    StringWriter stringWriter = new StringWriter();
                    settingsDataSet.WriteXml(stringWriter, XmlWriteMode.WriteSchema);
                    File.WriteAllText(filename, stringWriter.ToString());
                }
            }
            catch
            { 
                //Nem sikerült a beolvasás!!!
            }
            // The result is null only when an exception occurs before a row is assigned; errors
            // are swallowed and never reach the caller.
            return settingsRow;
        }
        #endregion

        #region Building

        /// <summary>
        /// Ha a DataPath.xml fájl nem létezik akkor ez az első indítás
        /// </summary>
        public static bool FirstStart()
        {
            // Only the file's presence is checked: true means DataPath.xml is not in the current
            // data folder (beside the executable, or the user's folder in built-in mode).
            return (File.Exists(CurrentDataPath + "\\DataPath.xml") == false);
        }
        #endregion
    }
}
