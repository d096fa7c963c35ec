// Stand-in for the week-view calendar control library (namespace System.Windows.Forms.Calendar, a third-party
// WinForms calendar, not available): the item, its collection, the enums and the event argument types the
// program's XCalendar form uses. Written from the callers.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.Calendar
{
	/// <summary>Length of one time slot (one row) of the calendar.</summary>
	public enum CalendarTimeScale
	{
		SixtyMinutes = 60,
		ThirtyMinutes = 30,
		FifteenMinutes = 15,
		TenMinutes = 10,
		SixMinutes = 6,
		FiveMinutes = 5
	}

	/// <summary>Where an item's image is drawn inside its box.</summary>
	public enum CalendarItemImageAlign
	{
		North,
		East,
		South,
		West
	}

	/// <summary>A highlighted (working hours) time range of one weekday.</summary>
	public class CalendarHighlightRange
	{
		public DayOfWeek DayOfWeek { get; set; }
		public TimeSpan StartTime { get; set; }
		public TimeSpan EndTime { get; set; }
	}

	/// <summary>One day column of the calendar.</summary>
	public class CalendarDay
	{
		internal CalendarDay(DateTime date) { Date = date.Date; }

		public DateTime Date { get; private set; }
	}

	public class CalendarDayEventArgs : EventArgs
	{
		public CalendarDayEventArgs(CalendarDay day) { CalendarDay = day; }

		public CalendarDay CalendarDay { get; private set; }
	}

	public class CalendarItemEventArgs : EventArgs
	{
		public CalendarItemEventArgs(CalendarItem item) { Item = item; }

		public CalendarItem Item { get; private set; }
	}

	public class CalendarItemCancelEventArgs : CancelEventArgs
	{
		public CalendarItemCancelEventArgs(CalendarItem item) { Item = item; }

		public CalendarItem Item { get; private set; }
	}

	/// <summary>An appointment shown as a box over its time range.</summary>
	public class CalendarItem
	{
		private HatchStyle pattern;

		public CalendarItem(Calendar calendar, DateTime start, DateTime end, string text)
		{
			StartDate = start;
			EndDate = end;
			Text = text ?? string.Empty;
			ApplyColor(Color.FromArgb(221, 232, 250));
		}

		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public string Text { get; set; }
		public object Tag { get; set; }
		public Color BackgroundColor { get; set; }
		public Image Image { get; set; }
		public CalendarItemImageAlign ImageAlign { get; set; }
		public Color PatternColor { get; set; }
		/// <summary>True while the item is selected in the calendar.</summary>
		public bool Selected { get; set; }

		/// <summary>Hatch pattern drawn over the background (none until set).</summary>
		public HatchStyle Pattern
		{
			get { return pattern; }
			set { pattern = value; HasPattern = true; }
		}

		internal bool HasPattern { get; private set; }
		internal Color BorderColor { get; private set; }
		internal Color TextColor { get; private set; }

		/// <summary>Sets the background colour and a matching border and text colour.</summary>
		public void ApplyColor(Color color)
		{
			BackgroundColor = color;
			BorderColor = Color.FromArgb(color.R * 2 / 3, color.G * 2 / 3, color.B * 2 / 3);
			TextColor = color.GetBrightness() < 0.45f ? Color.White : Color.Black;
		}
	}

	/// <summary>The items of a calendar; changes repaint the calendar.</summary>
	public class CalendarItemCollection : Collection<CalendarItem>
	{
		private readonly Control owner;

		internal CalendarItemCollection(Control owner) { this.owner = owner; }

		protected override void InsertItem(int index, CalendarItem item) { base.InsertItem(index, item); owner.Invalidate(); }
		protected override void SetItem(int index, CalendarItem item) { base.SetItem(index, item); owner.Invalidate(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Invalidate(); }
		protected override void ClearItems() { base.ClearItems(); owner.Invalidate(); }
	}
}
