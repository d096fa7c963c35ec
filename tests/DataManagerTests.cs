/*
 * Tests DataManager's loading and saving of the settings and calendar XML files. Each test works
 * in the folder that Ui.NewDataFolder returns, and it checks both the rows the load hands back and
 * what ends up on disk, read back through a fresh typed DataSet. Steps.KeepUserFiles is a
 * using-style guard: while it is alive, the named files under CApplicationContext.AppDataFolder
 * are absent, and disposing it restores their earlier contents. The expected licence id is
 * recomputed from today's date in the invariant culture, so the checks hold whatever culture the
 * test thread runs under.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CalendarTray.Tests
{
	/// <summary>Keeps the per-user files (Smtp.settings, ErrorLog.txt) the tests touch and puts them back.</summary>
	static class Steps
	{
		/// <summary>Saves the named per-user files and restores (or removes) them when disposed.</summary>
		public static IDisposable KeepUserFiles(params string[] names)
		{
			// Bare names are resolved against the per-user folder, so callers pass only file names
			// such as Smtp.settings.
			return new Keeper(names.Select(n => Path.Combine(Cobra.Context.CApplicationContext.AppDataFolder, n)).ToArray());
		}

		class Keeper : IDisposable
		{
			/// <summary>
			/// A null value marks a file that did not exist before, as distinct from one that
			/// existed with no bytes.
			/// </summary>
			readonly Dictionary<string, byte[]> saved = new Dictionary<string, byte[]>();
			public Keeper(string[] files)
			{
				// Reading happens before deleting, so the test starts without the file while its
				// old contents are kept in memory.
				foreach (string f in files) { saved[f] = File.Exists(f) ? File.ReadAllBytes(f) : null; if (File.Exists(f)) File.Delete(f); }
			}
			public void Dispose()
			{
				// A file that was absent at the start is deleted again, removing anything the test
				// created. File.Delete does not throw when the file is missing, so this also works
				// if the test never wrote it.
				foreach (var p in saved) { if (p.Value == null) File.Delete(p.Key); else File.WriteAllBytes(p.Key, p.Value); }
			}
		}
	}

	public class DataManagerTests
	{
		/// <summary>
		/// The date is formatted as yyyyMMdd with invariant digits, parsed as a number and
		/// multiplied by 5. Doing both steps in the invariant culture keeps this expected value
		/// independent of the current thread culture.
		/// </summary>
		static double TodayLicenceId => double.Parse(DateTime.Today.ToString("yyyyMMdd", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture) * 5;

		[Fact]
		public void FirstLoadSettingsWritesTheDefaultsAndAReloadFillsMissingValues()
		{
			string dir = Ui.NewDataFolder();
			string file = Path.Combine(dir, "Settings.xml");
			// On the first load the folder has no Settings.xml, so this call must both return the
			// default row and create the file.
			var row = DataManager.LoadSettings(new SettingParamDataSet());
			Assert.True(File.Exists(file));
			var onDisk = new SettingParamDataSet();
			onDisk.ReadXml(file);
			// The same default values are expected from the returned row and from the row read
			// back from disk.
			foreach (var r in new[] { row, onDisk.Settings.Rows.Cast<SettingParamDataSet.SettingsRow>().Single() })
			{
				Assert.Equal(new object[] { 1000, 700, false, false, true, 10, 1, 2, System.Drawing.Color.Gray.ToArgb(), "", TodayLicenceId },
					new object[] { r.CalendarWidth, r.CalendarHeight, r.IsCheckNewVersion, r.IsReklamHide, r.IsRepeatDate, r.RepeatPeriod,
						r.DefaultCategory, r.HolidayCategory, r.PatternColor, r.EmailAddress, r.LicenceId });
			}

			// An older file holding only some values: kept, the rest filled and written back.
			var old = new SettingParamDataSet();
			var o = old.Settings.NewSettingsRow();
			o.CalendarWidth = 800;
			o.EmailAddress = "old@example.com";
			old.Settings.AddSettingsRow(o);
			// WriteSchema stores the schema with the data, so ReadXml on the load side sees typed
			// columns and null cells for the values that were never set.
			old.WriteXml(file, XmlWriteMode.WriteSchema);
			row = DataManager.LoadSettings(new SettingParamDataSet());
			Assert.Equal(800, row.CalendarWidth);
			Assert.Equal("old@example.com", row.EmailAddress);
			onDisk = new SettingParamDataSet();
			onDisk.ReadXml(file);
			var d = onDisk.Settings.Rows.Cast<SettingParamDataSet.SettingsRow>().Single();
			// The values that were present are kept, and the missing ones are filled with defaults
			// and written back to the file.
			Assert.Equal(new object[] { 800, TodayLicenceId, false, false },
				new object[] { d.CalendarWidth, d.LicenceId, d.IsReklamHide, d.IsCheckNewVersion });
			Assert.False(d.IsHolidayCategoryNull());
		}

		[Fact]
		public void LicenceIdIsTodayTimesFiveInTheHungarianCulture()
		{
			// The culture is saved here and restored in the finally block, so later tests on the
			// same thread do not run under hu-HU.
			CultureInfo saved = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("hu-HU");
			try
			{
				string dir = Ui.NewDataFolder();
				// hu-HU uses a different date pattern and a comma as the decimal separator. An
				// equal result shows that LoadSettings computes the id independently of the
				// current culture.
				Assert.Equal(TodayLicenceId, DataManager.LoadSettings(new SettingParamDataSet()).LicenceId);
				// and when an existing file lacks it
				var ds = new SettingParamDataSet();
				var r = ds.Settings.NewSettingsRow();
				r.CalendarWidth = 900;
				ds.Settings.AddSettingsRow(r);
				ds.WriteXml(Path.Combine(dir, "Settings.xml"), XmlWriteMode.WriteSchema);
				// This covers the second path: the file exists but its row has no LicenceId, so
				// the id must still be filled with the same value.
				Assert.Equal(TodayLicenceId, DataManager.LoadSettings(new SettingParamDataSet()).LicenceId);
			}
			finally { Thread.CurrentThread.CurrentCulture = saved; }
		}

		[Fact]
		public void SavedCalendarLoadsBackWithItsItemsAndMails()
		{
			string dir = Ui.NewDataFolder();
			var ds = new XCalendarDataSet();
			var item = ds.LorlaliaCalendar.NewLorlaliaCalendarRow();
			item.Identifier = Guid.NewGuid();
			item.StartDateTime = new DateTime(2024, 3, 4, 9, 30, 0);
			item.EndDateTime = item.StartDateTime.AddHours(2);
			// Accented Hungarian text checks that the round trip through XML keeps non-ASCII
			// characters.
			item.Note = "Tárgyalás ősszel";
			item.CategoryId = 3;
			item.Period = 2;
			item.BackGroundColor = -128;
			item.HasEmail = true;
			ds.LorlaliaCalendar.AddLorlaliaCalendarRow(item);
			var mail = ds.EmailData.NewEmailDataRow();
			mail.Identifier = Guid.NewGuid();
			mail.Subject = "Tárgyalás";
			mail.Body = "Tárgyalás ősszel";
			mail.SendDate = item.StartDateTime.AddDays(-1);
			ds.EmailData.AddEmailDataRow(mail);
			// The data is saved and then loaded into a separate, empty DataSet, so nothing can
			// come from the in-memory rows.
			DataManager.SaveCalendar(ds);

			var back = DataManager.LoadCalendar(new XCalendarDataSet());
			var r = back.LorlaliaCalendar.FindByIdentifier(item.Identifier);
			Assert.NotNull(r);
			// Period is compared as 2m because the typed row exposes it as decimal, and xUnit
			// compares boxed values by type as well as value.
			Assert.Equal(new object[] { item.StartDateTime, item.EndDateTime, "Tárgyalás ősszel", 3, 2m, -128, true },
				new object[] { r.StartDateTime, r.EndDateTime, r.Note, r.CategoryId, r.Period, r.BackGroundColor, r.HasEmail });
			var m = back.EmailData.FindByIdentifier(mail.Identifier);
			Assert.Equal(new object[] { "Tárgyalás", mail.SendDate }, new object[] { m.Subject, m.SendDate });
			// A single row shows that the load neither duplicates the saved item nor adds other
			// rows.
			Assert.Equal(1, back.LorlaliaCalendar.Rows.Count);
		}
	}
}
