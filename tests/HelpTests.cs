/*
 * Exercises the help toolbar of the main window. The error log is written through ErrorLogManager,
 * then shown and deleted from the window. The update check runs once normally and once with the
 * default web proxy pointed at a closed port. About and the licence view are opened and closed.
 * Each window test starts from a fresh data folder and closes the form in a finally block, so a
 * failed assertion leaves no form open for the next test.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace CalendarTray.Tests
{
	/// <summary>Jobs 20 (error log) and 21 (help: update check, About, licence view, description PDF).</summary>
	public class HelpTests
	{
		/// <summary>
		/// Folder of the assembly that holds XCalendar. CodeBase is a file URI, so it is turned
		/// into a local path first. The update check's leftovers and the description PDF are looked
		/// for here.
		/// </summary>
		static string ExeFolder { get { return Path.GetDirectoryName(new Uri(typeof(XCalendar).Assembly.CodeBase).LocalPath); } }

		[Fact]
		public void ErrorLogAppendsAndTheViewerShowsAndDeletesIt()
		{
			using (Steps.KeepUserFiles("ErrorLog.txt"))
			{
				ErrorLogManager.WriteErrorLog("első hiba");
				ErrorLogManager.WriteErrorLog("második hiba");
				string log = File.ReadAllText(Cobra.Context.CApplicationContext.LogFileName);
				// IndexOf must be above zero, not just non-negative, so neither message may open
				// the file. The second index being greater shows that appends keep their order.
				Assert.True(log.IndexOf("első hiba") > 0 && log.IndexOf("második hiba") > log.IndexOf("első hiba"), log);

				Ui.NewDataFolder();
				XCalendar form = Ui.StartMainWindow();
				try
				{
					string shown = null;
					// The viewer's memoBox text is captured before the dialog is cancelled, and it
					// must equal the file as read before the window started.
					Ui.Answer(() => Ui.Click(form, "openLogToolStripBtn"), f => { shown = Ui.Get<TextBox>(f, "memoBox").Text; f.DialogResult = DialogResult.Cancel; });
					Assert.Equal(log, shown);
					// Answering No to the confirmation must give only this prompt and leave the
					// log file in place.
					Assert.Equal(new[] { "Müvelet indulhat?" }, Ui.Answer(() => Ui.Click(form, "deleteLogToolStripBtn"), f => f.DialogResult = DialogResult.No));
					Assert.True(File.Exists(Cobra.Context.CApplicationContext.LogFileName));
					// After Yes, the prompt is followed by the success message, and the file must
					// be gone.
					var seen = Ui.Answer(() => Ui.Click(form, "deleteLogToolStripBtn"), f => f.DialogResult = DialogResult.Yes, Ui.Ok);
					Assert.Equal(new[] { "Müvelet indulhat?", "Sikeres művelet" }, seen);
					Assert.False(File.Exists(Cobra.Context.CApplicationContext.LogFileName));
				}
				finally { Ui.Close(form); }
			}
		}

		[Fact]
		public void UpdateCheckFindsNoNewVersionOnTheVendorServerAndWarnsWhenItCannotBeReached()
		{
			// A listener on port 0 gets a free loopback port from the system. Stopping it at once
			// leaves a port that refuses connections, which is used below as an unreachable proxy.
			var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			// The process-wide default proxy is saved here so that the finally block can restore
			// it for later tests.
			IWebProxy saved = WebRequest.DefaultWebProxy;
			Ui.NewDataFolder();
			XCalendar form = Ui.StartMainWindow();
			try
			{
				// With the normal proxy, the check must end with the single message Nincs új
				// verzió.
				Assert.Equal(new[] { "Nincs új verzió" }, Ui.Answer(() => Ui.Click(form, "checkNewVersionBtn"), Ui.Ok));
				// Every request now goes to the closed port, so the check must fail and report
				// Sikertelen frissítés.
				WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + closedPort);
				Assert.Equal(new[] { "Sikertelen frissítés" }, Ui.Answer(() => Ui.Click(form, "checkNewVersionBtn"), Ui.Ok));
			}
			finally { Ui.Close(form); WebRequest.DefaultWebProxy = saved; }
			// After either check, no *.new file may remain beside the exe.
			Assert.Empty(Directory.GetFiles(ExeFolder, "*.new"));
		}

		[Fact]
		public void AboutAndTheLicenceViewOpenAndTheDescriptionLiesBesideTheExe()
		{
			Ui.NewDataFolder();
			XCalendar form = Ui.StartMainWindow();
			try
			{
				Ui.Answer(() => Ui.Click(form, "aboutToolStripBtn"), f => f.DialogResult = DialogResult.OK);

				Ui.Click(form, "LicenceCheckingBtn");
				// Single fails if the licence view did not open or opened twice. Closing it keeps
				// OpenForms free for later tests.
				Application.OpenForms.OfType<LorlaLiaLicence.Licence.LicenceViewForm>().Single().Close();
			}
			finally { Ui.Close(form); }
			// The description PDF must lie in the exe folder.
			Assert.True(File.Exists(Path.Combine(ExeFolder, "CalendarTray.pdf")));
		}
	}
}
