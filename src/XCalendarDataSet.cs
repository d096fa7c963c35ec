/*
 * Holds the calendar data in three tables added in a fixed order: LorlaliaCalendar for the
 * entries, EmailData for e-mail reminders and BrowserTable for the category list. Every table
 * follows the same pattern. Its constructor adds typed columns and keeps the column objects, and a
 * primary key makes its Find method work. NewRow goes through the overridden NewRowFromBuilder, so
 * the cast in each New...Row method holds. Row properties reach their cells through the kept
 * columns. LorlaliaCalendar and EmailData are keyed by a Guid Identifier, while BrowserTable is
 * keyed by its BackGroundColor number rather than by Id.
 */
using System;
using System.Data;

namespace CalendarTray
{
    /// <summary>
    /// Naptár (Calendar.xml): bejegyzések (LorlaliaCalendar), e-mail emlékeztetők (EmailData) és a
    /// főablak kategórialistája (BrowserTable).
    /// </summary>
    public class XCalendarDataSet : DataSet
    {
        public XCalendarDataSet()
        {
            DataSetName = "XCalendarDataSet";
            // No DataRelation or constraint is defined between the three tables, so a change to a
            // row in one table never touches rows in the others.
            Tables.Add(LorlaliaCalendar = new LorlaliaCalendarDataTable());
            Tables.Add(EmailData = new EmailDataDataTable());
            Tables.Add(BrowserTable = new BrowserTableDataTable());
        }

        public LorlaliaCalendarDataTable LorlaliaCalendar { get; }
        public EmailDataDataTable EmailData { get; }
        public BrowserTableDataTable BrowserTable { get; }

        public class LorlaliaCalendarDataTable : TypedTable<LorlaliaCalendarRow>
        {
            public LorlaliaCalendarDataTable() : base("LorlaliaCalendar")
            {
                IdentifierColumn = AddColumn("Identifier", typeof(Guid));
                StartDateTimeColumn = AddColumn("StartDateTime", typeof(DateTime));
                EndDateTimeColumn = AddColumn("EndDateTime", typeof(DateTime));
                NoteColumn = AddColumn("Note", typeof(string));
                CategoryIdColumn = AddColumn("CategoryId", typeof(int));
                PeriodColumn = AddColumn("Period", typeof(decimal));
                BackGroundColorColumn = AddColumn("BackGroundColor", typeof(int));
                HasEmailColumn = AddColumn("HasEmail", typeof(bool));
                PatternTypeColumn = AddColumn("PatternType", typeof(int));
                // Setting the primary key makes Identifier unique and non-null. Adding a second
                // row with the same Guid throws a ConstraintException, and adding a row whose
                // Identifier was never set also throws, because nulls are not allowed.
                PrimaryKey = new[] { IdentifierColumn };
            }

            public DataColumn IdentifierColumn { get; }
            public DataColumn StartDateTimeColumn { get; }
            public DataColumn EndDateTimeColumn { get; }
            public DataColumn NoteColumn { get; }
            public DataColumn CategoryIdColumn { get; }
            public DataColumn PeriodColumn { get; }
            public DataColumn BackGroundColorColumn { get; }
            public DataColumn HasEmailColumn { get; }
            public DataColumn PatternTypeColumn { get; }

            /// <summary>
            /// The returned row is detached until AddLorlaliaCalendarRow adds it, so the key check
            /// happens at that call and not here.
            /// </summary>
            public LorlaliaCalendarRow NewLorlaliaCalendarRow() { return (LorlaliaCalendarRow)NewRow(); }
            public void AddLorlaliaCalendarRow(LorlaliaCalendarRow row) { Rows.Add(row); }
            /// <summary>
            /// Rows.Find uses the primary key set in the constructor and returns null when no row
            /// matches. For example, a freshly generated Guid gives null.
            /// </summary>
            public LorlaliaCalendarRow FindByIdentifier(Guid identifier) { return (LorlaliaCalendarRow)Rows.Find(identifier); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LorlaliaCalendarRow(builder); }
        }

        public class LorlaliaCalendarRow : TypedRow
        {
            internal LorlaliaCalendarRow(DataRowBuilder builder) : base(builder) { }
            private LorlaliaCalendarDataTable Tbl => (LorlaliaCalendarDataTable)Table;

            public Guid Identifier { get => Get<Guid>(Tbl.IdentifierColumn); set => this[Tbl.IdentifierColumn] = value; }
            public DateTime StartDateTime { get => Get<DateTime>(Tbl.StartDateTimeColumn); set => this[Tbl.StartDateTimeColumn] = value; }
            public DateTime EndDateTime { get => Get<DateTime>(Tbl.EndDateTimeColumn); set => this[Tbl.EndDateTimeColumn] = value; }
            public string Note { get => Get<string>(Tbl.NoteColumn); set => this[Tbl.NoteColumn] = value; }
            public int CategoryId { get => Get<int>(Tbl.CategoryIdColumn); set => this[Tbl.CategoryIdColumn] = value; }
            public decimal Period { get => Get<decimal>(Tbl.PeriodColumn); set => this[Tbl.PeriodColumn] = value; }
            public int BackGroundColor { get => Get<int>(Tbl.BackGroundColorColumn); set => this[Tbl.BackGroundColorColumn] = value; }
            public bool HasEmail { get => Get<bool>(Tbl.HasEmailColumn); set => this[Tbl.HasEmailColumn] = value; }
            public int PatternType { get => Get<int>(Tbl.PatternTypeColumn); set => this[Tbl.PatternTypeColumn] = value; }

            /// <summary>
            /// Only these three columns have null tests. Any other cell that may be null has to be
            /// checked with IsNull on its column.
            /// </summary>
            public bool IsBackGroundColorNull() { return IsNull(Tbl.BackGroundColorColumn); }
            public bool IsHasEmailNull() { return IsNull(Tbl.HasEmailColumn); }
            public bool IsPatternTypeNull() { return IsNull(Tbl.PatternTypeColumn); }
        }

        public class EmailDataDataTable : TypedTable<EmailDataRow>
        {
            public EmailDataDataTable() : base("EmailData")
            {
                IdentifierColumn = AddColumn("Identifier", typeof(Guid));
                SubjectColumn = AddColumn("Subject", typeof(string));
                BodyColumn = AddColumn("Body", typeof(string));
                SendDateColumn = AddColumn("SendDate", typeof(DateTime));
                // EmailData has its own Guid key, separate from the one in LorlaliaCalendar, so
                // each table enforces uniqueness only among its own rows.
                PrimaryKey = new[] { IdentifierColumn };
            }

            public DataColumn IdentifierColumn { get; }
            public DataColumn SubjectColumn { get; }
            public DataColumn BodyColumn { get; }
            public DataColumn SendDateColumn { get; }

            public EmailDataRow NewEmailDataRow() { return (EmailDataRow)NewRow(); }
            public void AddEmailDataRow(EmailDataRow row) { Rows.Add(row); }
            /// <summary>
            /// This returns null when no EmailData row has the Guid, which callers must expect
            /// before reading Subject, Body or SendDate.
            /// </summary>
            public EmailDataRow FindByIdentifier(Guid identifier) { return (EmailDataRow)Rows.Find(identifier); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new EmailDataRow(builder); }
        }

        public class EmailDataRow : TypedRow
        {
            internal EmailDataRow(DataRowBuilder builder) : base(builder) { }
            private EmailDataDataTable Tbl => (EmailDataDataTable)Table;

            public Guid Identifier { get => Get<Guid>(Tbl.IdentifierColumn); set => this[Tbl.IdentifierColumn] = value; }
            public string Subject { get => Get<string>(Tbl.SubjectColumn); set => this[Tbl.SubjectColumn] = value; }
            public string Body { get => Get<string>(Tbl.BodyColumn); set => this[Tbl.BodyColumn] = value; }
            public DateTime SendDate { get => Get<DateTime>(Tbl.SendDateColumn); set => this[Tbl.SendDateColumn] = value; }
        }

        public class BrowserTableDataTable : TypedTable<BrowserTableRow>
        {
            public BrowserTableDataTable() : base("BrowserTable")
            {
                NameColumn = AddColumn("Name", typeof(string));
                BackGroundColorColumn = AddColumn("BackGroundColor", typeof(int));
                IdColumn = AddColumn("Id", typeof(int));
                IsPatternColumn = AddColumn("IsPattern", typeof(bool));
                // Color is added without a stored column property or row accessor, so it is
                // reachable only by name, for example row["Color"]. It is still read and written
                // with the table like any other column.
                AddColumn("Color", typeof(string));
                // The key is the colour number, so two categories with the same BackGroundColor
                // cannot both be added: the second Rows.Add throws. Id, by contrast, has no
                // uniqueness check.
                PrimaryKey = new[] { BackGroundColorColumn };
            }

            public DataColumn NameColumn { get; }
            public DataColumn BackGroundColorColumn { get; }
            public DataColumn IdColumn { get; }
            public DataColumn IsPatternColumn { get; }

            public BrowserTableRow NewBrowserTableRow() { return (BrowserTableRow)NewRow(); }
            public void AddBrowserTableRow(BrowserTableRow row) { Rows.Add(row); }
            /// <summary>
            /// This looks up a category by its colour number and returns null when no row has that
            /// value.
            /// </summary>
            public BrowserTableRow FindByBackGroundColor(int backGroundColor) { return (BrowserTableRow)Rows.Find(backGroundColor); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new BrowserTableRow(builder); }
        }

        public class BrowserTableRow : TypedRow
        {
            internal BrowserTableRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The cast holds for rows created through NewRowFromBuilder above, which are the only
            /// rows this table builds.
            /// </summary>
            private BrowserTableDataTable Tbl => (BrowserTableDataTable)Table;

            public string Name { get => Get<string>(Tbl.NameColumn); set => this[Tbl.NameColumn] = value; }
            public int BackGroundColor { get => Get<int>(Tbl.BackGroundColorColumn); set => this[Tbl.BackGroundColorColumn] = value; }
            public int Id { get => Get<int>(Tbl.IdColumn); set => this[Tbl.IdColumn] = value; }
            public bool IsPattern { get => Get<bool>(Tbl.IsPatternColumn); set => this[Tbl.IsPatternColumn] = value; }
        }
    }
}
