/*
 * UI tests that open the main window's dialogs and drive them the way a user would, then check the
 * XML files that DataManager loads back and the state of the main window. Ui.Answer receives the
 * action that opens a dialog, followed by one handler for each window that appears in turn; when a
 * handler's OK is refused, the next handler gets a message box, and after that the same dialog
 * again. The tests compare Ui.Answer's result with the message texts they expect. The private
 * helpers find grid rows by the DataRow they are bound to rather than by position, press the grid
 * tool strip's buttons, and pick combo cells through their editing control.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CalendarTray.Tests
{
	/// <summary>Jobs 12 (settings), 14 (categories), 15 (contacts), 16 (family celebrations), 18 (data paths), 19 (restore browser).</summary>
	public class DialogTests
	{
		/// <summary>
		/// The dialogs under test each keep their grid under the name Grid.
		/// </summary>
		static DataGridView Grid(Form f) { return Ui.Get<DataGridView>(f, "Grid"); }
		/// <summary>Presses the grid tool strip's button: 0 new row, 1 delete row.</summary>
		static void Tool(Control c, int button)
		{
			// The search is depth first: only the branch that contains the tool strip is entered,
			// and when there is no tool strip nothing is clicked.
			foreach (Control child in c.Controls)
			{
				if (child is Cobra.Custom.DataGridToolStrip) { ((ToolStrip)child).Items[button].PerformClick(); return; }
				// Find tells whether this child's subtree holds the tool strip, so the recursion
				// goes down only that branch.
				if (child.Controls.Count > 0 && Find(child)) { Tool(child, button); return; }
			}
		}
		static bool Find(Control c) { return c is Cobra.Custom.DataGridToolStrip || c.Controls.Cast<Control>().Any(Find); }
		/// <summary>Types a value into the cell of the grid row showing the data row (a sorted grid moves rows as they change).</summary>
		static void Cell(Form f, DataRow row, string column, object value)
		{
			// Setting CurrentCell in At first moves the grid onto the cell, which ends any edit in
			// progress on the previous cell before the new value is set.
			At(f, row, column).Value = value;
		}
		static DataGridViewCell At(Form f, DataRow row, string column)
		{
			DataGridView g = Grid(f);
			// The row is matched by reference to its bound DataRow, because row positions change
			// when a sorted grid re-sorts after an edit. The new row placeholder has a null
			// DataBoundItem and is skipped. First throws when no row is bound to the DataRow.
			DataGridViewRow gr = g.Rows.Cast<DataGridViewRow>().First(r => r.DataBoundItem != null && ((DataRowView)r.DataBoundItem).Row == row);
			// Columns are looked up by their field name on the form, and the cell's position comes
			// from that column's Index.
			return g.CurrentCell = gr.Cells[Ui.Get<DataGridViewColumn>(f, column).Index];
		}
		/// <summary>Picks the item of a combo cell in its drop-down, as a user does; moving to another cell commits it.</summary>
		static void Pick(Form f, DataRow row, string column, int item)
		{
			At(f, row, column);
			// BeginEdit(true) creates the editing control, which for a combo column is a ComboBox.
			// Setting SelectedIndex then only changes the editor; the value is committed later,
			// when the current cell moves.
			Grid(f).BeginEdit(true);
			((ComboBox)Grid(f).EditingControl).SelectedIndex = item;
		}
		static void Cell(Form f, int row, string column, object value) { Cell(f, Current(f, row), column, value); }
		static DataRow Current(Form f, int? index = null)
		{
			// With no index given, the grid's current row is used, which after pressing the
			// new-row button is the row just added.
			return ((DataRowView)Grid(f).Rows[index ?? Grid(f).CurrentRow.Index].DataBoundItem).Row;
		}
		/// <summary>
		/// Flattens the control tree depth first, with each parent listed before its children.
		/// </summary>
		static System.Collections.Generic.IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }
		static int RowOf(Form f, string column, string value)
		{
			// Equals is used because a cell's Value is an object, and DBNull or another type
			// simply fails to match. The first matching row wins, and First throws when there is
			// none.
			return Grid(f).Rows.Cast<DataGridViewRow>().First(r => Equals(r.Cells[Ui.Get<DataGridViewColumn>(f, column).Index].Value, value)).Index;
		}

		[Fact]
		public void SettingsDialogWritesSettingsXmlAndTheMainWindowReloadsIt()
		{
			string dir = Ui.NewDataFolder();
			XCalendar form = Ui.StartMainWindow();
			try
			{
				// The first handler empties the width and presses OK, which raises the not-null
				// message. Ui.Ok answers that message, and the third handler then fills valid
				// values into the dialog, which stayed open.
				var seen = Ui.Answer(() => Ui.Click(form, "settingsToolStripBtn"),
					f => { Ui.Get<TextBox>(f, "widthEdit").Text = ""; Ui.Ok(f); },
					Ui.Ok,
					f =>
					{
						Ui.Get<TextBox>(f, "widthEdit").Text = "1200";
						Ui.Get<TextBox>(f, "heightEdit").Text = "800";
						Ui.Get<RadioButton>(f, "repeatPeriodRadio").Checked = true;
						Ui.Get<TextBox>(f, "repeatPeriodEdit").Text = "5";
						Ui.Get<ComboBox>(f, "defaultCategoryComboBox").SelectedValue = 3;
						Ui.Get<TextBox>(f, "emailEdit").Text = "en@example.com";
						Ui.Ok(f);
					});
				// Exactly one message shows that the second, valid OK was accepted without any
				// further message.
				Assert.Equal(new[] { Cobra.Base.CMessageBox.MsgErrNotNull }, seen);
				var onDisk = new SettingParamDataSet();
				onDisk.ReadXml(Path.Combine(dir, "Settings.xml"));
				var r = onDisk.Settings.Rows.Cast<SettingParamDataSet.SettingsRow>().Single();
				// IsRepeatDate is expected to be false once the repeat-period radio button is
				// checked.
				Assert.Equal(new object[] { 1200, 800, false, 5, 3, "en@example.com" },
					new object[] { r.CalendarWidth, r.CalendarHeight, r.IsRepeatDate, r.RepeatPeriod, r.DefaultCategory, r.EmailAddress });
				// The main window's settingRow field must carry the new values, which shows it
				// reloaded the settings after the dialog closed.
				var reloaded = Ui.Get<SettingParamDataSet.SettingsRow>(form, "settingRow");
				Assert.Equal(new object[] { 1200, 5, "en@example.com" }, new object[] { reloaded.CalendarWidth, reloaded.RepeatPeriod, reloaded.EmailAddress });
			}
			finally { Ui.Close(form); }
		}

		[Fact]
		public void CategoryFormAddsEditsDeletesWithColourAndTheListFollows()
		{
			string dir = Ui.NewDataFolder();
			XCalendar form = Ui.StartMainWindow();
			Form dialog = null;
			try
			{
				// The new row without a name is refused with the not-null message. The following
				// handlers then name the row, open the colour picker and close the dialog.
				var seen = Ui.Answer(() => Ui.Click(form, "categoryBtn"),
					f => { dialog = f; Tool(f, 0); Ui.Ok(f); },                     // a new row without a name
					Ui.Ok,
					f =>
					{
						int added = Grid(f).CurrentRow.Index;
						Cell(f, added, "nameColumn", "Projekt");
						// The cell click handler is called directly with the colour column's
						// index. The next window Ui.Answer sees is the colour dialog it opens.
						Ui.Call(f, "Grid_CellClick", Grid(f), new DataGridViewCellEventArgs(Ui.Get<DataGridViewColumn>(f, "colorColumn").Index, added));
					},
					c =>
					{
						// The colour is set on the category dialog's own ColorDialog field before
						// that dialog's OK button is clicked, so the handler reads this colour
						// back.
						Ui.Get<ColorDialog>(dialog, "colorDialog").Color = Color.FromArgb(255, 10, 120, 200);
						All(c).OfType<Button>().First(b => b.Text == "OK").PerformClick();
					},
					Ui.Ok);
				// The main window stays open on success, because the second block uses it; it is
				// closed here only when the first part fails.
				Assert.Equal(new[] { Cobra.Base.CMessageBox.MsgErrNotNull }, seen);
			}
			catch (Exception) { Ui.Close(form); throw; }
			try
			{
				var saved = DataManager.LoadCategory(new CategoryFormDataSet());
				Assert.Equal(Color.FromArgb(255, 10, 120, 200).ToArgb(), saved.LorlaliaCategory.Single(c => c.Name == "Projekt").Color);

				Ui.Answer(() => Ui.Click(form, "categoryBtn"), f =>
				{
					// The row is renamed first and the deletion comes after, since RowOf is
					// evaluated again against the re-sorted grid each time.
					Cell(f, RowOf(f, "nameColumn", "Egyéb"), "nameColumn", "Egyéb teendő");
					Grid(f).CurrentCell = Grid(f).Rows[RowOf(f, "nameColumn", "Értekezlet")].Cells[0];
					Tool(f, 1);
					Ui.Ok(f);
				});
				saved = DataManager.LoadCategory(new CategoryFormDataSet());
				// Of the default categories, Értekezlet is gone and Egyéb is renamed, while
				// Projekt was added in the first round.
				Assert.Equal(new[] { "Egyéb teendő", "Munkaszüneti napok", "Projekt", "Tárgyalás" }, saved.LorlaliaCategory.Select(c => c.Name).OrderBy(n => n));
				var browser = Ui.Get<DataGridView>(form, "Browser");
				Assert.Equal(saved.LorlaliaCategory.Select(c => c.Name).OrderBy(n => n),
					browser.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["nameColumn"].Value.ToString()).OrderBy(n => n));
				var projekt = browser.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["nameColumn"].Value.ToString() == "Projekt");
				// The main window's Browser grid shows each category's colour as the background
				// colour of its colour cell.
				Assert.Equal(Color.FromArgb(255, 10, 120, 200).ToArgb(), projekt.Cells["colorColumn"].Style.BackColor.ToArgb());
			}
			finally { Ui.Close(form); }
		}

		[Fact]
		public void ContactListFormAddsEditsDeletesContacts()
		{
			Ui.NewDataFolder();
			var ds = new ContactListDataSet();
			foreach (string n in new[] { "Kiss Anna", "Nagy Béla" })
			{
				var r = ds.Contact.NewRow();
				r["Name"] = n; r["Phone"] = "1";
				ds.Contact.Rows.Add(r);
			}
			DataManager.SaveContact(ds);
			XCalendar form = Ui.StartMainWindow();
			try
			{
				ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(form, "contextMenuStrip");
				menu.Show(Drive.Cal(form), new Point(100, 100)); // a right click on an empty slot leaves the contact list on
				Ui.Pump();
				menu.Close();
				Ui.Answer(() => Ui.Click(form, "contactListBtn"), f =>
				{
					Cell(f, RowOf(f, "nameColumn", "Kiss Anna"), "phoneColumn", "+36 1 234 5678");
					Grid(f).CurrentCell = Grid(f).Rows[RowOf(f, "nameColumn", "Nagy Béla")].Cells[0];
					Tool(f, 1);
					Tool(f, 0);
					// After a delete and then a new row, the current row is the new one, so the
					// later edits land on it.
					DataRow added = Current(f);
					Cell(f, added, "nameColumn", "Szabó Cecília");
					Cell(f, added, "emailColumn", "cecilia@example.com");
					Ui.Ok(f);
				});
			}
			finally { Ui.Close(form); }
			var saved = DataManager.LoadContact(new ContactListDataSet()).Contact.Rows.Cast<DataRow>().OrderBy(r => r["Name"]).ToList();
			// Empty Phone and Email cells are DBNull, and string concatenation turns DBNull into
			// an empty string, which gives the empty fields in these expected strings.
			Assert.Equal(new[] { "Kiss Anna|+36 1 234 5678|", "Szabó Cecília||cecilia@example.com" },
				saved.Select(r => r["Name"] + "|" + r["Phone"] + "|" + r["Email"]));
		}

		[Fact]
		public void FamilyCelebrationFormSavesPickedMonthsWithIdentAndKeepsEachRowInPlace()
		{
			string dir = Ui.NewDataFolder();
			var stored = new FamilyCelebrationDataSet();
			Guid ident = Guid.NewGuid();
			// The values are in the table's column order: Month, Day, Name, Ident.
			stored.FamilyCelebration.Rows.Add(5, 12, "Anya születésnapja", ident);
			DataManager.SaveFamilyCelebration(stored);
			XCalendar form = Ui.StartMainWindow();
			try
			{
				Ui.Answer(() => Ui.Click(form, "familyCelebrationBtn"), f =>
				{
					DataRow saved = Current(f, 0);
					Tool(f, 0);
					DataRow added = Current(f);
					Pick(f, added, "monthColumn", 10); // November: after the stored row, which keeps its month
					Cell(f, added, "dayColumn", 3);
					Cell(f, added, "nameColumn", "Házassági évforduló");
					At(f, saved, "nameColumn"); // back on the saved row, then OK
					Ui.Ok(f);
				});
			}
			finally { Ui.Close(form); }
			var rows = DataManager.LoadFamilyCelebration(new FamilyCelebrationDataSet()).FamilyCelebration.OrderBy(r => r.Month).ToList();
			// Sorting by month puts the stored May row before the new November one.
			Assert.Equal(new[] { "5.12 Anya születésnapja", "11.3 Házassági évforduló" }, rows.Select(r => r.Month + "." + r.Day + " " + r.Name));
			// A new row must get a non-empty Ident of its own, and the stored row must keep its
			// original one.
			Assert.All(rows, r => Assert.NotEqual(Guid.Empty, (Guid)r["Ident"]));
			Assert.Equal(2, rows.Select(r => r["Ident"]).Distinct().Count());
			Assert.Equal(ident, rows[0]["Ident"]); // the saved row keeps its Ident
		}

		[Fact]
		public void DataPathDialogNumbersRowsRefusesASecondPathInTrialAndMakesTheChosenCurrentAlsoAtTheNextStart()
		{
			string dir = Ui.NewDataFolder();
			string other = Directory.CreateDirectory(Path.Combine(dir, "iroda")).FullName;
			XCalendar form = Ui.StartMainWindow(); // first start: DataPath.xml with the "Lokális" row (Id 0)
			try
			{
				// The link's click handler is called directly; the handlers then add a second
				// path, acknowledge the licence message, and finally delete that row and repoint
				// the original row.
				var seen = Ui.Answer(() => Ui.Call(form, "relatedDataLinkLabel_LinkClicked", null, null),
					f =>
					{
						Tool(f, 0);
						DataRow added = Current(f);
						Cell(f, added, "nameColumn", "Második");
						Cell(f, added, "databasePathColumn", other);
						Ui.Ok(f);
					},
					Ui.Ok,
					f =>
					{
						Tool(f, 1); // the added row goes
						int local = RowOf(f, "nameColumn", "Lokális");
						Cell(f, local, "nameColumn", "Iroda");
						Cell(f, local, "databasePathColumn", other);
						Ui.Ok(f);
					});
				// Adding a second path is refused once with the licence message; the edit of the
				// single existing row goes through.
				Assert.Equal(new[] { "Több felhasználó (adatbázis) kezeléséhez licenc szükséges!" }, seen);
				Assert.Equal(other, DataManager.CurrentDataPath);
				Assert.Equal("Iroda", Ui.Get<Label>(form, "relatedNameLabel").Text);
				Assert.True(File.Exists(Path.Combine(other, "Settings.xml"))); // the main window reloaded from there
			}
			finally { Ui.Close(form); }
			var paths = new DataManagerDataSet();
			paths.ReadXml(Path.Combine(dir, "DataPath.xml"));
			// Only the renamed row remains on disk, and it carries Id 1, while the first start
			// wrote the Lokális row with Id 0.
			Assert.Equal(new[] { "1 Iroda " + other }, paths.DataPath.Select(r => r.Id + " " + r.Name + " " + r.DatabasePath));

			// 1 - DayOfWeek moves to Monday of this week; for example, Wednesday (3) gives -2
			// days, and Sunday (0) gives +1, the following Monday. The item is added while
			// CurrentDataPath still points at the chosen folder.
			Drive.AddItem(DateTime.Today.AddDays(1 - (int)DateTime.Today.DayOfWeek).AddHours(9), 1, "Irodai");
			DataManager.CurrentDataPath = dir; // the next start begins beside the exe, then reads the one row's folder
			form = Ui.StartMainWindow();
			try
			{
				Assert.Equal(other, DataManager.CurrentDataPath);
				Assert.Equal(new[] { "Irodai" }, Drive.Cal(form).Items.Select(i => i.Text));

				// A DataPath.xml that cannot be read is told and left as it is.
				File.WriteAllText(Path.Combine(dir, "DataPath.xml"), "<DataManagerDataSet>");
				// Answering with OK closes the single error message. The unchanged file that the
				// next assertion reads shows the dialog did not rewrite it.
				Assert.Single(Ui.Answer(() => Ui.Call(form, "relatedDataLinkLabel_LinkClicked", null, null), DialogResult.OK));
				Assert.Equal("<DataManagerDataSet>", File.ReadAllText(Path.Combine(dir, "DataPath.xml")));
			}
			finally { Ui.Close(form); }
		}

		[Fact]
		public void RestoreBrowserListsTheBackupSetsNewestFirstAndHandsBackTheChosenOne()
		{
			string dir = Ui.NewDataFolder();
			string[] kinds = { "Calendar", "Category", "Settings", "Contact", "FamilyCelebration" };
			var stamps = new[] { new DateTime(2024, 5, 2, 10, 0, 0), new DateTime(2024, 5, 3, 10, 0, 0), new DateTime(2024, 5, 1, 10, 0, 0) };
			foreach (DateTime t in stamps)
				foreach (string k in kinds)
				{
					// Each backup set is five files whose names share a yyyyMMddHHmm stamp, and
					// each file's last write time is set to the same moment.
					string f = Path.Combine(dir, k + "_" + t.ToString("yyyyMMddHHmm") + ".xml");
					File.WriteAllText(f, "<x/>");
					File.SetLastWriteTime(f, t);
				}
			// The browser is built over the folder that holds the three backup sets.
			var browser = new SelectSavedFilesBrowser(dir);
			DataGridView grid = null;
			Ui.Answer(() => browser.ShowDialog(), f =>
			{
				grid = Ui.Get<DataGridView>(f, "Browser");
				// Row 1 is the second newest set, since the grid lists the newest first.
				grid.CurrentCell = grid.Rows[1].Cells[Ui.Get<DataGridViewColumn>(f, "calendarColumn").Index];
				Ui.Get<Button>(f, "OkBtn").PerformClick();
			});
			Assert.Equal(DialogResult.OK, browser.DialogResult);
			// The first cell of each row is skipped; the remaining cells hold full paths, reduced
			// here to file names in kind order.
			var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => Path.GetFileName((string)c.Value)).ToArray()).ToList();
			var expected = stamps.OrderByDescending(t => t).Select(t => kinds.Select(k => k + "_" + t.ToString("yyyyMMddHHmm") + ".xml").ToArray()).ToList();
			Assert.Equal(expected, rows);
			// The browser's properties hand back the full paths of the chosen set, and these are
			// compared by file name with the expected second row.
			Assert.Equal(expected[1], new[] { browser.Calendar, browser.Category, browser.Setting, browser.Contact, browser.FamilyCelebration }.Select(Path.GetFileName).ToArray());
		}
	}
}
