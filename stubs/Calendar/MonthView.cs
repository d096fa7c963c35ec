// Stand-in for the month view control of the week-view calendar library (namespace System.Windows.Forms.Calendar,
// a third-party WinForms calendar, not available): one month as a grid of days with arrows to the neighbouring
// months; clicking a day selects it. Written from the program's XCalendar form.
using System;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.Calendar
{
	/// <summary>A month grid; clicking a day selects it and raises SelectionChanged.</summary>
	public class MonthView : Control
	{
		/// <summary>What a click selects.</summary>
		public enum MonthViewSelection
		{
			Day
		}

		public event EventHandler SelectionChanged;

		private DateTime viewStart = DateTime.Today;
		private DateTime selectionStart = DateTime.MinValue, selectionEnd = DateTime.MinValue;
		private int hoverArrow;

		public MonthView()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw, true);
			DoubleBuffered = true;
			FirstDayOfWeek = DayOfWeek.Monday;
			DayNamesLength = 2;
			ItemPadding = new Padding(1);
			ArrowsColor = SystemColors.Window;
			ArrowsSelectedColor = Color.Gold;
			DayBackgroundColor = Color.White;
			DayGrayedText = SystemColors.GrayText;
			DaySelectedBackgroundColor = SystemColors.Highlight;
			DaySelectedColor = SystemColors.WindowText;
			DaySelectedTextColor = SystemColors.HighlightText;
			MonthTitleColor = MonthTitleColorInactive = SystemColors.ActiveCaption;
			MonthTitleTextColor = MonthTitleTextColorInactive = SystemColors.ActiveCaptionText;
			TodayBorderColor = Color.Black;
		}

		public DayOfWeek FirstDayOfWeek { get; set; }
		public MonthViewSelection SelectionMode { get; set; }
		/// <summary>Number of letters of the day names over the columns.</summary>
		public int DayNamesLength { get; set; }
		/// <summary>Space around each day cell.</summary>
		public Padding ItemPadding { get; set; }
		public Color ArrowsColor { get; set; }
		public Color ArrowsSelectedColor { get; set; }
		public Color DayBackgroundColor { get; set; }
		public Color DayGrayedText { get; set; }
		public Color DaySelectedBackgroundColor { get; set; }
		public Color DaySelectedColor { get; set; }
		public Color DaySelectedTextColor { get; set; }
		public Color MonthTitleColor { get; set; }
		public Color MonthTitleColorInactive { get; set; }
		public Color MonthTitleTextColor { get; set; }
		public Color MonthTitleTextColorInactive { get; set; }
		public Color TodayBorderColor { get; set; }

		/// <summary>A date of the shown month; setting it shows that date's month.</summary>
		public DateTime ViewStart
		{
			get { return viewStart; }
			set { viewStart = value.Date; Invalidate(); }
		}

		public DateTime SelectionStart
		{
			get { return selectionStart; }
			set { selectionStart = value.Date; Invalidate(); }
		}

		public DateTime SelectionEnd
		{
			get { return selectionEnd; }
			set { selectionEnd = value.Date; Invalidate(); }
		}

		private DateTime MonthStart { get { return new DateTime(viewStart.Year, viewStart.Month, 1); } }
		private DateTime GridStart { get { return MonthStart.AddDays(-(((int)MonthStart.DayOfWeek - (int)FirstDayOfWeek + 7) % 7)); } }
		private int TitleHeight { get { return Font.Height + 8; } }
		private int NamesHeight { get { return Font.Height + 4; } }
		private int CellWidth { get { return Math.Max(1, ClientSize.Width / 7); } }
		private int CellHeight { get { return Math.Max(1, (ClientSize.Height - TitleHeight - NamesHeight) / 6); } }

		private Rectangle ArrowRect(int side)
		{
			int h = TitleHeight;
			return side < 0 ? new Rectangle(2, 0, h, h) : new Rectangle(ClientSize.Width - h - 2, 0, h, h);
		}

		private Rectangle CellRect(int index)
		{
			return new Rectangle(index % 7 * CellWidth, TitleHeight + NamesHeight + index / 7 * CellHeight, CellWidth, CellHeight);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			bool active = ContainsFocus;
			Rectangle title = new Rectangle(0, 0, ClientSize.Width, TitleHeight);
			using (SolidBrush b = new SolidBrush(active ? MonthTitleColor : MonthTitleColorInactive))
				g.FillRectangle(b, title);
			using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
			{
				using (SolidBrush b = new SolidBrush(active ? MonthTitleTextColor : MonthTitleTextColorInactive))
					g.DrawString(MonthStart.ToString("Y"), Font, b, title, center);
				for (int side = -1; side <= 1; side += 2)
				{
					Rectangle r = ArrowRect(side);
					int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2, s = r.Height / 4;
					Point[] arrow = side < 0
						? new[] { new Point(cx - s, cy), new Point(cx + s / 2, cy - s), new Point(cx + s / 2, cy + s) }
						: new[] { new Point(cx + s, cy), new Point(cx - s / 2, cy - s), new Point(cx - s / 2, cy + s) };
					using (SolidBrush b = new SolidBrush(hoverArrow == side ? ArrowsSelectedColor : ArrowsColor))
						g.FillPolygon(b, arrow);
				}
				string[] names = CultureInfo.CurrentCulture.DateTimeFormat.DayNames;
				for (int c = 0; c < 7; c++)
				{
					string name = names[((int)FirstDayOfWeek + c) % 7];
					if (DayNamesLength > 0 && name.Length > DayNamesLength) name = name.Substring(0, DayNamesLength);
					g.DrawString(name, Font, SystemBrushes.ControlText, new Rectangle(c * CellWidth, TitleHeight, CellWidth, NamesHeight), center);
				}
				DateTime day = GridStart;
				for (int i = 0; i < 42; i++, day = day.AddDays(1))
				{
					Rectangle cell = CellRect(i);
					Rectangle r = new Rectangle(cell.X + ItemPadding.Left, cell.Y + ItemPadding.Top,
						cell.Width - ItemPadding.Horizontal - 1, cell.Height - ItemPadding.Vertical - 1);
					bool selected = day >= selectionStart && day <= selectionEnd;
					using (SolidBrush back = new SolidBrush(selected ? DaySelectedBackgroundColor : DayBackgroundColor))
						g.FillRectangle(back, r);
					Color fore = selected ? DaySelectedTextColor : day.Month != viewStart.Month ? DayGrayedText : ForeColor;
					using (SolidBrush b = new SolidBrush(fore))
						g.DrawString(day.Day.ToString(), Font, b, r, center);
					if (selected)
						using (Pen p = new Pen(DaySelectedColor)) g.DrawRectangle(p, r);
					if (day == DateTime.Today)
						using (Pen p = new Pen(TodayBorderColor, 2)) g.DrawRectangle(p, r);
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left) return;
			for (int side = -1; side <= 1; side += 2)
			{
				if (!ArrowRect(side).Contains(e.Location)) continue;
				ViewStart = MonthStart.AddMonths(side);
				return;
			}
			int top = TitleHeight + NamesHeight;
			if (e.Y < top) return;
			int index = (e.Y - top) / CellHeight * 7 + Math.Min(6, e.X / CellWidth);
			if (index < 0 || index >= 42) return;
			DateTime day = GridStart.AddDays(index);
			selectionStart = selectionEnd = day;
			if (day.Month != viewStart.Month) viewStart = day;
			Invalidate();
			if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			int arrow = ArrowRect(-1).Contains(e.Location) ? -1 : ArrowRect(1).Contains(e.Location) ? 1 : 0;
			if (arrow != hoverArrow) { hoverArrow = arrow; Invalidate(); }
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (hoverArrow != 0) { hoverArrow = 0; Invalidate(); }
		}
	}
}
