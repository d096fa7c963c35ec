/*
 * Checks the backup at closing, the restore, the mode started with XCalendar(true) that keeps data
 * in a per-user folder, and the hidden Google menu. WriteDataPath writes a one-row DataPath.xml
 * into the data folder, with or without a backup path. The tests rewrite it between steps to
 * switch the backup path on or off. Backups are checked by their names, Kind_ followed by a
 * 12-digit stamp, and by comparing their contents with the live data files.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cobra.Conto.Login;
using Cobra.Context;
using Xunit;

namespace CalendarTray.Tests
{
	/// <summary>Jobs 19, 22, 23: backup and restore, the built-in mode, Google Calendar.</summary>
	public class MaintenanceTests
	{
		/// <summary>
		/// The same Monday of the current week as in ItemTests.
		/// </summary>
		static readonly DateTime Monday = DateTime.Today.AddDays(1 - (int)DateTime.Today.DayOfWeek);

		static void WriteDataPath(string dir, string backup)
		{
			DataManagerDataSet data = new DataManagerDataSet();
			var row = data.DataPath.NewDataPathRow();
			row.Name = "Lokális";
			row.DatabasePath = dir;
			// When backup is null, BackupPath stays unset, which makes the restore report the
			// missing path.
			if (backup != null) row.BackupPath = backup;
			data.DataPath.AddDataPathRow(row);
			File.WriteAllText(Path.Combine(dir, "DataPath.xml"), Drive.Xml(data));
		}

		[Fact]
		public void ClosingAsksThenBacksUpKeepingTenOfAKind()
		{
			string dir = Ui.NewDataFolder();
			string backup = Directory.CreateDirectory(Path.Combine(dir, "mentes")).FullName;
			WriteDataPath(dir, backup);
			for (int i = 0; i < 10; i++)
			{
				// Ten older calendar backups with write times from 20 to 11 days back, so the
				// first file written is the oldest.
				string old = Path.Combine(backup, "Calendar_20250" + (i + 1).ToString("00") + "011200.xml");
				File.WriteAllText(old, "régi");
				File.SetLastWriteTime(old, DateTime.Now.AddDays(i - 20));
			}
			Drive.AddItem(Monday.AddHours(9), 1, "Mentendő");
			XCalendar form = Ui.StartMainWindow();
			try
			{
				// No at the exit question must keep the window open and write no backup.
				var seen = Ui.Answer(() => { form.Close(); Ui.Pump(); }, DialogResult.No);
				Assert.Equal(new[] { "Valóban ki akar lépni?" }, seen);
				Assert.True(form.Visible);
				Assert.Equal(10, Directory.GetFiles(backup).Length);

				seen = Ui.Answer(() => { form.Close(); Ui.Pump(); }, DialogResult.Yes);
				Assert.True(form.IsDisposed);
				// After Yes, the new copy pushes out the oldest file, leaving ten, one of which
				// equals the current Calendar.xml.
				string[] calendars = Directory.GetFiles(backup, "Calendar_*.xml");
				Assert.Equal(10, calendars.Length);
				Assert.DoesNotContain(Path.Combine(backup, "Calendar_202501011200.xml"), calendars);
				Assert.Single(calendars, f => File.ReadAllText(f) == File.ReadAllText(Path.Combine(dir, "Calendar.xml")));
				foreach (string kind in new[] { "Category", "Settings", "Contact", "FamilyCelebration" })
				{
					// The other kinds had no earlier copies, so each has exactly one, with a
					// 12-digit stamp.
					string copy = Directory.GetFiles(backup, kind + "_*.xml").Single();
					Assert.Matches(kind + @"_\d{12}\.xml$", copy);
					Assert.Equal(File.ReadAllText(Path.Combine(dir, kind + ".xml")), File.ReadAllText(copy));
				}
				Assert.Equal(new[] { "Valóban ki akar lépni?" }, seen); // asked once
			}
			finally { Ui.Close(form); }
		}

		[Fact]
		public void RestoreCopiesTheChosenSetBackAndReloads()
		{
			string dir = Ui.NewDataFolder();
			string backup = Directory.CreateDirectory(Path.Combine(dir, "mentes")).FullName;
			Drive.AddItem(Monday.AddHours(9), 1, "Mentett");
			// Each load must leave its file in place, because the copy loop below needs all five
			// files.
			DataManager.LoadSettings(new SettingParamDataSet());
			CategoryFormDataSet categories = DataManager.LoadCategory(new CategoryFormDataSet());
			DataManager.LoadContact(new ContactListDataSet());
			DataManager.LoadFamilyCelebration(new FamilyCelebrationDataSet());
			foreach (string kind in new[] { "Calendar", "Category", "Settings", "Contact", "FamilyCelebration" })
				File.Copy(Path.Combine(dir, kind + ".xml"), Path.Combine(backup, kind + "_202601011200.xml"));
			// Deleting Calendar.xml makes the next AddItem start from an empty calendar, which
			// then holds only Jelenlegi.
			File.Delete(Path.Combine(dir, "Calendar.xml"));
			Drive.AddItem(Monday.AddHours(11), 1, "Jelenlegi");
			// This category is saved after the backup was taken, so the restore must remove it
			// again.
			var extra = categories.LorlaliaCategory.NewLorlaliaCategoryRow();
			extra.Name = "Később felvett";
			extra.Color = -1;
			categories.LorlaliaCategory.AddLorlaliaCategoryRow(extra);
			DataManager.SaveCategory(categories);
			// There is no backup path at first, so the restore menu must warn.
			WriteDataPath(dir, null);
			XCalendar form = Ui.StartMainWindow();
			try
			{
				var seen = Ui.Answer(() => Ui.Click(form, "restoreMenu"), DialogResult.OK);
				Assert.Equal(new[] { "Mentési útvonal nincs megadva!" }, seen);

				WriteDataPath(dir, backup);
				Ui.Answer(() => Ui.Click(form, "restoreMenu"), dialog =>
				{
					DataGridView grid = Ui.Get<DataGridView>(dialog, "Browser");
					// The first visible cell of the first row is made current, which chooses the
					// only backup set.
					grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
					Ui.Get<Button>(dialog, "OkBtn").PerformClick();
				});
				// Both the file and the window must show the restored calendar and categories.
				Assert.Equal(new[] { "Mentett" }, Drive.Stored().Select(r => r.Note));
				Assert.Equal(new[] { "Mentett" }, Drive.Cal(form).Items.Select(i => i.Text));
				Assert.Equal(4, DataManager.LoadCategory(new CategoryFormDataSet()).LorlaliaCategory.Rows.Count);
				Assert.Equal(4, Ui.Get<DataGridView>(form, "Browser").Rows.Count);
			}
			finally { Ui.Close(form); }
		}

		[Fact]
		public void BuiltInModeKeepsTheDataInTheUsersFolderAndAsksBeforeClosing()
		{
			string exeDir = Ui.NewDataFolder();
			// Id 987 is the name of the user folder under the profile.
			ContoUser.Id = 987;
			ContoUser.FullName = "Teszt Elek";
			string userDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "987");
			// The folder is removed first so that this counts as a first start.
			if (Directory.Exists(userDir)) Directory.Delete(userDir, true);
			XCalendar form = new XCalendar(true);
			try
			{
				Form memo = null;
				// The first Show opens one form, which must be a FirstStartMemo.
				Ui.Answer(() => { form.Show(); Ui.Pump(); }, f => { memo = f; Ui.Ok(f); });
				Assert.IsType<FirstStartMemo>(memo);
				foreach (string file in new[] { "DataPath.xml", "Settings.xml", "Category.xml", "Contact.xml", "FamilyCelebration.xml", "Calendar.xml" })
				{
					Assert.True(File.Exists(Path.Combine(userDir, file)), file);
					// None of the six files may be written beside the exe.
					Assert.False(File.Exists(Path.Combine(exeDir, file)), file);
				}
				// The related-data link must be disabled in this mode.
				Assert.False(Ui.Get<LinkLabel>(form, "relatedDataLinkLabel").Enabled);

				var seen = Ui.Answer(() => { form.Close(); Ui.Pump(); }, DialogResult.No);
				Assert.Equal(new[] { "Naptár ablakot bezárni?" }, seen);
				Assert.True(form.Visible);
				Ui.Answer(() => { form.Close(); Ui.Pump(); }, DialogResult.Yes);
				Assert.True(form.IsDisposed);

				form = new XCalendar(true);
				Ui.Answer(() => { form.Show(); Ui.Pump(); }, new DialogResult[0]); // no window: the first-start memo only at the first start
			}
			finally
			{
				Ui.Close(form);
				if (Directory.Exists(userDir)) Directory.Delete(userDir, true);
			}
		}

		/// <summary>
		/// The hidden menu item; the SMTP login is the Google account. Smtp.settings holds the password encrypted
		/// with XCalendar's own pass phrase, not the one SmtpConfigDialog encrypts with.
		/// </summary>
		[Fact]
		public void GoogleMenuAddsTheItemThroughCalendarHelper()
		{
			Ui.NewDataFolder();
			string smtp = Path.Combine(CApplicationContext.AppDataFolder, "Smtp.settings");
			string google = Path.Combine(CApplicationContext.AppDataFolder, "GoogleCalendar.txt");
			// Any existing Smtp.settings is kept and restored in finally, or the file is deleted
			// when there was none.
			string savedSmtp = File.Exists(smtp) ? File.ReadAllText(smtp) : null;
			SmtpConfigDialogDataSet settings = new SmtpConfigDialogDataSet();
			var row = settings.SmtpDatabase.NewSmtpDatabaseRow();
			row.SmtpHost = "localhost";
			row.SmtpPort = 2525;
			row.SmtpLoginName = "naptar@example.com";
			row.SmtpPassword = LorlaLiaLicence.Licence.StringEncryption.Encrypt("titok", "<encryption-key>");
			settings.SmtpDatabase.AddSmtpDatabaseRow(row);
			File.WriteAllText(smtp, Drive.Xml(settings));
			// The lines already in GoogleCalendar.txt are counted, so the test needs exactly one
			// more.
			int before = File.Exists(google) ? File.ReadAllLines(google).Length : 0;
			DateTime start = Monday.AddDays(2).AddHours(14);
			Drive.AddItem(start, 2, "Google esemény");
			XCalendar form = Ui.StartMainWindow();
			try
			{
				var seen = Ui.Answer(() => Drive.ContextMenu(form, "Google esemény", "googleKüldésToolStripMenuItem"), DialogResult.OK);
				Assert.Equal(new[] { "Sikeres művelet" }, seen);
				string[] lines = File.ReadAllLines(google);
				Assert.Equal(before + 1, lines.Length);
				// The new line holds, tab-separated, the start and end as yyyy-MM-dd HH:mm, the
				// note, Valahol, the note again and the SMTP login.
				Assert.Equal(string.Join("\t", start.ToString("yyyy-MM-dd HH:mm"), start.AddHours(2).ToString("yyyy-MM-dd HH:mm"),
					"Google esemény", "Valahol", "Google esemény", "naptar@example.com"), lines.Last());
			}
			finally
			{
				Ui.Close(form);
				if (savedSmtp != null) File.WriteAllText(smtp, savedSmtp); else File.Delete(smtp);
			}
		}
	}
}
