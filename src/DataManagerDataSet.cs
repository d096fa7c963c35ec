/*
 * Defines the table of data folder settings: each row pairs a name with a database folder and a
 * backup folder, and the typed row turns a missing folder into an empty string.
 */
using System;
using System.Data;

namespace CalendarTray
{
    /// <summary>
    /// Adatbázis útvonalak (DataPath.xml): DataPath(Id, Name, DatabasePath, BackupPath).
    /// </summary>
    public class DataManagerDataSet : DataSet
    {
        public DataManagerDataSet()
        {
            DataSetName = "DataManagerDataSet";
            Tables.Add(DataPath = new DataPathDataTable());
        }

        public DataPathDataTable DataPath { get; }

        public class DataPathDataTable : TypedTable<DataPathRow>
        {
            public DataPathDataTable() : base("DataPath")
            {
                IdColumn = AddColumn("Id", typeof(int));
                // Id has no auto-numbering and the table sets no primary key, so a new row gets Id
                // 0 unless it is set, and several rows may share one Id.
                IdColumn.DefaultValue = 0;
                NameColumn = AddColumn("Name", typeof(string));
                DatabasePathColumn = AddColumn("DatabasePath", typeof(string));
                BackupPathColumn = AddColumn("BackupPath", typeof(string));
            }

            public DataColumn IdColumn { get; }
            public DataColumn NameColumn { get; }
            public DataColumn DatabasePathColumn { get; }
            public DataColumn BackupPathColumn { get; }

            public DataPathRow NewDataPathRow() { return (DataPathRow)NewRow(); }
            public void AddDataPathRow(DataPathRow row) { Rows.Add(row); }
            /// <summary>
            /// Makes NewRow build a DataPathRow, so NewDataPathRow's cast holds.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DataPathRow(builder); }
        }

        public class DataPathRow : TypedRow
        {
            internal DataPathRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The typed accessors find their columns through the table that built the row.
            /// </summary>
            private DataPathDataTable Tbl => (DataPathDataTable)Table;

            public int Id { get => Get<int>(Tbl.IdColumn); set => this[Tbl.IdColumn] = value; }
            public string Name { get => Get<string>(Tbl.NameColumn); set => this[Tbl.NameColumn] = value; }
            // An unset folder reads as an empty string (the callers test for string.Empty).
            public string DatabasePath { get => IsNull(Tbl.DatabasePathColumn) ? string.Empty : (string)this[Tbl.DatabasePathColumn]; set => this[Tbl.DatabasePathColumn] = value; }
            /// <summary>
            /// Same rule as DatabasePath. Writing string.Empty stores an empty string rather than
            /// DBNull, and both read back as string.Empty.
            /// </summary>
            public string BackupPath { get => IsNull(Tbl.BackupPathColumn) ? string.Empty : (string)this[Tbl.BackupPathColumn]; set => this[Tbl.BackupPathColumn] = value; }
        }
    }
}
