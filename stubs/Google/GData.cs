// Stand-in for the Google Data API client (Google.GData.Calendar/Client/Extensions, not available):
// no Google server here, so CalendarService records each added event as a line in
// GoogleCalendar.txt in the application data folder.
using System;
using System.IO;
using System.Windows.Forms;

namespace Google.GData.Calendar
{
	/// <summary>A calendar of one user; events go to GoogleCalendar.txt.</summary>
	public class CalendarService
	{
		public CalendarService(string applicationName, string userName)
		{
			ApplicationName = applicationName;
			UserName = userName;
		}

		public string ApplicationName { get; private set; }
		public string UserName { get; private set; }

		/// <summary>Adds an event: one tab-separated line (start, end, title, location, content, user).</summary>
		public void Insert(string title, string content, string location, DateTime start, DateTime end)
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				Application.CompanyName, Application.ProductName);
			Directory.CreateDirectory(folder);
			string line = string.Join("\t", start.ToString("yyyy-MM-dd HH:mm"), end.ToString("yyyy-MM-dd HH:mm"),
				title, location, content, UserName);
			File.AppendAllText(Path.Combine(folder, "GoogleCalendar.txt"), line + Environment.NewLine);
		}
	}
}

namespace Google.GData.Client
{
	internal static class NamespaceMarker { }
}

namespace Google.GData.Extensions
{
	internal static class NamespaceMarker { }
}
