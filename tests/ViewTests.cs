/*
 * Drives the main window through the trial limit, the text search and the two ways of narrowing
 * the calendar view. Each test starts from a new data folder and seeds items or settings through
 * Drive before the window opens. It then clicks controls by name and reads the view back through
 * Ui.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Calendar;
using Cobra.Custom;
using Xunit;

namespace CalendarTray.Tests
{
	/// <summary>Jobs 2, 10, 11: the trial, the search and moving the view.</summary>
	public class ViewTests
	{
		/// <summary>
		/// Adds one minus today's weekday number, so a Wednesday (3) moves back 2 days, while a
		/// Sunday (0) moves ahead 1 to the next Monday.
		/// </summary>
		static readonly DateTime Monday = DateTime.Today.AddDays(1 - (int)DateTime.Today.DayOfWeek);

		[Theory]
		[InlineData(30, true)]
		[InlineData(31, false)]
		public void TrialKeepsSearchAndContactsFor30DaysFromTheFirstStart(int daysAgo, bool enabled)
		{
			Ui.NewDataFolder();
			DateTime first = DateTime.Today.AddDays(-daysAgo);
			// The licence field holds the first-start date as a yyyyMMdd number times five, so 30
			// days ago is still inside the trial and 31 is one day past it.
			Drive.Settings(s => s.LicenceId = double.Parse(first.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture)) * 5);
			XCalendar form = Ui.StartMainWindow();
			try
			{
				Assert.Equal(enabled, Ui.Get<Button>(form, "searchNextBtn").Enabled);
				Assert.Equal(enabled, Ui.Get<Button>(form, "searchBackBtn").Enabled);
				Assert.Equal(enabled, Ui.Get<ToolStripItem>(form, "contactListBtn").Enabled);
			}
			finally { Ui.Close(form); }
		}

		[Fact]
		public void SearchNextVisitsEachMatchInTurnAndPreviousWalksBack()
		{
			Ui.NewDataFolder();
			DateTime from = Monday.AddDays(14);
			Drive.AddItem(from.AddDays(-10).AddHours(9), 1, "Korábbi Alfa");
			Drive.AddItem(from.AddDays(-5).AddHours(9), 1, "Béta");
			Drive.AddItem(from.AddDays(9).AddHours(9), 1, "Gamma projekt");
			Drive.AddItem(from.AddDays(9).AddHours(14), 1, "Alfa délután");
			Drive.AddItem(from.AddDays(20).AddHours(9), 1, "Alfa megint");
			XCalendar form = Ui.StartMainWindow();
			try
			{
				Ui.Get<TextBox>(form, "filterEdit").Text = "alfa|GAMMA";
				DateEdit fromDate = Ui.Get<DateEdit>(form, "fromDateEdit");
				fromDate.Value = from;
				Calendar calendar = Drive.Cal(form);
				// The three matches after the from date, in order, are Gamma at 9 and Alfa at 14
				// on day 9, then Alfa on day 20. The lower-case filter still finds them, and Béta
				// never matches.
				DateTime[] found = { from.AddDays(9).AddHours(9), from.AddDays(9).AddHours(14), from.AddDays(20).AddHours(9) };
				foreach (DateTime start in found)
				{
					Ui.Click(form, "searchNextBtn");
					Assert.Equal(start, fromDate.Value);
					Assert.Equal(start.Date, calendar.ViewStart);
					Assert.Equal(start.Date.AddDays(6), calendar.ViewEnd);
					Assert.Equal(start.Date, Ui.Get<MonthView>(form, "monthView").ViewStart);
				}
				Assert.Contains(calendar.Items, i => i.Text == "Alfa megint");

				// Walking back from day 20 reaches both day-9 items, then the item ten days before
				// from, skipping Béta.
				foreach (DateTime start in new[] { found[1], found[0], from.AddDays(-10).AddHours(9) })
				{
					Ui.Click(form, "searchBackBtn");
					Assert.Equal(start, fromDate.Value);
					Assert.Equal(start.Date, calendar.ViewStart);
				}
				Assert.Contains(calendar.Items, i => i.Text == "Korábbi Alfa");

				// Past the earliest match, searching back shows a single message and leaves the
				// view in place.
				var seen = Ui.Answer(() => Ui.Click(form, "searchBackBtn"), DialogResult.OK);
				Assert.Equal(new[] { "A keresett szövegre nincs találat a megadott dátum után!" }, seen);
				Assert.Equal(from.AddDays(-10), calendar.ViewStart);

				// A text that is no regular expression is told, not thrown.
				Ui.Get<TextBox>(form, "filterEdit").Text = "Alfa (";
				Assert.Single(Ui.Answer(() => Ui.Click(form, "searchNextBtn"), DialogResult.OK));
				Assert.Equal(from.AddDays(-10), calendar.ViewStart);
			}
			finally { Ui.Close(form); }
		}

		[Fact]
		public void MonthViewDayShowsItsWeekAndDayHeaderShowsOneDay()
		{
			Ui.NewDataFolder();
			DateTime day = Monday.AddDays(17);
			Drive.AddItem(day.AddDays(2).AddHours(10), 1, "Később");
			XCalendar form = Ui.StartMainWindow();
			try
			{
				Calendar calendar = Drive.Cal(form);
				MonthView month = Ui.Get<MonthView>(form, "monthView");
				month.ViewStart = day;
				// The day is a Thursday, and the cell index is its offset from the grid start; the
				// week view then begins on that day, not on Monday.
				Rectangle cell = (Rectangle)Ui.Call(month, "CellRect", (day - Ui.Get<DateTime>(month, "GridStart")).Days);
				Drive.Mouse(month, "OnMouseDown", new Point(cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
				Assert.Equal(day, month.SelectionStart);
				Assert.Equal(day, calendar.ViewStart);
				Assert.Equal(day.AddDays(6), calendar.ViewEnd);
				Assert.Contains(calendar.Items, i => i.Text == "Később");

				int column = Ui.Get<int>(calendar, "ColumnWidth"), left = Ui.Get<int>(calendar, "TimeWidth");
				// Five pixels down in the third day column falls on the header, which shows only
				// that one day.
				Drive.Mouse(calendar, "OnMouseDown", new Point(left + column * 2 + column / 2, 5));
				Assert.Equal(day.AddDays(2), calendar.ViewStart);
				Assert.Equal(day.AddDays(2), calendar.ViewEnd);
			}
			finally { Ui.Close(form); }
		}
	}
}
