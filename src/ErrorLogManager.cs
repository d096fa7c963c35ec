/*
 * Appends a timestamped message to the log file named by CApplicationContext.LogFileName by
 * reading the whole file, adding the entry and rewriting it. A missing file is created and started
 * with a header line. Any I/O failure is swallowed, so logging never throws to its caller.
 */
using System;
using System.IO;
using Cobra.Context;

namespace CalendarTray
{
    /// <summary>
    /// Hibanapló írását végző osztály
    /// </summary>
    public static class ErrorLogManager
    {
        public static void WriteErrorLog(string pMessage)
        {
            string innerMsg = string.Empty;
            try
            {
                if (File.Exists(CApplicationContext.LogFileName) == true)
                {
                    innerMsg = File.ReadAllText(CApplicationContext.LogFileName);
                }
                else
                {
                    File.Create(CApplicationContext.LogFileName).Dispose();
                    innerMsg = "Hibanapló indítása: " + DateTime.Today.ToShortDateString();
                }

                // A length over 1 means earlier text exists, so a blank line separates it from the
                // new entry; if the existing file is empty, the entry becomes the first line.
                if (innerMsg.Length > 1) innerMsg = innerMsg + Environment.NewLine + Environment.NewLine;

                innerMsg += "[" + DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString() + "]: "
                                + pMessage + Environment.NewLine;

                File.WriteAllText(CApplicationContext.LogFileName, innerMsg);
            }
            catch (Exception)
            {
                //Ilyenkor nem mit lehet tenni, ezért nem dobom tovább az exceptiont
            }
        }
    }
}
