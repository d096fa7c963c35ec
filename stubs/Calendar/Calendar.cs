// Stand-in for the week-view calendar control library (namespace System.Windows.Forms.Calendar, a third-party
// WinForms calendar, not available): a plain day/week view written from the program's XCalendar form. Days
// ViewStart..ViewEnd are columns, TimeScale slots over 24 hours are rows; items are coloured boxes; the mouse
// selects a slot range or an item and drags items; an in-place text box edits item texts.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace System.Windows.Forms.Calendar
{
	/// <summary>Week view: day columns, time slot rows and the items over them.</summary>
	public class Calendar : Control
	{
		public delegate void CalendarItemEventHandler(object sender, CalendarItemEventArgs e);
		public delegate void CalendarItemCancelEventHandler(object sender, CalendarItemCancelEventArgs e);
		public delegate void CalendarDayEventHandler(object sender, CalendarDayEventArgs e);

		public event CalendarItemCancelEventHandler ItemCreated;
		public event CalendarItemEventHandler ItemDeleted;
		public event CalendarItemCancelEventHandler ItemTextEdited;
		public event CalendarItemEventHandler ItemDatesChanged;
		public event CalendarItemEventHandler ItemClick;
		public event CalendarItemEventHandler ItemDoubleClick;
		public event CalendarItemEventHandler ItemMouseHover;
		public event CalendarDayEventHandler DayHeaderClick;

		private class Box
		{
			public CalendarItem Item;
			public Rectangle Bounds;
			public int Slot0, Slot1, Lane;
		}

		private static readonly Color OffHoursColor = Color.FromArgb(230, 237, 247);

		private readonly CalendarItemCollection items;
		private readonly VScrollBar vbar = new VScrollBar();
		private DateTime viewStart = DateTime.Today, viewEnd = DateTime.Today.AddDays(6);
		private CalendarTimeScale timeScale = CalendarTimeScale.ThirtyMinutes;
		private CalendarHighlightRange[] highlightRanges = new CalendarHighlightRange[0];
		private int maximumViewDays = 7;
		private int topMinutes = 8 * 60;
		private bool syncing;
		private int timeWidth;

		private DateTime selStart, selEnd, selAnchor;
		private bool selecting;
		private CalendarItem pressItem, dragItem, hoverItem;
		private bool pressDragged;
		private DateTime dragOrigin;

		private TextBox editor;
		private CalendarItem editItem;
		private bool editCreating;

		public Calendar()
		{
			SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			DoubleBuffered = true;
			items = new CalendarItemCollection(this);
			ItemsDateFormat = "dd/MMM";
			MaximumFullDays = 14;
			FirstDayOfWeek = DayOfWeek.Monday;
			vbar.Dock = DockStyle.Right;
			vbar.ValueChanged += delegate
			{
				if (!syncing) topMinutes = vbar.Value * SlotMinutes;
				Invalidate();
			};
			Controls.Add(vbar);
			OnFontChanged(EventArgs.Empty);
		}

		#region Properties

		public CalendarItemCollection Items { get { return items; } }

		public DateTime ViewStart
		{
			get { return viewStart; }
			set { viewStart = value.Date; Invalidate(); }
		}

		public DateTime ViewEnd
		{
			get { return viewEnd; }
			set { viewEnd = value.Date; Invalidate(); }
		}

		/// <summary>At most this many day columns are shown.</summary>
		public int MaximumViewDays
		{
			get { return maximumViewDays; }
			set { maximumViewDays = Math.Max(1, value); Invalidate(); }
		}

		/// <summary>
		/// In this stub MaximumFullDays is only stored and never read, so the view always draws day
		/// columns with time slots. In the library, ranges longer than this many days switch to a
		/// compact day layout.
		/// </summary>
		public int MaximumFullDays { get; set; }
		public DayOfWeek FirstDayOfWeek { get; set; }

		/// <summary>Date format of the item dates drawn in boxes of items longer than their day.</summary>
		public string ItemsDateFormat { get; set; }

		public CalendarTimeScale TimeScale
		{
			get { return timeScale; }
			set { timeScale = value; SyncScroll(); Invalidate(); }
		}

		/// <summary>Highlighted working hours; the view first scrolls to their earliest start.</summary>
		public CalendarHighlightRange[] HighlightRanges
		{
			get { return highlightRanges; }
			set
			{
				highlightRanges = value ?? new CalendarHighlightRange[0];
				if (highlightRanges.Length > 0)
				{
					TimeSpan first = TimeSpan.MaxValue;
					foreach (CalendarHighlightRange r in highlightRanges)
						if (r.StartTime < first) first = r.StartTime;
					topMinutes = (int)first.TotalMinutes;
					SyncScroll();
				}
				Invalidate();
			}
		}

		#endregion

		#region Public methods

		public void SetViewRange(DateTime start, DateTime end)
		{
			viewStart = start.Date;
			viewEnd = end.Date;
			Invalidate();
		}

		/// <summary>True when the item's date range intersects the shown days.</summary>
		public bool ViewIntersects(CalendarItem item)
		{
			return Intersects(item, viewStart, viewStart.AddDays(DayCount));
		}

		/// <summary>The item whose drawn box contains the point (client coordinates), else null.</summary>
		public CalendarItem ItemAt(Point p)
		{
			if (p.Y < HeaderHeight) return null;
			List<Box> boxes = Boxes();
			for (int i = boxes.Count - 1; i >= 0; i--)
				if (boxes[i].Bounds.Contains(p)) return boxes[i].Item;
			return null;
		}

		public IEnumerable<CalendarItem> GetSelectedItems()
		{
			List<CalendarItem> list = new List<CalendarItem>();
			foreach (CalendarItem item in items)
				if (item.Selected) list.Add(item);
			return list;
		}

		/// <summary>Selects the time range start..end (end exclusive) and unselects the items.</summary>
		public void SetSelection(DateTime start, DateTime end)
		{
			foreach (CalendarItem item in items) item.Selected = false;
			selStart = start;
			selEnd = end;
			Invalidate();
		}

		/// <summary>Creates an item over the selected time range; ItemCreated follows at once or when the edit ends.</summary>
		public void CreateItemOnSelection(string text, bool editMode)
		{
			if (selEnd <= selStart) return;
			EndEdit(true);
			CalendarItem item = new CalendarItem(this, selStart, selEnd, text);
			selStart = selEnd = DateTime.MinValue;
			items.Add(item);
			if (editMode)
			{
				BeginEdit(item, true);
				return;
			}
			CalendarItemCancelEventArgs e = new CalendarItemCancelEventArgs(item);
			if (ItemCreated != null) ItemCreated(this, e);
			if (e.Cancel) items.Remove(item);
		}

		/// <summary>Opens the in-place text editor over the selected item.</summary>
		public void ActivateEditMode()
		{
			foreach (CalendarItem item in items)
			{
				if (!item.Selected) continue;
				BeginEdit(item, false);
				return;
			}
		}

		public void Invalidate(CalendarItem item)
		{
			Invalidate();
		}

		#endregion

		#region Geometry

		private int SlotMinutes { get { return (int)timeScale; } }
		private int SlotCount { get { return 24 * 60 / SlotMinutes; } }
		private int SlotHeight { get { return Font.Height + 6; } }
		private int HeaderHeight { get { return Font.Height * 2 + 8; } }
		private int TimeWidth { get { return timeWidth; } }
		private int GridRight { get { return ClientSize.Width - vbar.Width; } }
		private int FirstSlot { get { return vbar.Value; } }

		private int DayCount
		{
			get
			{
				int days = (viewEnd - viewStart).Days + 1;
				return Math.Max(1, Math.Min(maximumViewDays, days));
			}
		}

		private int ColumnWidth { get { return Math.Max(1, (GridRight - TimeWidth) / DayCount); } }

		private int ColumnX(int day) { return TimeWidth + day * ColumnWidth; }

		private int SlotY(double slot) { return HeaderHeight + (int)Math.Round((slot - FirstSlot) * SlotHeight); }

		private static bool Intersects(CalendarItem item, DateTime start, DateTime end)
		{
			return item.StartDate < end && (item.EndDate > start || item.StartDate >= start);
		}

		private void SyncScroll()
		{
			int visible = Math.Max(1, (ClientSize.Height - HeaderHeight) / SlotHeight);
			syncing = true;
			vbar.Minimum = 0;
			vbar.Maximum = SlotCount - 1;
			vbar.SmallChange = 1;
			vbar.LargeChange = Math.Min(visible, SlotCount);
			vbar.Value = Math.Max(0, Math.Min(topMinutes / SlotMinutes, SlotCount - vbar.LargeChange));
			syncing = false;
		}

		/// <summary>Start of the slot under the point; null off the grid unless clamp.</summary>
		private DateTime? TimeAt(Point p, bool clamp)
		{
			int x = p.X - TimeWidth, y = p.Y - HeaderHeight;
			if (!clamp && (x < 0 || x >= DayCount * ColumnWidth || y < 0 || p.Y >= ClientSize.Height)) return null;
			int day = Math.Max(0, Math.Min(DayCount - 1, x / ColumnWidth));
			int slot = (int)Math.Floor((double)y / SlotHeight) + FirstSlot;
			slot = Math.Max(0, Math.Min(SlotCount - 1, slot));
			return viewStart.AddDays(day).AddMinutes(slot * SlotMinutes);
		}

		/// <summary>The drawn boxes of the items, day by day; overlapping items share their column in lanes.</summary>
		private List<Box> Boxes()
		{
			List<Box> result = new List<Box>();
			for (int d = 0; d < DayCount; d++)
			{
				DateTime day = viewStart.AddDays(d), next = day.AddDays(1);
				List<Box> dayBoxes = new List<Box>();
				foreach (CalendarItem item in items)
				{
					if (!Intersects(item, day, next)) continue;
					double from = ((item.StartDate > day ? item.StartDate : day) - day).TotalMinutes;
					double to = ((item.EndDate < next ? item.EndDate : next) - day).TotalMinutes;
					Box box = new Box { Item = item };
					box.Slot0 = (int)Math.Floor(from / SlotMinutes);
					box.Slot1 = Math.Max(box.Slot0 + 1, (int)Math.Ceiling(to / SlotMinutes));
					dayBoxes.Add(box);
				}
				dayBoxes.Sort(delegate(Box a, Box b) { return a.Slot0.CompareTo(b.Slot0); });
				List<int> laneEnds = new List<int>();
				foreach (Box box in dayBoxes)
				{
					box.Lane = laneEnds.FindIndex(delegate(int end) { return end <= box.Slot0; });
					if (box.Lane < 0) { box.Lane = laneEnds.Count; laneEnds.Add(0); }
					laneEnds[box.Lane] = box.Slot1;
				}
				int laneWidth = Math.Max(1, (ColumnWidth - 8) / Math.Max(1, laneEnds.Count));
				foreach (Box box in dayBoxes)
				{
					int top = SlotY(box.Slot0);
					box.Bounds = new Rectangle(ColumnX(d) + 3 + box.Lane * laneWidth, top, laneWidth - 1, SlotY(box.Slot1) - top);
					result.Add(box);
				}
			}
			return result;
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			int days = DayCount, colW = ColumnWidth, timeW = TimeWidth, slotH = SlotHeight, headerH = HeaderHeight;
			int gridW = days * colW, bottom = ClientSize.Height;
			int lastSlot = Math.Min(SlotCount, FirstSlot + (bottom - headerH) / slotH + 1);

			g.SetClip(new Rectangle(0, headerH, GridRight, bottom - headerH));
			using (SolidBrush offBrush = new SolidBrush(OffHoursColor))
			using (SolidBrush selBrush = new SolidBrush(Color.FromArgb(110, SystemColors.Highlight)))
			{
				for (int d = 0; d < days; d++)
				{
					DateTime day = viewStart.AddDays(d);
					int x = ColumnX(d);
					g.FillRectangle(offBrush, x, headerH, colW, bottom - headerH);
					foreach (CalendarHighlightRange r in highlightRanges)
					{
						if (r.DayOfWeek != day.DayOfWeek || r.EndTime <= r.StartTime) continue;
						int y0 = SlotY(r.StartTime.TotalMinutes / SlotMinutes), y1 = SlotY(r.EndTime.TotalMinutes / SlotMinutes);
						g.FillRectangle(SystemBrushes.Window, x, y0, colW, y1 - y0);
					}
					DateTime next = day.AddDays(1);
					if (selEnd > selStart && selStart < next && selEnd > day)
					{
						int y0 = SlotY(((selStart > day ? selStart : day) - day).TotalMinutes / SlotMinutes);
						int y1 = SlotY(((selEnd < next ? selEnd : next) - day).TotalMinutes / SlotMinutes);
						g.FillRectangle(selBrush, x, y0, colW, y1 - y0);
					}
				}
			}
			using (Pen hourPen = new Pen(Color.FromArgb(160, 175, 200)))
			using (Pen slotPen = new Pen(Color.FromArgb(210, 220, 235)))
			{
				for (int s = FirstSlot; s < lastSlot; s++)
				{
					int y = SlotY(s), minutes = s * SlotMinutes;
					g.DrawLine(minutes % 60 == 0 ? hourPen : slotPen, minutes % 60 == 0 ? 0 : timeW, y, timeW + gridW, y);
					string label = string.Format("{0:00}:{1:00}", minutes / 60, minutes % 60);
					g.DrawString(label, Font, minutes % 60 == 0 ? SystemBrushes.ControlText : SystemBrushes.GrayText, 3, y + 2);
				}
				for (int d = 0; d <= days; d++)
					g.DrawLine(hourPen, ColumnX(d), headerH, ColumnX(d), bottom);
			}
			foreach (Box box in Boxes())
				DrawItem(g, box);
			g.ResetClip();

			g.FillRectangle(SystemBrushes.Control, 0, 0, GridRight, headerH);
			using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
			{
				for (int d = 0; d < days; d++)
				{
					DateTime day = viewStart.AddDays(d);
					Rectangle r = new Rectangle(ColumnX(d), 0, colW, headerH - 1);
					if (day == DateTime.Today) g.FillRectangle(Brushes.LightGoldenrodYellow, r);
					string text = CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(day.DayOfWeek) + "\n" + day.ToShortDateString();
					g.DrawString(text, Font, SystemBrushes.ControlText, r, center);
					g.DrawRectangle(SystemPens.ControlDark, r);
				}
			}
			g.DrawLine(SystemPens.ControlDark, 0, headerH - 1, GridRight, headerH - 1);
		}

		private void DrawItem(Graphics g, Box box)
		{
			CalendarItem item = box.Item;
			Rectangle r = box.Bounds;
			using (SolidBrush back = new SolidBrush(item.BackgroundColor))
				g.FillRectangle(back, r);
			if (item.HasPattern)
				using (HatchBrush hatch = new HatchBrush(item.Pattern, item.PatternColor, Color.Transparent))
					g.FillRectangle(hatch, r);

			Rectangle text = Rectangle.Inflate(r, -3, -2);
			if (item.Image != null)
			{
				Image img = item.Image;
				CalendarItemImageAlign align = item.ImageAlign;
				int side = Math.Max(8, Math.Min(Math.Max(img.Width, img.Height), Math.Min(16, Math.Min(text.Width, text.Height))));
				int w = img.Width * side / Math.Max(img.Width, img.Height), h = img.Height * side / Math.Max(img.Width, img.Height);
				if (text.Height < h + Font.Height)
				{
					if (align == CalendarItemImageAlign.North) align = CalendarItemImageAlign.West;
					if (align == CalendarItemImageAlign.South) align = CalendarItemImageAlign.East;
				}
				Rectangle ir;
				switch (align)
				{
					case CalendarItemImageAlign.North:
						ir = new Rectangle(text.X + (text.Width - w) / 2, text.Y, w, h);
						text = Rectangle.FromLTRB(text.Left, ir.Bottom + 1, text.Right, text.Bottom);
						break;
					case CalendarItemImageAlign.South:
						ir = new Rectangle(text.X + (text.Width - w) / 2, text.Bottom - h, w, h);
						text = Rectangle.FromLTRB(text.Left, text.Top, text.Right, ir.Top - 1);
						break;
					case CalendarItemImageAlign.East:
						ir = new Rectangle(text.Right - w, text.Y + (text.Height - h) / 2, w, h);
						text = Rectangle.FromLTRB(text.Left, text.Top, ir.Left - 2, text.Bottom);
						break;
					default:
						ir = new Rectangle(text.X, text.Y + (text.Height - h) / 2, w, h);
						text = Rectangle.FromLTRB(ir.Right + 2, text.Top, text.Right, text.Bottom);
						break;
				}
				g.DrawImage(img, ir);
			}

			string caption = item.Text;
			if (item.StartDate.Date != item.EndDate.Date && item.EndDate != item.StartDate.Date.AddDays(1))
				caption = item.StartDate.ToString(ItemsDateFormat) + " - " + item.EndDate.ToString(ItemsDateFormat) + " " + caption;
			if (text.Width > 0 && text.Height > 0)
				using (SolidBrush fore = new SolidBrush(item.TextColor))
				using (StringFormat format = new StringFormat { Trimming = StringTrimming.EllipsisCharacter })
					g.DrawString(caption, Font, fore, text, format);

			using (Pen border = item.Selected ? new Pen(SystemColors.Highlight, 2) : new Pen(item.BorderColor))
				g.DrawRectangle(border, r.X, r.Y, r.Width - 1, r.Height - 1);
		}

		#endregion

		#region Mouse and keyboard

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (!Focused) Focus();
			pressItem = null;
			pressDragged = false;
			if (e.Y < HeaderHeight)
			{
				int d = (e.X - TimeWidth) / ColumnWidth;
				if (e.Button == MouseButtons.Left && e.X >= TimeWidth && d < DayCount && DayHeaderClick != null)
					DayHeaderClick(this, new CalendarDayEventArgs(new CalendarDay(viewStart.AddDays(d))));
				return;
			}
			CalendarItem item = ItemAt(e.Location);
			if (item != null)
			{
				foreach (CalendarItem other in items) other.Selected = other == item;
				selStart = selEnd = DateTime.MinValue;
				pressItem = item;
				if (e.Button == MouseButtons.Left)
				{
					dragItem = item;
					dragOrigin = TimeAt(e.Location, true).Value;
				}
				Invalidate();
				return;
			}
			DateTime? t = TimeAt(e.Location, false);
			if (t == null) return;
			foreach (CalendarItem other in items) other.Selected = false;
			if (e.Button != MouseButtons.Left && t.Value >= selStart && t.Value < selEnd)
			{
				Invalidate();
				return;
			}
			selAnchor = selStart = t.Value;
			selEnd = selStart.AddMinutes(SlotMinutes);
			selecting = e.Button == MouseButtons.Left;
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (selecting)
			{
				DateTime t = TimeAt(e.Location, true).Value;
				selStart = t < selAnchor ? t : selAnchor;
				selEnd = (t < selAnchor ? selAnchor : t).AddMinutes(SlotMinutes);
				Invalidate();
			}
			else if (dragItem != null)
			{
				DateTime t = TimeAt(e.Location, true).Value;
				TimeSpan delta = t - dragOrigin;
				if (delta == TimeSpan.Zero) return;
				dragItem.StartDate += delta;
				dragItem.EndDate += delta;
				dragOrigin = t;
				pressDragged = true;
				Invalidate();
			}
			else
			{
				CalendarItem item = ItemAt(e.Location);
				if (item != hoverItem && item != null && ItemMouseHover != null)
					ItemMouseHover(this, new CalendarItemEventArgs(item));
				hoverItem = item;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			selecting = false;
			CalendarItem moved = dragItem;
			dragItem = null;
			if (moved != null && pressDragged && ItemDatesChanged != null)
				ItemDatesChanged(this, new CalendarItemEventArgs(moved));
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			hoverItem = null;
		}

		/// <summary>After the Click handlers, a click on an item (not a drag) raises ItemClick.</summary>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (pressItem != null && !pressDragged && ItemClick != null)
				ItemClick(this, new CalendarItemEventArgs(pressItem));
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			CalendarItem item = ItemAt(e.Location);
			if (item != null && e.Button == MouseButtons.Left && ItemDoubleClick != null)
				ItemDoubleClick(this, new CalendarItemEventArgs(item));
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			int max = Math.Max(0, vbar.Maximum - vbar.LargeChange + 1);
			vbar.Value = Math.Max(0, Math.Min(max, vbar.Value - e.Delta / 120 * 3));
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode != Keys.Delete || editor != null) return;
			foreach (CalendarItem item in items)
			{
				if (!item.Selected) continue;
				items.Remove(item);
				if (ItemDeleted != null) ItemDeleted(this, new CalendarItemEventArgs(item));
				e.Handled = true;
				return;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			SyncScroll();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			timeWidth = TextRenderer.MeasureText("00:00", Font).Width + 10;
			SyncScroll();
		}

		#endregion

		#region In-place editor

		private void BeginEdit(CalendarItem item, bool creating)
		{
			EndEdit(true);
			Box box = Boxes().Find(delegate(Box b) { return b.Item == item; });
			if (box != null && (box.Bounds.Top < HeaderHeight || box.Bounds.Bottom > ClientSize.Height))
			{
				topMinutes = box.Slot0 * SlotMinutes;
				SyncScroll();
				box = Boxes().Find(delegate(Box b) { return b.Item == item; });
			}
			Rectangle r = box != null ? box.Bounds : new Rectangle(TimeWidth, HeaderHeight, ColumnWidth, SlotHeight);
			editItem = item;
			editCreating = creating;
			editor = new TextBox { Text = item.Text, BorderStyle = BorderStyle.FixedSingle };
			editor.SetBounds(r.X + 1, r.Y + 1, Math.Max(40, r.Width - 2), 0, BoundsSpecified.X | BoundsSpecified.Y | BoundsSpecified.Width);
			editor.PreviewKeyDown += delegate(object sender, PreviewKeyDownEventArgs e)
			{
				if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) e.IsInputKey = true;
			};
			editor.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape) return;
				e.Handled = e.SuppressKeyPress = true;
				EndEdit(e.KeyCode == Keys.Enter);
			};
			editor.LostFocus += delegate { EndEdit(true); };
			Controls.Add(editor);
			editor.BringToFront();
			editor.Focus();
			editor.SelectAll();
		}

		/// <summary>Closes the editor; commit keeps the text and raises ItemCreated or ItemTextEdited.</summary>
		private void EndEdit(bool commit)
		{
			if (editor == null) return;
			TextBox box = editor;
			CalendarItem item = editItem;
			bool creating = editCreating;
			editor = null;
			editItem = null;
			bool hadFocus = box.Focused;
			Controls.Remove(box);
			if (hadFocus) Focus();
			string text = box.Text;
			box.Dispose();
			Invalidate();

			if (creating)
			{
				if (!commit) { items.Remove(item); return; }
				item.Text = text;
				CalendarItemCancelEventArgs e = new CalendarItemCancelEventArgs(item);
				if (ItemCreated != null) ItemCreated(this, e);
				if (e.Cancel) items.Remove(item);
			}
			else if (commit)
			{
				string old = item.Text;
				item.Text = text;
				CalendarItemCancelEventArgs e = new CalendarItemCancelEventArgs(item);
				if (ItemTextEdited != null) ItemTextEdited(this, e);
				if (e.Cancel) item.Text = old;
			}
		}

		#endregion
	}
}
