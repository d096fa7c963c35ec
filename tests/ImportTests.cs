/*
 * Checks that imported items land in the stored calendar: family celebrations, and the public
 * holidays and name days fetched over HTTP. Running each import twice must add nothing new. Family
 * celebrations are saved through DataManager before the window starts. The other two imports are
 * driven from their toolbar buttons and depend on the http_proxy variable.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CalendarTray.Tests
{
	/// <summary>Jobs 16, 17: family celebrations, public holidays and name days loaded into the calendar.</summary>
	public class ImportTests
	{
		/// <summary>
		/// Imported items are placed in the current year, so expected dates are built from this
		/// value.
		/// </summary>
		static readonly int Year = DateTime.Today.Year;

		[Fact]
		public void FamilyCelebrationsBecomeItemsThisYearOnlyOnce()
		{
			Ui.NewDataFolder();
			FamilyCelebrationDataSet family = DataManager.LoadFamilyCelebration(new FamilyCelebrationDataSet());
			foreach (var c in new[] { Tuple.Create(3, 8, "Anya születésnapja"), Tuple.Create(11, 25, "Házassági évforduló") })
			{
				// Ident is set through the indexer, with a fresh Guid for each row.
				var row = (FamilyCelebrationDataSet.FamilyCelebrationRow)family.FamilyCelebration.NewRow();
				row.Month = c.Item1; row.Day = c.Item2; row.Name = c.Item3; row["Ident"] = Guid.NewGuid();
				family.FamilyCelebration.Rows.Add(row);
			}
			// The rows are saved before StartMainWindow so that the form can read them when it
			// loads.
			DataManager.SaveFamilyCelebration(family);
			XCalendar form = Ui.StartMainWindow();
			try
			{
				// Both runs must report success. The assertions after the loop then show that the
				// second run added no items.
				for (int run = 0; run < 2; run++)
				{
					var seen = Ui.Answer(() => Ui.Click(form, "familyCelebrationLoadingBtn"), DialogResult.Yes, DialogResult.OK);
					Assert.Equal("Családi ünnepek sikeresen betöltve", seen.Last());
				}
				var rows = Drive.Stored().OrderBy(r => r.StartDateTime).ToList();
				Assert.Equal(new[] { "Anya születésnapja", "Házassági évforduló" }, rows.Select(r => r.Note));
				// Each celebration becomes a one-hour item at 01:00 of its month and day in the
				// current year. For example, month 3 and day 8 give an item from 01:00 to 02:00 on
				// that day.
				Assert.Equal(new[] { new DateTime(Year, 3, 8, 1, 0, 0), new DateTime(Year, 11, 25, 1, 0, 0) }, rows.Select(r => r.StartDateTime));
				Assert.All(rows, r => { Assert.Equal(r.StartDateTime.AddHours(1), r.EndDateTime); Assert.Equal(2, r.CategoryId); Assert.Equal(-22360, r.BackGroundColor); });
			}
			finally { Ui.Close(form); }
		}

		/// <summary>From the vendor's server stand-in, reached through http_proxy (scripts/servers.sh).</summary>
		[Fact]
		public void HolidaysAndNameDaysComeFromTheVendorOnlyOnce()
		{
			// The test fails early, with a clear message, when the proxy variable is unset.
			Assert.False(string.IsNullOrEmpty(Environment.GetEnvironmentVariable("http_proxy")), "http_proxy must point at the vendor stand-in (source scripts/servers.sh)");
			string dir = Ui.NewDataFolder();
			XCalendar form = Ui.StartMainWindow();
			try
			{
				for (int run = 0; run < 2; run++)
				{
					var seen = Ui.Answer(() => Ui.Click(form, "unworkingDaysBtn"), DialogResult.Yes, DialogResult.OK, DialogResult.OK);
					Assert.Equal("Munkaszüneti napok sikeresen betöltve", seen.Last());
					seen = Ui.Answer(() => Ui.Click(form, "namedaysBtn"), DialogResult.Yes, DialogResult.OK, DialogResult.OK);
					Assert.Equal("Névnapok sikeresen betöltve", seen.Last());
				}
				var rows = Drive.Stored();
				// An exact count after two runs shows that the second import added no duplicates.
				Assert.Equal(14 + 48, rows.Count);
				var christmas = rows.Single(r => r.Note == "Karácsony");
				Assert.Equal(new DateTime(Year, 12, 25, 8, 0, 0), christmas.StartDateTime);
				Assert.Equal(new DateTime(Year, 12, 25, 16, 0, 0), christmas.EndDateTime);
				Assert.Equal(2, christmas.CategoryId);
				Assert.Equal(-22360, christmas.BackGroundColor);
				// Holidays do not all share one category: Karácsony takes 2 and Szenteste takes 1.
				Assert.Equal(1, rows.Single(r => r.Note == "Szenteste").CategoryId);
				var nameday = rows.Single(r => r.Note == "Ábel");
				Assert.Equal(new DateTime(Year, 1, 2), nameday.StartDateTime);
				// A name day is a one-hour item starting at midnight.
				Assert.Equal(new DateTime(Year, 1, 2, 1, 0, 0), nameday.EndDateTime);
				Assert.Equal(1, nameday.CategoryId);
				// A name with two days keeps both rows, so repeats are not removed by name alone.
				Assert.Equal(2, rows.Count(r => r.Note == "Ferenc"));
				// Neither downloaded text file may remain in the data folder after the imports.
				Assert.False(File.Exists(Path.Combine(dir, "msznap.txt")) || File.Exists(Path.Combine(dir, "nevnap.txt")));
			}
			finally { Ui.Close(form); }
		}
	}
}
