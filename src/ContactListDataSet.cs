/*
 * Defines the contact list as a single table of text fields keyed by an auto-numbered Id.
 */
using System;
using System.Data;

namespace CalendarTray
{
    /// <summary>
    /// Partnerek (Contact.xml): Contact(Id, Name, Company, Phone, Email, Address, Note).
    /// </summary>
    public class ContactListDataSet : DataSet
    {
        public ContactListDataSet()
        {
            DataSetName = "ContactListDataSet";
            Tables.Add(Contact = new ContactDataTable());
        }

        public ContactDataTable Contact { get; }

        /// <summary>
        /// Rows stay plain DataRows with no typed accessors, so callers reach the fields by column
        /// name, such as row["Email"].
        /// </summary>
        public class ContactDataTable : TypedTable<DataRow>
        {
            public ContactDataTable() : base("Contact")
            {
                // Only Id is kept in a local, to make it the primary key; a duplicate Id throws
                // when the row is added.
                DataColumn id = AddColumn("Id", typeof(int));
                id.AutoIncrement = true;
                id.AutoIncrementSeed = 1;
                id.AutoIncrementStep = 1;
                AddColumn("Name", typeof(string));
                AddColumn("Company", typeof(string));
                AddColumn("Phone", typeof(string));
                AddColumn("Email", typeof(string));
                AddColumn("Address", typeof(string));
                AddColumn("Note", typeof(string));
                PrimaryKey = new[] { id };
            }
        }
    }
}
