using System.Collections.Generic;

namespace CalendarTray
{
    /// <summary>
    /// Naptári felsorolások listaként, kombó oszlopok adatforrásának.
    /// </summary>
    public static class CalendarEnums
    {
        /// <summary>
        /// A hónapok (1-12) magyar nevükkel.
        /// </summary>
        public static class Months
        {
            /// <summary>
            /// Egy hónap: sorszáma és neve.
            /// </summary>
            public class Month
            {
                public Month(int number, string name) { Number = number; Name = name; }
                public int Number { get; }
                public string Name { get; }
            }

            public static readonly List<Month> Names = new List<Month>
            {
                new Month(1, "Január"), new Month(2, "Február"), new Month(3, "Március"),
                new Month(4, "Április"), new Month(5, "Május"), new Month(6, "Június"),
                new Month(7, "Július"), new Month(8, "Augusztus"), new Month(9, "Szeptember"),
                new Month(10, "Október"), new Month(11, "November"), new Month(12, "December")
            };

            /// <summary>A ValueMember tulajdonság neve.</summary>
            public const string ValueMember = "Number";

            /// <summary>A DisplayMember tulajdonság neve.</summary>
            public const string DisplayMember = "Name";
        }
    }
}
