using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace CalendarTray
{
    /// <summary>
    /// Common base of the hand-written typed tables: NewRow() (also when ReadXml fills the table)
    /// creates TRow, and the table enumerates its rows as TRow, like a designer-generated table.
    /// </summary>
    public abstract class TypedTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
    {
        protected TypedTable(string tableName) : base(tableName) { }

        /// <summary>
        /// Adds a column of the given name and type.
        /// </summary>
        protected DataColumn AddColumn(string name, Type type)
        {
            DataColumn column = new DataColumn(name, type);
            Columns.Add(column);
            return column;
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        public IEnumerator<TRow> GetEnumerator()
        {
            foreach (DataRow row in Rows)
                yield return (TRow)row;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Common base of the hand-written typed rows.
    /// </summary>
    public abstract class TypedRow : DataRow
    {
        protected TypedRow(DataRowBuilder builder) : base(builder) { }

        /// <summary>
        /// The typed value of the column; DBNull throws StrongTypingException like generated code.
        /// </summary>
        protected T Get<T>(DataColumn column)
        {
            object value = this[column];
            if (value is DBNull)
                throw new StrongTypingException("The value for column '" + column.ColumnName + "' in table '" + Table.TableName + "' is DBNull.", new InvalidCastException());
            return (T)value;
        }
    }
}
