/*
 * Starts the main window on a fresh data folder and checks what a first start leaves behind: the
 * six data files, four seeded categories, a week view that opens on Monday, the window size, and
 * the category list with its first entry selected.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CalendarTray.Tests
{
	public class StartTests
	{
		[Fact]
		public void FirstStartWritesTheDataFilesAndShowsTheWeekFromMonday()
		{
			string dir = Ui.NewDataFolder();
			XCalendar form = Ui.StartMainWindow();
			try
			{
				foreach (string file in new[] { "DataPath.xml", "Settings.xml", "Category.xml", "Contact.xml", "FamilyCelebration.xml", "Calendar.xml" })
					Assert.True(File.Exists(Path.Combine(dir, file)), file);
				CategoryFormDataSet categories = DataManager.LoadCategory(new CategoryFormDataSet());
				Assert.Equal(new[] { "Egyéb", "Munkaszüneti napok", "Tárgyalás", "Értekezlet" }, categories.LorlaliaCategory.Select(r => r.Name));
				var calendar = Ui.Get<System.Windows.Forms.Calendar.Calendar>(form, "calendar");
				Assert.Equal(DayOfWeek.Monday, calendar.ViewStart.DayOfWeek);
				Assert.Equal(new System.Drawing.Size(1000, 700), form.Size);
				var browser = Ui.Get<DataGridView>(form, "Browser");
				Assert.Equal(4, browser.Rows.Count);
				Assert.Contains(browser.SelectedRows.Cast<DataGridViewRow>(), r => r.Cells["nameColumn"].Value.ToString() == "Egyéb");
			}
			finally { Ui.Close(form); }

			// Settings with no default category: the start goes on with the list as it is.
			Drive.Settings(s => s["DefaultCategory"] = DBNull.Value);
			// The second start reads the settings file that was just changed, so it must still
			// list all four categories even though no default category is set.
			form = Ui.StartMainWindow();
			try { Assert.Equal(4, Ui.Get<DataGridView>(form, "Browser").Rows.Count); }
			finally { Ui.Close(form); }
		}
	}
}
