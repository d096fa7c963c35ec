/*
 * Drives the main window's calendar control as a user would, and checks both the drawn items and
 * the rows DataManager writes to Calendar.xml. The Drive class seeds Calendar.xml and Settings.xml
 * before the window starts, and finds the point where an item is painted. It replays mouse and key
 * events by calling Control's protected On handlers through reflection. Items are matched by their
 * text, so each test uses distinct notes. Shown reads the live control while Stored rereads the
 * file, which lets a test tell whether a change was saved and not only drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Calendar;
using Xunit;

namespace CalendarTray.Tests
{
	/// <summary>Jobs 3-8: new, edit, move, delete, category, look and repeat of calendar items.</summary>
	public class ItemTests
	{
		/// <summary>
		/// Monday of the current week. DayOfWeek is 0 for Sunday, so a Sunday gives AddDays(1), the
		/// following Monday, and a Wednesday (3) gives AddDays(-2).
		/// </summary>
		static readonly DateTime Monday = DateTime.Today.AddDays(1 - (int)DateTime.Today.DayOfWeek);

		[Fact]
		public void NewItemMenuMakesItemsOfItsLengthInTheSelectedCategory()
		{
			Ui.NewDataFolder();
			XCalendar form = Ui.StartMainWindow();
			try
			{
				Calendar calendar = Drive.Cal(form);
				DataGridView browser = Ui.Get<DataGridView>(form, "Browser");
				// The category row named Tárgyalás is made current and selected, so the new-item
				// menus take that category.
				DataGridViewRow meeting = browser.Rows.Cast<DataGridViewRow>().First(r => r.Cells["nameColumn"].Value.ToString() == "Tárgyalás");
				browser.CurrentCell = meeting.Cells["nameColumn"];
				meeting.Selected = true;
				// Each entry holds the menu name, the expected length in hours and the text typed
				// into the editor. The 8-hour item gets empty text.
				var menus = new[] { Tuple.Create("newItem1HoursBtn", 1, "Ügyfél"), Tuple.Create("newItem2HoursBtn", 2, "Terv"),
					Tuple.Create("newItem4HoursBtn", 4, "Átadás"), Tuple.Create("newItem8HoursBtn", 8, "") };
				for (int i = 0; i < menus.Length; i++)
				{
					// Items go on successive days at 09:00, so ordering by start gives back the
					// menu order.
					DateTime start = Monday.AddDays(i).AddHours(9);
					// The 30-minute selection only places the start; the menu decides the length.
					calendar.SetSelection(start, start.AddMinutes(30));
					Ui.Click(form, menus[i].Item1);
					Drive.EndEdit(calendar, menus[i].Item3);
				}

				var rows = Drive.Stored().OrderBy(r => r.StartDateTime).ToList();
				// The empty text gave the fourth item the category name Tárgyalás as its note.
				Assert.Equal(new[] { "Ügyfél", "Terv", "Átadás", "Tárgyalás" }, rows.Select(r => r.Note));
				Assert.Equal(new[] { 1, 2, 4, 8 }, rows.Select(r => (int)(r.EndDateTime - r.StartDateTime).TotalHours));
				// Period stores the length in hours as a decimal.
				Assert.Equal(new[] { 1m, 2m, 4m, 8m }, rows.Select(r => r.Period));
				Assert.All(rows, r => { Assert.Equal(3, r.CategoryId); Assert.Equal(-128, r.BackGroundColor); });
				Assert.Equal(Monday.AddDays(3).AddHours(9), rows[3].StartDateTime);
				// A count of exactly 4 means only the four new items are drawn with the category
				// colour.
				Assert.Equal(4, calendar.Items.Count(i => i.BackgroundColor.ToArgb() == -128));

				// No category selected: the default category (Egyéb) takes the item.
				browser.ClearSelection();
				calendar.SetSelection(Monday.AddDays(4).AddHours(9), Monday.AddDays(4).AddHours(9).AddMinutes(30));
				Ui.Click(form, "newItem1HoursBtn");
				Drive.EndEdit(calendar, "Hívás");
				Assert.Equal(1, Drive.Stored().Single(r => r.Note == "Hívás").CategoryId);
			}
			finally { Ui.Close(form); }
		}

		[Fact]
		public void DoubleClickEditsTheTextAndDraggingMovesTheItemBothSaved()
		{
			Ui.NewDataFolder();
			// One two-hour item is seeded. Its Guid later shows that the drag moved this row
			// rather than making a new one.
			Guid id = Drive.AddItem(Monday.AddDays(1).AddHours(10), 2, "Régi szöveg");
			XCalendar form = Ui.StartMainWindow();
			try
			{
				Calendar calendar = Drive.Cal(form);
				Point p = Drive.PointOf(calendar, Drive.Shown(form, "Régi szöveg"));
				// Down and up come first, then the double-click handler with a click count of 2,
				// which leaves the in-place editor open for EndEdit.
				Drive.Mouse(calendar, "OnMouseDown", p);
				Drive.Mouse(calendar, "OnMouseUp", p);
				Drive.Mouse(calendar, "OnMouseDoubleClick", p, 2);
				Drive.EndEdit(calendar, "Új szöveg");
				var row = Drive.Stored().Single();
				Assert.Equal("Új szöveg", row.Note);
				// Editing the text must leave the start time unchanged.
				Assert.Equal(Monday.AddDays(1).AddHours(10), row.StartDateTime);

				p = Drive.PointOf(calendar, Drive.Shown(form, "Új szöveg"));
				// The target is one column width to the right at the same height, which is the
				// next day at the same hour.
				Point to = new Point(p.X + Ui.Get<int>(calendar, "ColumnWidth"), p.Y);
				Drive.Mouse(calendar, "OnMouseDown", p);
				// The move passes 0 clicks between press and release, which turns the gesture into
				// a drag.
				Drive.Mouse(calendar, "OnMouseMove", to, 0);
				Drive.Mouse(calendar, "OnMouseUp", to);
				row = Drive.Stored().Single();
				Assert.Equal(id, row.Identifier);
				// The whole item shifts by one day and keeps its two-hour length and its text.
				Assert.Equal(Monday.AddDays(2).AddHours(10), row.StartDateTime);
				Assert.Equal(Monday.AddDays(2).AddHours(12), row.EndDateTime);
				Assert.Equal("Új szöveg", row.Note);
			}
			finally { Ui.Close(form); }
		}

		[Fact]
		public void NoAtClosingLeavesEveryNoteAsItWas()
		{
			Ui.NewDataFolder();
			Drive.AddItem(Monday.AddHours(9), 1, "Első");
			Drive.AddItem(Monday.AddDays(1).AddHours(9), 1, "Második");
			XCalendar form = Ui.StartMainWindow();
			try
			{
				Calendar calendar = Drive.Cal(form);
				Drive.ClickItem(form, "Második");
				// Answering No at closing keeps the window open. The item added afterwards shows
				// that saving still works and that the earlier notes are untouched.
				Ui.Answer(() => { form.Close(); Ui.Pump(); }, DialogResult.No);
				calendar.SetSelection(Monday.AddDays(2).AddHours(9), Monday.AddDays(2).AddHours(10));
				Ui.Click(form, "newItem1HoursBtn");
				Drive.EndEdit(calendar, "Harmadik");
				Assert.Equal(new[] { "Első", "Második", "Harmadik" }, Drive.Stored().OrderBy(r => r.StartDateTime).Select(r => r.Note));
			}
			finally { Ui.Close(form); }
		}

		[Fact]
		public void DeleteFromTheContextMenuAsksFirst()
		{
			Ui.NewDataFolder();
			Drive.AddItem(Monday.AddHours(9), 1, "Marad");
			Guid gone = Drive.AddItem(Monday.AddDays(2).AddHours(9), 1, "Törlendő");
			XCalendar form = Ui.StartMainWindow();
			try
			{
				// The item is moved to the screen's bottom edge: the menu opens upward, its corner away from the item.
				Calendar calendar = Drive.Cal(form);
				// Moves the window down by the gap between the item's screen Y and 10 pixels above
				// the working area's bottom. For example, an item at screen Y 400 with the bottom
				// at 1040 gives Top += 630.
				form.Top += Screen.PrimaryScreen.WorkingArea.Bottom - 10 - calendar.PointToScreen(Drive.PointOf(calendar, Drive.Shown(form, "Törlendő"))).Y;
				Ui.Pump();
				// No must keep both rows, and the prompt must be the only message.
				var seen = Ui.Answer(() => Drive.ContextMenu(form, "Törlendő", "deleteItemToolStripMenuItem"), DialogResult.No);
				Assert.Equal(new[] { "Naptárbejegyzés törlése indulhat?" }, seen);
				Assert.Equal(2, Drive.Stored().Count);
				Ui.Answer(() => Drive.ContextMenu(form, "Törlendő", "deleteItemToolStripMenuItem"), DialogResult.Yes);
				Assert.Equal(new[] { "Marad" }, Drive.Stored().Select(r => r.Note));
				// An item's Tag holds its row's Guid as text, which ties the drawn item to its
				// stored row.
				Assert.DoesNotContain(Drive.Cal(form).Items, i => i.Tag.ToString() == gone.ToString());
			}
			finally { Ui.Close(form); }
		}

		[Fact]
		public void DeleteKeyAsksNoKeepsTheItemYesRemovesIt()
		{
			Ui.NewDataFolder();
			Drive.AddItem(Monday.AddDays(3).AddHours(11), 1, "Billentyű");
			XCalendar form = Ui.StartMainWindow();
			try
			{
				Calendar calendar = Drive.Cal(form);
				// The Delete key acts on the selected item, so the selection is set directly.
				Drive.Shown(form, "Billentyű").Selected = true;
				var seen = Ui.Answer(() => Drive.Key(calendar, Keys.Delete), DialogResult.No);
				Assert.Equal(new[] { "Naptárbejegyzés törlése indulhat?" }, seen);
				Assert.Single(Drive.Stored());
				Drive.Shown(form, "Billentyű").Selected = true;
				Ui.Answer(() => Drive.Key(calendar, Keys.Delete), DialogResult.Yes);
				Assert.Empty(Drive.Stored());
				// Yes empties both the stored file and the control.
				Assert.Empty(calendar.Items);
			}
			finally { Ui.Close(form); }
		}

		[Fact]
		public void ChangeCategorySavesTheChosenCategoryAndItsColour()
		{
			Ui.NewDataFolder();
			Drive.AddItem(Monday.AddDays(1).AddHours(9), 1, "Kategória");
			XCalendar form = Ui.StartMainWindow();
			try
			{
				// Cancel must leave the seeded category 1.
				Ui.Answer(() => Drive.ContextMenu(form, "Kategória", "changeCategoryToolStripMenuItem"), DialogResult.Cancel);
				Assert.Equal(1, Drive.Stored().Single().CategoryId);

				Ui.Answer(() => Drive.ContextMenu(form, "Kategória", "changeCategoryToolStripMenuItem"), dialog =>
				{
					DataGridView grid = Ui.Get<DataGridView>(dialog, "Grid");
					// The Értekezlet row is made current, and OK then applies that category to the
					// item.
					grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["nameColumn"].Value.ToString() == "Értekezlet").Cells["nameColumn"];
					Ui.Ok(dialog);
				});
				var row = Drive.Stored().Single();
				// Category 4 and its colour must reach both the stored row and the drawn item.
				Assert.Equal(4, row.CategoryId);
				Assert.Equal(-5318657, row.BackGroundColor);
				Assert.Equal(-5318657, Drive.Shown(form, "Kategória").BackgroundColor.ToArgb());
			}
			finally { Ui.Close(form); }
		}

		[Fact]
		public void OtherColourIsSavedAndKeptAtTheNextRefill()
		{
			Ui.NewDataFolder();
			Drive.AddItem(Monday.AddHours(13), 1, "Színes");
			XCalendar form = Ui.StartMainWindow();
			try
			{
				Drive.Shown(form, "Színes").Selected = true;
				// The menu's form holds its ColorDialog in the field owner. The colour is set to
				// orange and confirmed with the dialog's okButton.
				Ui.Answer(() => Ui.Click(form, "otherColorTagToolStripMenuItem"), f =>
				{
					ColorDialog dialog = Ui.Get<ColorDialog>(f, "owner");
					dialog.Color = Color.Orange;
					Ui.Get<Button>(dialog, "okButton").PerformClick();
				});
				Assert.Equal(Color.Orange.ToArgb(), Drive.Stored().Single().BackGroundColor);
				// After RefillCalendarItems rebuilds the drawn items, the orange must still be
				// there, so it comes from the stored row.
				Ui.Call(form, "RefillCalendarItems");
				Assert.Equal(Color.Orange.ToArgb(), Drive.Shown(form, "Színes").BackgroundColor.ToArgb());
			}
			finally { Ui.Close(form); }
		}

		/// <summary>
		/// Each case gives the menu name, the PatternType number stored in the row, and the
		/// HatchStyle the control draws: 1 with ForwardDiagonal and 4 with Cross.
		/// </summary>
		[Theory]
		[InlineData("diagonalToolStripMenuItem", 1, System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal)]
		[InlineData("hatchToolStripMenuItem", 4, System.Drawing.Drawing2D.HatchStyle.Cross)]
		public void PatternMenuSavesThePatternTypeAndDrawsIt(string menu, int type, System.Drawing.Drawing2D.HatchStyle drawn)
		{
			Ui.NewDataFolder();
			Drive.AddItem(Monday.AddHours(13), 1, "Minta");
			Drive.AddItem(Monday.AddDays(1).AddHours(13), 1, "Másik");
			XCalendar form = Ui.StartMainWindow();
			try
			{
				Drive.Shown(form, "Minta").Selected = true;
				Ui.Click(form, menu);
				var rows = Drive.Stored();
				Assert.Equal(type, rows.Single(r => r.Note == "Minta").PatternType);
				// The other item keeps a null PatternType, so the menu changes only the selected
				// item.
				Assert.True(rows.Single(r => r.Note == "Másik").IsPatternTypeNull());
				Assert.Equal(drawn, Drive.Shown(form, "Minta").Pattern);
				// The pattern is drawn in gray for either type.
				Assert.Equal(Color.Gray.ToArgb(), Drive.Shown(form, "Minta").PatternColor.ToArgb());
			}
			finally { Ui.Close(form); }
		}

		[Fact]
		public void TimeScaleMenuSetsTheScaleOfItsOwnItem()
		{
			Ui.NewDataFolder();
			XCalendar form = Ui.StartMainWindow();
			try
			{
				// Each menu name is paired with the scale it must set. The names do not follow the
				// minutes, so the pairing itself is what is checked.
				var scales = new[]
				{
					Tuple.Create("minutestoolStripMenuItem4", CalendarTimeScale.FifteenMinutes), Tuple.Create("minutesToolStripMenuItem1", CalendarTimeScale.TenMinutes),
					Tuple.Create("minutesToolStripMenuItem2", CalendarTimeScale.SixMinutes), Tuple.Create("minutesToolStripMenuItem3", CalendarTimeScale.FiveMinutes),
					Tuple.Create("hourToolStripMenuItem", CalendarTimeScale.SixtyMinutes), Tuple.Create("minutesToolStripMenuItem", CalendarTimeScale.ThirtyMinutes),
				};
				foreach (var scale in scales)
				{
					Ui.Click(form, scale.Item1);
					Assert.Equal(scale.Item2, Drive.Cal(form).TimeScale);
				}
			}
			finally { Ui.Close(form); }
		}

		/// <summary>Daily repeat of a clicked item to the year end (IsRepeatDate), quarterly RepeatPeriod times; kept in Calendar.xml.</summary>
		[Theory]
		[InlineData(true, "dailyBtn", 1)]
		[InlineData(false, "quarterYearlyBtn", 90)]
		public void RepeatCopiesTheClickedItem(bool toYearEnd, string menu, int days)
		{
			string dir = Ui.NewDataFolder();
			// With IsRepeatDate off, RepeatPeriod 3 is the number of copies made.
			Drive.Settings(s => { s.IsRepeatDate = toYearEnd; s.RepeatPeriod = 3; });
			DateTime start = Monday.AddHours(10);
			Drive.AddItem(start, 2, "Ismétlődő");
			Drive.AddItem(Monday.AddDays(1).AddHours(10), 1, "Egyszeri");
			XCalendar form = Ui.StartMainWindow();
			try
			{
				// The full click, not just a selection, picks the item the repeat menu copies.
				Drive.ClickItem(form, "Ismétlődő");
				var seen = Ui.Answer(() => Ui.Click(form, menu), DialogResult.Yes, DialogResult.OK);
				Assert.Equal(new[] { "Naptárbejegyzés ismétlése indulhat?", "Sikeres művelet" }, seen);

				var expected = new List<DateTime>();
				// Expected starts step by days from the first copy. Daily copies continue while
				// the date is on or before the last day of this year. Quarterly copies stop at 3,
				// at 90, 180 and 270 days after start.
				for (DateTime d = start.AddDays(days); toYearEnd ? d.Date <= new DateTime(DateTime.Now.Year, 12, 31) : expected.Count < 3; d = d.AddDays(days)) expected.Add(d);
				// The live data set is read, and the original is excluded by its start time.
				var rows = Ui.Get<XCalendarDataSet>(form, "xCalendarDataSet").LorlaliaCalendar.Where(r => r.Note == "Ismétlődő" && r.StartDateTime != start).OrderBy(r => r.StartDateTime).ToList();
				Assert.Equal(expected, rows.Select(r => r.StartDateTime));
				Assert.All(rows, r => Assert.Equal(r.StartDateTime.AddHours(2), r.EndDateTime));
				// Stored rows with this note, minus the original, must equal the number of copies,
				// so every copy was saved.
				Assert.Equal(expected.Count, Drive.Stored().Count(r => r.Note == "Ismétlődő") - 1);
			}
			finally { Ui.Close(form); }
		}
	}

	/// <summary>Drives the main window's calendar control and reads the data files for the item tests.</summary>
	static class Drive
	{
		/// <summary>
		/// The control is the form's field named calendar.
		/// </summary>
		public static Calendar Cal(XCalendar form) { return Ui.Get<Calendar>(form, "calendar"); }

		/// <summary>
		/// Returns the first item with this text, which relies on the texts being unique within a
		/// test.
		/// </summary>
		public static CalendarItem Shown(XCalendar form, string text) { return Cal(form).Items.First(i => i.Text == text); }

		/// <summary>The rows of Calendar.xml in the data folder.</summary>
		public static List<XCalendarDataSet.LorlaliaCalendarRow> Stored()
		{
			// Each call rereads the file, so it shows only what has been saved.
			return DataManager.LoadCalendar(new XCalendarDataSet()).LorlaliaCalendar.ToList();
		}

		/// <summary>Adds an item to Calendar.xml before the window starts.</summary>
		public static Guid AddItem(DateTime start, int hours, string note, int category = 1, int color = -4144960)
		{
			// The existing file is loaded first, so successive calls add rows instead of replacing
			// them.
			XCalendarDataSet data = DataManager.LoadCalendar(new XCalendarDataSet());
			var row = data.LorlaliaCalendar.NewLorlaliaCalendarRow();
			row.Identifier = Guid.NewGuid();
			row.StartDateTime = start;
			row.EndDateTime = start.AddHours(hours);
			row.Note = note;
			row.CategoryId = category;
			// Period mirrors the length in hours, as the new-item menus store it.
			row.Period = hours;
			row.BackGroundColor = color;
			data.LorlaliaCalendar.AddLorlaliaCalendarRow(row);
			DataManager.SaveCalendar(data);
			return row.Identifier;
		}

		/// <summary>Changes Settings.xml (written with its defaults first) before the window starts.</summary>
		public static void Settings(Action<SettingParamDataSet.SettingsRow> change)
		{
			SettingParamDataSet data = new SettingParamDataSet();
			// LoadSettings fills the data set and returns its row, which change edits. The whole
			// set is then written back with its schema.
			change(DataManager.LoadSettings(data));
			File.WriteAllText(Path.Combine(DataManager.CurrentDataPath, "Settings.xml"), Xml(data));
		}

		public static string Xml(System.Data.DataSet data)
		{
			StringWriter writer = new StringWriter();
			// WriteSchema keeps the column types in the text, so the file loads back typed.
			data.WriteXml(writer, System.Data.XmlWriteMode.WriteSchema);
			return writer.ToString();
		}

		/// <summary>A point of the calendar where the item is drawn.</summary>
		public static Point PointOf(Calendar calendar, CalendarItem item)
		{
			// Scans the client area on a 2-pixel grid, row by row from the top. It returns a point
			// 4 pixels right of and below the first hit, and throws if the item is not painted
			// anywhere.
			for (int y = 0; y < calendar.ClientSize.Height; y += 2)
				for (int x = 0; x < calendar.ClientSize.Width; x += 2)
					if (calendar.ItemAt(new Point(x, y)) == item) return new Point(x + 4, y + 4);
			throw new InvalidOperationException("not drawn: " + item.Text);
		}

		public static void Mouse(Control control, string handler, Point p, int clicks = 1)
		{
			// Always uses the left button with a wheel delta of 0.
			Invoke(control, handler, new MouseEventArgs(MouseButtons.Left, clicks, p.X, p.Y, 0));
		}

		public static void Key(Control control, Keys key)
		{
			Invoke(control, "OnKeyDown", new KeyEventArgs(key));
		}

		static void Invoke(Control control, string handler, EventArgs e)
		{
			// The protected handler is looked up on Control with the exact EventArgs type, so the
			// right overload is found. Invoking it still runs the calendar's override, because the
			// method is virtual.
			MethodInfo method = typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null);
			try { method.Invoke(control, new object[] { e }); }
			catch (TargetInvocationException ex) { throw ex.InnerException; }
			Ui.Pump();
		}

		/// <summary>A left click on the item: press, release, then the click (ItemClick).</summary>
		public static void ClickItem(XCalendar form, string text)
		{
			Calendar calendar = Cal(form);
			Point p = PointOf(calendar, Shown(form, text));
			Mouse(calendar, "OnMouseDown", p);
			Mouse(calendar, "OnMouseUp", p);
			// OnClick is sent after the press and release to raise the click itself.
			Ui.Call(calendar, "OnClick", EventArgs.Empty);
		}

		/// <summary>Types the text into the calendar's open in-place editor and presses Enter.</summary>
		public static void EndEdit(Calendar calendar, string text)
		{
			// Single requires exactly one TextBox child, the editor opened by the earlier step.
			TextBox editor = calendar.Controls.OfType<TextBox>().Single();
			editor.Text = text;
			// Enter goes to the editor itself, which ends the edit and stores the text.
			Key(editor, Keys.Enter);
		}

		/// <summary>Right-click on the item: the context menu opens over it, then its menu item is clicked.</summary>
		public static void ContextMenu(XCalendar form, string itemText, string menuItem)
		{
			Calendar calendar = Cal(form);
			CalendarItem item = Shown(form, itemText);
			Point p = PointOf(calendar, item);
			// Only this item is left selected, so the menu command acts on it.
			foreach (CalendarItem other in calendar.Items) other.Selected = other == item;
			ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(form, "contextMenuStrip");
			// The menu opens at the item's point, given in calendar coordinates.
			menu.Show(calendar, p);
			Ui.Pump();
			Ui.Get<ToolStripMenuItem>(form, menuItem).PerformClick();
			menu.Close();
			Ui.Pump();
		}
	}
}
