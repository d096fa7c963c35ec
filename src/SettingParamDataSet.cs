/*
 * Defines a typed DataSet holding one Settings table with eleven typed columns. The table creates
 * its column objects in its constructor and exposes them as properties. The row class uses those
 * columns to read through Get<T> and to write through the DataRow indexer. Because
 * NewRowFromBuilder is overridden, every row the table makes is a SettingsRow, which
 * NewSettingsRow relies on when it casts.
 */
using System;
using System.Data;

namespace CalendarTray
{
    /// <summary>
    /// Beállítások (Settings.xml): a Settings tábla egyetlen sora.
    /// </summary>
    public class SettingParamDataSet : DataSet
    {
        public SettingParamDataSet()
        {
            DataSetName = "SettingParamDataSet";
            // Settings is assigned inside the Tables.Add call, so the exposed property and the
            // registered table are the same instance.
            Tables.Add(Settings = new SettingsDataTable());
        }

        public SettingsDataTable Settings { get; }

        public class SettingsDataTable : TypedTable<SettingsRow>
        {
            /// <summary>
            /// The table name and column names are the element names used when the set is written
            /// with WriteXml. Renaming any of them changes the file layout.
            /// </summary>
            public SettingsDataTable() : base("Settings")
            {
                CalendarWidthColumn = AddColumn("CalendarWidth", typeof(int));
                CalendarHeightColumn = AddColumn("CalendarHeight", typeof(int));
                IsCheckNewVersionColumn = AddColumn("IsCheckNewVersion", typeof(bool));
                IsReklamHideColumn = AddColumn("IsReklamHide", typeof(bool));
                IsRepeatDateColumn = AddColumn("IsRepeatDate", typeof(bool));
                RepeatPeriodColumn = AddColumn("RepeatPeriod", typeof(int));
                DefaultCategoryColumn = AddColumn("DefaultCategory", typeof(int));
                HolidayCategoryColumn = AddColumn("HolidayCategory", typeof(int));
                PatternColorColumn = AddColumn("PatternColor", typeof(int));
                EmailAddressColumn = AddColumn("EmailAddress", typeof(string));
                // LicenceId is the only floating-point column. The others are int, bool or string.
                LicenceIdColumn = AddColumn("LicenceId", typeof(double));
            }

            public DataColumn CalendarWidthColumn { get; }
            public DataColumn CalendarHeightColumn { get; }
            public DataColumn IsCheckNewVersionColumn { get; }
            public DataColumn IsReklamHideColumn { get; }
            public DataColumn IsRepeatDateColumn { get; }
            public DataColumn RepeatPeriodColumn { get; }
            public DataColumn DefaultCategoryColumn { get; }
            public DataColumn HolidayCategoryColumn { get; }
            public DataColumn PatternColorColumn { get; }
            public DataColumn EmailAddressColumn { get; }
            public DataColumn LicenceIdColumn { get; }

            /// <summary>
            /// The cast succeeds because NewRow goes through NewRowFromBuilder below.
            /// </summary>
            public SettingsRow NewSettingsRow() { return (SettingsRow)NewRow(); }
            public void AddSettingsRow(SettingsRow row) { Rows.Add(row); }
            /// <summary>
            /// Every row built by this table, including rows read from XML, is created as a
            /// SettingsRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SettingsRow(builder); }
        }

        public class SettingsRow : TypedRow
        {
            internal SettingsRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Valid only while the row belongs to a SettingsDataTable, which holds for every row
            /// made through NewRowFromBuilder.
            /// </summary>
            private SettingsDataTable Tbl => (SettingsDataTable)Table;

            /// <summary>
            /// Each setter writes through the DataRow indexer, so an assignment marks the row
            /// modified and can be undone by RejectChanges.
            /// </summary>
            public int CalendarWidth { get => Get<int>(Tbl.CalendarWidthColumn); set => this[Tbl.CalendarWidthColumn] = value; }
            public int CalendarHeight { get => Get<int>(Tbl.CalendarHeightColumn); set => this[Tbl.CalendarHeightColumn] = value; }
            public bool IsCheckNewVersion { get => Get<bool>(Tbl.IsCheckNewVersionColumn); set => this[Tbl.IsCheckNewVersionColumn] = value; }
            public bool IsReklamHide { get => Get<bool>(Tbl.IsReklamHideColumn); set => this[Tbl.IsReklamHideColumn] = value; }
            public bool IsRepeatDate { get => Get<bool>(Tbl.IsRepeatDateColumn); set => this[Tbl.IsRepeatDateColumn] = value; }
            public int RepeatPeriod { get => Get<int>(Tbl.RepeatPeriodColumn); set => this[Tbl.RepeatPeriodColumn] = value; }
            public int DefaultCategory { get => Get<int>(Tbl.DefaultCategoryColumn); set => this[Tbl.DefaultCategoryColumn] = value; }
            public int HolidayCategory { get => Get<int>(Tbl.HolidayCategoryColumn); set => this[Tbl.HolidayCategoryColumn] = value; }
            public int PatternColor { get => Get<int>(Tbl.PatternColorColumn); set => this[Tbl.PatternColorColumn] = value; }
            public string EmailAddress { get => Get<string>(Tbl.EmailAddressColumn); set => this[Tbl.EmailAddressColumn] = value; }
            public double LicenceId { get => Get<double>(Tbl.LicenceIdColumn); set => this[Tbl.LicenceIdColumn] = value; }

            /// <summary>
            /// Only seven columns have typed null checks. IsRepeatDate, RepeatPeriod, PatternColor
            /// and EmailAddress have none, so SettingsDialog tests those with IsNull and the column
            /// name.
            /// </summary>
            public bool IsCalendarWidthNull() { return IsNull(Tbl.CalendarWidthColumn); }
            public bool IsCalendarHeightNull() { return IsNull(Tbl.CalendarHeightColumn); }
            public bool IsIsCheckNewVersionNull() { return IsNull(Tbl.IsCheckNewVersionColumn); }
            public bool IsIsReklamHideNull() { return IsNull(Tbl.IsReklamHideColumn); }
            public bool IsDefaultCategoryNull() { return IsNull(Tbl.DefaultCategoryColumn); }
            public bool IsHolidayCategoryNull() { return IsNull(Tbl.HolidayCategoryColumn); }
            public bool IsLicenceIdNull() { return IsNull(Tbl.LicenceIdColumn); }
        }
    }
}
