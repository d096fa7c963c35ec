/*
 * Opens a PDF from the executable's folder with the program the system associates with it. Show()
 * opens the first *.pdf found there, and Show(name) opens a named file. Both throw an Exception
 * when there is nothing to open.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Cobra.Conto.Login;

namespace CalendarTray
{
     public class ShowPdf
     {
          public void Show()
          {
               string AktDir = Path.GetDirectoryName(Application.ExecutablePath);
               string[] s = Directory.GetFiles(AktDir, "*.pdf");
               if (s.Length > 0)
               {
                    // GetFiles does not promise any order, so with several PDFs the one opened is
                    // whichever came first.
                    Process.Start(s[0]);
               }
               else 
               {
                    throw new Exception("Hiányző PDF leírás");
               }
          }

          public void Show(string pFilename)
          {
               string filename = Path.GetDirectoryName(Application.ExecutablePath) + "\\" + pFilename;

               // Only an empty name is rejected here; the path is built before this check.
               if (pFilename.Length > 0)
               {
                    Process.Start(filename);
               }
               else
               {
                    throw new Exception("Hiányző PDF leírás");
               }
          }
     }
}
