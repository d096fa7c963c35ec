/*
 * Defines the family celebration table: each row gives a date as month and day, a name, and a Guid
 * in Ident, with typed access to the first three fields.
 */
using System;
using System.Data;

namespace CalendarTray
{
    /// <summary>
    /// Családi ünnepek (FamilyCelebration.xml): FamilyCelebration(Month, Day, Name, Ident).
    /// </summary>
    public class FamilyCelebrationDataSet : DataSet
    {
        public FamilyCelebrationDataSet()
        {
            DataSetName = "FamilyCelebrationDataSet";
            Tables.Add(FamilyCelebration = new FamilyCelebrationDataTable());
        }

        public FamilyCelebrationDataTable FamilyCelebration { get; }

        public class FamilyCelebrationDataTable : TypedTable<FamilyCelebrationRow>
        {
            public FamilyCelebrationDataTable() : base("FamilyCelebration")
            {
                // Month and Day are separate ints with no range check here, so 2 and 30 is stored
                // as given.
                MonthColumn = AddColumn("Month", typeof(int));
                DayColumn = AddColumn("Day", typeof(int));
                NameColumn = AddColumn("Name", typeof(string));
                // Ident has no property or column handle and is reached by name. The table sets no
                // primary key, so rows are not checked for duplicates.
                AddColumn("Ident", typeof(Guid));
            }

            public DataColumn MonthColumn { get; }
            public DataColumn DayColumn { get; }
            public DataColumn NameColumn { get; }

            /// <summary>
            /// NewRow returns a FamilyCelebrationRow through this override; unlike the other tables
            /// there is no typed NewRow or Add helper.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FamilyCelebrationRow(builder); }
        }

        public class FamilyCelebrationRow : TypedRow
        {
            internal FamilyCelebrationRow(DataRowBuilder builder) : base(builder) { }
            private FamilyCelebrationDataTable Tbl => (FamilyCelebrationDataTable)Table;

            public int Month { get => Get<int>(Tbl.MonthColumn); set => this[Tbl.MonthColumn] = value; }
            public int Day { get => Get<int>(Tbl.DayColumn); set => this[Tbl.DayColumn] = value; }
            public string Name { get => Get<string>(Tbl.NameColumn); set => this[Tbl.NameColumn] = value; }
        }
    }
}
