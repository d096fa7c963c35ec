// Example host in place of Conto (the maker's host program, not here): it logs a user in and
// opens the calendar in built-in mode, as Conto does.
using System;
using System.Windows.Forms;
using Cobra.Conto.Login;

namespace ContoHost
{
    internal static class Program
    {
        /// <summary>
        /// Usage: ContoHost [user id] [full name]. Defaults: 1, "Példa Felhasználó".
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            ContoUser.Id = args.Length > 0 ? int.Parse(args[0]) : 1;
            ContoUser.FullName = args.Length > 1 ? args[1] : "Példa Felhasználó";

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new CalendarTray.XCalendar(true));
        }
    }
}
