/*
 * Checks the SMTP settings dialog and the e-mail reminders. Smtp builds a dialog answer that fills
 * the six fields and presses OK. Sent mails are looked for as .eml files in a fixed folder and
 * matched by a unique To address, which SetEmailAddress writes into Settings.xml. The reminder
 * test seeds an item and a mail due in a week, then adds two reminders from the menu. It then runs
 * the timer's handler through reflection and checks that only the due mails were sent, logged and
 * removed.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CalendarTray.Tests
{
	/// <summary>Jobs 9 (e-mail reminder) and 13 (SMTP settings).</summary>
	public class MailTests
	{
		/// <summary>
		/// Sent mails are expected here as .eml files; MailsTo returns none while the folder is
		/// missing.
		/// </summary>
		const string MailDir = "/tmp/calendartray-mail";

		/// <summary>Types the values into the SMTP settings dialog and presses OK.</summary>
		static Action<Form> Smtp(string host, string port, string login, string password, string retyped, string from)
		{
			return f =>
			{
				Ui.Get<TextBox>(f, "smtpServerEdit").Text = host;
				Ui.Get<TextBox>(f, "smtpPortEdit").Text = port;
				Ui.Get<TextBox>(f, "smtpLoginNameEdit").Text = login;
				Ui.Get<TextBox>(f, "smtpPasswordEdit").Text = password;
				Ui.Get<TextBox>(f, "smtpPasswordReTypeEdit").Text = retyped;
				Ui.Get<TextBox>(f, "fromAddressEdit").Text = from;
				Ui.Ok(f);
			};
		}

		/// <summary>
		/// Valid answers: host localhost, port 2525, and the same password in both password fields.
		/// </summary>
		static readonly Action<Form> GoodSmtp = Smtp("localhost", "2525", "naptar", "titok-Jelszo1", "titok-Jelszo1", "naptar@example.com");

		static string SetEmailAddress()
		{
			// A fresh Guid in the address lets MailsTo count only this run's mails, even if the
			// folder holds older ones.
			string address = "t2-" + Guid.NewGuid().ToString("N") + "@example.com";
			var ds = new SettingParamDataSet();
			DataManager.LoadSettings(ds).EmailAddress = address;
			ds.WriteXml(Path.Combine(DataManager.CurrentDataPath, "Settings.xml"), XmlWriteMode.WriteSchema);
			return address;
		}

		static string[] MailsTo(string address)
		{
			if (!Directory.Exists(MailDir)) return new string[0];
			return Directory.GetFiles(MailDir, "*.eml").Select(File.ReadAllText)
				.Where(t => t.Split('\n').Any(l => l.StartsWith("To:") && l.Contains(address))).ToArray();
		}

		[Fact]
		public void SmtpDialogNeedsEveryFieldAndTheRetypedPasswordAndStoresItEncrypted()
		{
			using (Steps.KeepUserFiles("Smtp.settings"))
			{
				Ui.NewDataFolder();
				XCalendar form = Ui.StartMainWindow();
				try
				{
					// The answers are given in order: an empty host, then a mismatched retyped
					// password, each followed by acknowledging its error, then valid values.
					var seen = Ui.Answer(() => Ui.Click(form, "emailToolStripBtn"),
						Smtp("", "2525", "naptar", "titok-Jelszo1", "titok-Jelszo1", "naptar@example.com"), Ui.Ok,
						Smtp("localhost", "2525", "naptar", "titok-Jelszo1", "titok-Jelszo2", "naptar@example.com"), Ui.Ok,
						GoodSmtp);
					Assert.Equal(new[] { Cobra.Base.CMessageBox.MsgErrNotNull, "A jelszó és a jelszó megerősítés eltér egymástól." }, seen);
				}
				finally { Ui.Close(form); }

				string file = Path.Combine(Cobra.Context.CApplicationContext.AppDataFolder, "Smtp.settings");
				// The plain password must not appear in the file, yet Load gives it back, so it is
				// stored encrypted.
				Assert.DoesNotContain("titok-Jelszo1", File.ReadAllText(file));
				var settings = new SmtpConfigSettings();
				settings.Load();
				// The port is compared as the int 2525, so the text field was parsed.
				Assert.Equal(new object[] { "localhost", 2525, "naptar", "titok-Jelszo1", "naptar@example.com" },
					new object[] { settings.SmtpHost, settings.SmtpPort, settings.SmtpLoginName, settings.SmtpPassword, settings.FromAddress });
			}
		}

		[Fact]
		public void ReminderMenuAddsRowsAndTheTimerSendsTheDueMailsAndRemovesThem()
		{
			using (Steps.KeepUserFiles("Smtp.settings", "ErrorLog.txt"))
			{
				Ui.NewDataFolder();
				// Start is today at the current whole hour, so both the day-before and the
				// hour-before send dates are already past and due.
				DateTime start = DateTime.Today.AddHours(DateTime.Now.Hour);
				var data = new XCalendarDataSet();
				var item = data.LorlaliaCalendar.NewLorlaliaCalendarRow();
				item.Identifier = Guid.NewGuid();
				item.StartDateTime = start;
				item.EndDateTime = start.AddHours(1);
				item.Note = "Ügyfél-" + Guid.NewGuid().ToString("N").Substring(0, 8);
				item.CategoryId = 3;
				item.Period = 1;
				item.BackGroundColor = -128;
				data.LorlaliaCalendar.AddLorlaliaCalendarRow(item);
				var later = data.EmailData.NewEmailDataRow();
				later.Identifier = Guid.NewGuid();
				later.Subject = "később";
				later.Body = "még nem";
				// This mail is due only in a week, so the tick must leave it in place.
				later.SendDate = DateTime.Now.AddDays(7);
				data.EmailData.AddEmailDataRow(later);
				DataManager.SaveCalendar(data);
				string address = SetEmailAddress();

				XCalendar form = Ui.StartMainWindow();
				try
				{
					var calendar = Ui.Get<System.Windows.Forms.Calendar.Calendar>(form, "calendar");
					// Tag holds the row's Guid as text. The item is selected so the reminder menus
					// act on it.
					calendar.Items.Cast<System.Windows.Forms.Calendar.CalendarItem>().Single(i => (string)i.Tag == item.Identifier.ToString()).Selected = true;
					// No SMTP settings yet: the warning, then the SMTP dialog, then the confirmation.
					var seen = Ui.Answer(() => Ui.Click(form, "dayBeforeToolStripMenuItem"), Ui.Ok, GoodSmtp, Ui.Ok);
					Assert.Equal(new[] { "Emailküldés paraméterek nincsenek beállítva!", "Esemény előtt 1 nappal email küldés rögzítve!" }, seen);
					seen = Ui.Answer(() => Ui.Click(form, "hourBeforeToolStripMenuItem"), Ui.Ok);
					Assert.Equal(new[] { "Esemény előtt 1 órával email küldés rögzítve!" }, seen);

					var saved = DataManager.LoadCalendar(new XCalendarDataSet());
					// The sorted send dates must be the seeded one plus one day and one hour
					// before start.
					Assert.Equal(new[] { later.SendDate, start.AddDays(-1), start.AddHours(-1) }.OrderBy(d => d),
						saved.EmailData.Select(r => r.SendDate).OrderBy(d => d));
					// The new reminder rows take the subject Tárgyalás, which is the name of
					// category 3 set on the item.
					Assert.All(saved.EmailData.Where(r => r.Identifier != later.Identifier), r => Assert.Equal("Tárgyalás", r.Subject));
					Assert.True(saved.LorlaliaCalendar.FindByIdentifier(item.Identifier).HasEmail);

					// The 15-minute timer's tick (the handler ExecuteEmailSending attached).
					MethodInfo tick = typeof(XCalendar).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
						.Single(m => m.Name.StartsWith("<ExecuteEmailSending>"));
					tick.Invoke(form, new object[] { null, EventArgs.Empty });
				}
				finally { Ui.Close(form); }

				// Exactly the two due reminders must reach the address.
				Assert.Equal(2, MailsTo(address).Length);
				var after = DataManager.LoadCalendar(new XCalendarDataSet());
				// Only the week-away row remains after sending.
				Assert.Equal(new[] { later.Identifier }, after.EmailData.Select(r => r.Identifier));
				string log = File.ReadAllText(Cobra.Context.CApplicationContext.LogFileName);
				// Splitting on the success text gives one more piece than there are occurrences,
				// so minus one counts the sends.
				Assert.Equal(2, log.Split(new[] { "Sikeres email küldés" }, StringSplitOptions.None).Length - 1);
				Assert.Contains("Üzenet: " + item.Note, log);
			}
		}
	}
}
