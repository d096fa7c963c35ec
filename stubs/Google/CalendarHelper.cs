// Stand-in for the maker's GoogleCalendarHelper (over the Google Data API, not available):
// works on the CalendarService stand-in.
using System;
using Google.GData.Calendar;

namespace GoogleCalendarHelper
{
	/// <summary>Opens a user's calendar and adds events to it.</summary>
	public static class CalendarHelper
	{
		public static CalendarService GetService(string app, string user, string password)
		{
			return new CalendarService(app, user);
		}

		public static void AddEvent(CalendarService service, string title, string content, string location, DateTime start, DateTime end)
		{
			service.Insert(title, content, location, start, end);
		}
	}
}
