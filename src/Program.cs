using System;
using System.Windows.Forms;

namespace CalendarTray
{
    internal static class Program
    {
        /// <summary>
        /// Az alkalmazás belépési pontja: önálló (nem beépített) naptár.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new XCalendar(false));
        }
    }
}
