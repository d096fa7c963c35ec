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

        public class ContactDataTable : TypedTable<ContactRow>
        {
            public ContactDataTable() : base("Contact")
            {
                IdColumn = AddColumn("Id", typeof(int));
                IdColumn.AutoIncrement = true;
                IdColumn.AutoIncrementSeed = 1;
                IdColumn.AutoIncrementStep = 1;
                NameColumn = AddColumn("Name", typeof(string));
                CompanyColumn = AddColumn("Company", typeof(string));
                PhoneColumn = AddColumn("Phone", typeof(string));
                EmailColumn = AddColumn("Email", typeof(string));
                AddressColumn = AddColumn("Address", typeof(string));
                NoteColumn = AddColumn("Note", typeof(string));
                PrimaryKey = new[] { IdColumn };
            }

            public DataColumn IdColumn { get; }
            public DataColumn NameColumn { get; }
            public DataColumn CompanyColumn { get; }
            public DataColumn PhoneColumn { get; }
            public DataColumn EmailColumn { get; }
            public DataColumn AddressColumn { get; }
            public DataColumn NoteColumn { get; }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ContactRow(builder); }
        }

        public class ContactRow : TypedRow
        {
            internal ContactRow(DataRowBuilder builder) : base(builder) { }
            private ContactDataTable Tbl => (ContactDataTable)Table;

            public int Id { get => Get<int>(Tbl.IdColumn); set => this[Tbl.IdColumn] = value; }
            public string Name { get => Get<string>(Tbl.NameColumn); set => this[Tbl.NameColumn] = value; }
            public string Company { get => Get<string>(Tbl.CompanyColumn); set => this[Tbl.CompanyColumn] = value; }
            public string Phone { get => Get<string>(Tbl.PhoneColumn); set => this[Tbl.PhoneColumn] = value; }
            public string Email { get => Get<string>(Tbl.EmailColumn); set => this[Tbl.EmailColumn] = value; }
            public string Address { get => Get<string>(Tbl.AddressColumn); set => this[Tbl.AddressColumn] = value; }
            public string Note { get => Get<string>(Tbl.NoteColumn); set => this[Tbl.NoteColumn] = value; }
        }
    }
}
