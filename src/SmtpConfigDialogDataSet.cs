/*
 * Holds the SMTP settings in a DataSet with a single table, SmtpDatabase, whose six columns are
 * created in a fixed order by the table constructor. New rows come from NewSmtpDatabaseRow, which
 * calls NewRow so that the overridden NewRowFromBuilder builds a SmtpDatabaseRow.
 * AddSmtpDatabaseRow then attaches the row to the table. Each row property reads and writes its
 * cell through the column object the table kept, which it reaches by casting the row's Table back
 * to SmtpDatabaseDataTable.
 */
using System;
using System.Data;

namespace CalendarTray
{
    /// <summary>
    /// SMTP beállítások (Smtp.settings): SmtpDatabase(SmtpHost, SmtpPort, SmtpLoginName,
    /// SmtpPassword, FromAddress, ToAddress).
    /// </summary>
    public class SmtpConfigDialogDataSet : DataSet
    {
        public SmtpConfigDialogDataSet()
        {
            DataSetName = "SmtpConfigDialogDataSet";
            // The same instance is stored in the property and added to Tables, so SmtpDatabase and
            // Tables["SmtpDatabase"] are one object.
            Tables.Add(SmtpDatabase = new SmtpDatabaseDataTable());
        }

        public SmtpDatabaseDataTable SmtpDatabase { get; }

        public class SmtpDatabaseDataTable : TypedTable<SmtpDatabaseRow>
        {
            public SmtpDatabaseDataTable() : base("SmtpDatabase")
            {
                SmtpHostColumn = AddColumn("SmtpHost", typeof(string));
                // SmtpPort is the only column that is not a string; use IsSmtpPortNull to check
                // for a missing port before reading the int property.
                SmtpPortColumn = AddColumn("SmtpPort", typeof(int));
                SmtpLoginNameColumn = AddColumn("SmtpLoginName", typeof(string));
                SmtpPasswordColumn = AddColumn("SmtpPassword", typeof(string));
                FromAddressColumn = AddColumn("FromAddress", typeof(string));
                ToAddressColumn = AddColumn("ToAddress", typeof(string));
            }

            public DataColumn SmtpHostColumn { get; }
            public DataColumn SmtpPortColumn { get; }
            public DataColumn SmtpLoginNameColumn { get; }
            public DataColumn SmtpPasswordColumn { get; }
            public DataColumn FromAddressColumn { get; }
            public DataColumn ToAddressColumn { get; }

            /// <summary>
            /// The cast holds because NewRow creates rows through NewRowFromBuilder below. The
            /// returned row stays detached until AddSmtpDatabaseRow adds it.
            /// </summary>
            public SmtpDatabaseRow NewSmtpDatabaseRow() { return (SmtpDatabaseRow)NewRow(); }
            public void AddSmtpDatabaseRow(SmtpDatabaseRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SmtpDatabaseRow(builder); }
        }

        public class SmtpDatabaseRow : TypedRow
        {
            internal SmtpDatabaseRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The cast is repeated on every access. It succeeds for every row built by this table,
            /// because NewRowFromBuilder only makes rows for SmtpDatabaseDataTable.
            /// </summary>
            private SmtpDatabaseDataTable Tbl => (SmtpDatabaseDataTable)Table;

            public string SmtpHost { get => Get<string>(Tbl.SmtpHostColumn); set => this[Tbl.SmtpHostColumn] = value; }
            public int SmtpPort { get => Get<int>(Tbl.SmtpPortColumn); set => this[Tbl.SmtpPortColumn] = value; }
            public string SmtpLoginName { get => Get<string>(Tbl.SmtpLoginNameColumn); set => this[Tbl.SmtpLoginNameColumn] = value; }
            public string SmtpPassword { get => Get<string>(Tbl.SmtpPasswordColumn); set => this[Tbl.SmtpPasswordColumn] = value; }
            public string FromAddress { get => Get<string>(Tbl.FromAddressColumn); set => this[Tbl.FromAddressColumn] = value; }
            public string ToAddress { get => Get<string>(Tbl.ToAddressColumn); set => this[Tbl.ToAddressColumn] = value; }

            /// <summary>
            /// These test a cell for null through the stored column objects, without reading its
            /// typed value.
            /// </summary>
            public bool IsSmtpHostNull() { return IsNull(Tbl.SmtpHostColumn); }
            public bool IsSmtpPortNull() { return IsNull(Tbl.SmtpPortColumn); }
            public bool IsSmtpLoginNameNull() { return IsNull(Tbl.SmtpLoginNameColumn); }
            public bool IsSmtpPasswordNull() { return IsNull(Tbl.SmtpPasswordColumn); }
            public bool IsFromAddressNull() { return IsNull(Tbl.FromAddressColumn); }
            public bool IsToAddressNull() { return IsNull(Tbl.ToAddressColumn); }
        }
    }
}
