/*
 * Defines the in-memory shape of the category list: one table whose typed rows expose Id, Name and
 * Color, with Id as an auto-numbered primary key.
 */
using System;
using System.Data;

namespace CalendarTray
{
    /// <summary>
    /// Kategóriák (Category.xml): LorlaliaCategory(Id, Name, Color).
    /// </summary>
    public class CategoryFormDataSet : DataSet
    {
        public CategoryFormDataSet()
        {
            DataSetName = "CategoryFormDataSet";
            Tables.Add(LorlaliaCategory = new LorlaliaCategoryDataTable());
        }

        /// <summary>
        /// Set once in the constructor; it is the same table object held in Tables.
        /// </summary>
        public LorlaliaCategoryDataTable LorlaliaCategory { get; }

        public class LorlaliaCategoryDataTable : TypedTable<LorlaliaCategoryRow>
        {
            public LorlaliaCategoryDataTable() : base("LorlaliaCategory")
            {
                // Rows added without an Id are numbered from 1 in steps of 1.
                IdColumn = AddColumn("Id", typeof(int));
                IdColumn.AutoIncrement = true;
                IdColumn.AutoIncrementSeed = 1;
                IdColumn.AutoIncrementStep = 1;
                NameColumn = AddColumn("Name", typeof(string));
                ColorColumn = AddColumn("Color", typeof(int));
                // Adding a row whose Id is already present throws a ConstraintException.
                PrimaryKey = new[] { IdColumn };
            }

            public DataColumn IdColumn { get; }
            public DataColumn NameColumn { get; }
            public DataColumn ColorColumn { get; }

            public LorlaliaCategoryRow NewLorlaliaCategoryRow() { return (LorlaliaCategoryRow)NewRow(); }
            public void AddLorlaliaCategoryRow(LorlaliaCategoryRow row) { Rows.Add(row); }
            /// <summary>
            /// Makes NewRow build a LorlaliaCategoryRow, which is what lets the cast in
            /// NewLorlaliaCategoryRow succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LorlaliaCategoryRow(builder); }
        }

        public class LorlaliaCategoryRow : TypedRow
        {
            internal LorlaliaCategoryRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Columns are looked up through the table that built the row, so the typed accessors
            /// need no column names.
            /// </summary>
            private LorlaliaCategoryDataTable Tbl => (LorlaliaCategoryDataTable)Table;

            public int Id { get => Get<int>(Tbl.IdColumn); set => this[Tbl.IdColumn] = value; }
            public string Name { get => Get<string>(Tbl.NameColumn); set => this[Tbl.NameColumn] = value; }
            public int Color { get => Get<int>(Tbl.ColorColumn); set => this[Tbl.ColorColumn] = value; }
        }
    }
}
