/*
 * Restyles calendar1's timetable view and adds an overlay that lists one day's items. The
 * constructor sets colours, sizes and handlers, and OnDraw paints the timeline cells, day headers,
 * info strip, grid cells and today's column header. A hidden-item click records the column, its
 * bounds and that day's items in shared fields. calendar1_Paint draws the overlay from these
 * fields and calendar1_Click hit-tests the same layout. A click outside the overlay or a resize
 * clears these fields and restores selection and the more-items cue. While infoColumn is set, the
 * three confirm handlers refuse selection, in-place editing and modification.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Reflection;

namespace MindFusion.Scheduling.WinForms.Samples.CS.GoogleCalendar
{
	/// <summary>
	/// Main form.
	/// </summary>
	public partial class MainForm : BaseForm
	{
		// column with info in it
		private Rectangle? currentColumnBounds;
		/// <summary>
		/// Items of the date whose overlay is open, set in calendar1_HiddenItemClick;
		/// calendar1_Paint and calendar1_Click read it only while currentColumnBounds has a value.
		/// </summary>
		private ItemCollection allItems;
		/// <summary>
		/// Makes calendar1_Click skip exactly one call after the overlay opens, so the click that
		/// follows does not close it straight away.
		/// </summary>
		private bool ignoreNextClick;

		private Color lineColor = Color.FromArgb(221, 221, 221);
		private Color timelineTextColor = Color.FromArgb(102, 102, 102);
		private Color timelineFillColor = Color.FromArgb(246, 249, 252);
		private Font timelineFont = new Font("Arial", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
		private Color headerTextColor = Color.FromArgb(34, 0, 204);
		private Font headerFont = new Font("Arial", 11f, FontStyle.Regular, GraphicsUnit.Pixel);
		private Color headerFillColor = Color.FromArgb(227, 233, 255);
		private Color todayDarkColor = Color.FromArgb(250, 209, 99);
		private Color todayLightColor = Color.FromArgb(255, 247, 215);
		private Color nowColor = Color.FromArgb(255, 127, 110);
		private Color frameColor = Color.FromArgb(187, 204, 255);
		/// <summary>
		/// Index into TimetableSettings.Dates of the overlay column, or -1 when no overlay is open.
		/// </summary>
		private int infoColumn = -1;

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			calendar1.EnableDragCreate = true;

			// Timeline and headers
			calendar1.TimetableSettings.TimelineStyle.HeaderBrush = new MindFusion.Drawing.SolidBrush(headerFillColor);
			// The timeline's own labels and lines are made invisible; OnDraw paints the hour
			// labels and separator lines for timeline cells instead.
			calendar1.TimetableSettings.TimelineStyle.HeaderTextColor = Color.Transparent;
			calendar1.TimetableSettings.TimelineStyle.LineColor = Color.Transparent;
			calendar1.TimetableSettings.TimelineStyle.TextColor = Color.Transparent;

			calendar1.TimetableSettings.Style.HeaderTextColor = headerTextColor;
			calendar1.TimetableSettings.Style.HeaderFont = headerFont;
			calendar1.TimetableSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(headerFillColor);

			// Grid
			calendar1.TimetableSettings.CellStyle.BorderLeftColor = lineColor;
			// Top and bottom cell borders are hidden because OnDraw draws the horizontal grid
			// lines for TimetableCell itself.
			calendar1.TimetableSettings.CellStyle.BorderTopColor = Color.Transparent;
			calendar1.TimetableSettings.CellStyle.BorderRightColor = lineColor;
			calendar1.TimetableSettings.CellStyle.BorderBottomColor = Color.Transparent;
			calendar1.TimetableSettings.CellStyle.LineColor = lineColor;
			// Header dates
			calendar1.TimetableSettings.HeaderDateFormat = "ddd M/d";
			// calendar1_HiddenItemClick also reads this value to push the overlay below the main
			// header.
			calendar1.TimetableSettings.MainHeaderSize = 18;
			// Once-per-day events
			calendar1.TimetableSettings.InfoHeaderSize = 7;
			// This strip is the target of calendar1_MouseDoubleClick, which creates an all-day
			// appointment there.
			calendar1.TimetableSettings.InfoHeaderBrush = new MindFusion.Drawing.SolidBrush(headerFillColor);

			// No work time
			calendar1.TimetableSettings.ShowWorkTime = State.Disabled;
			calendar1.TimetableSettings.ShowDayHeader = State.Enabled;
			calendar1.TimetableSettings.ShowInfoHeader = State.Enabled;
			calendar1.TimetableSettings.ColumnBandSize = 0;

			// Each flag set here has a branch in OnDraw.
			calendar1.CustomDraw = CustomDrawElements.TimetableTimelineCell | CustomDrawElements.TimetableWholeDayHeader | CustomDrawElements.TimetableInfoHeader | CustomDrawElements.TimetableCell | CustomDrawElements.TimetableColumnHeader;
			calendar1.Draw += new System.EventHandler<DrawEventArgs>(OnDraw);

			// The library draws no clocks on items, so nothing needs to turn them off (was: ItemSettings.ShowClocks = ShowClocks.False).

			calendar1.HiddenItemClick += new System.EventHandler<DateEventArgs>(calendar1_HiddenItemClick);
			calendar1.Paint += new System.Windows.Forms.PaintEventHandler(calendar1_Paint);
			calendar1.SizeChanged += new EventHandler(calendar1_SizeChanged);
			calendar1.Click += new EventHandler(calendar1_Click);
			calendar1.MouseDoubleClick += new MouseEventHandler(calendar1_MouseDoubleClick);

			// One style object serves both normal and selected items, so selection does not change
			// how an item looks.
			Style st = new Style();
			st.TextColor = Color.FromArgb(255, 128, 128, 128);
			st.BorderTopColor = Color.Goldenrod;
			st.BorderLeftColor = Color.Goldenrod;
			st.BorderBottomColor = Color.Goldenrod;
			st.BorderRightColor = Color.Goldenrod;
			st.LineColor = Color.Goldenrod;
			st.FillColor = Color.FromArgb(250, 200, 100);
			st.Brush = new MindFusion.Drawing.LinearGradientBrush(Color.White, Color.PaleGoldenrod, 90);
			st.HeaderTextColor = Color.DarkGoldenrod;

			calendar1.ItemSettings.Style = st;
			calendar1.ItemSettings.SelectedItemStyle = st;

			calendar1.ItemModifying += new EventHandler<ItemModifyConfirmEventArgs>(calendar1_ItemModifying);
			calendar1.ItemInplaceEditStarting += new EventHandler<ItemConfirmEventArgs>(calendar1_ItemInplaceEditStarting);
			calendar1.ItemSelecting += new EventHandler<ItemConfirmEventArgs>(calendar1_ItemSelecting);

			calendar1.ShowToolTips = true;
			calendar1.ItemTooltipDisplaying += new EventHandler<ItemTooltipEventArgs>(calendar1_ItemTooltipDisplaying);
			calendar1.MouseMove += new MouseEventHandler(calendar1_MouseMove);

			// No resizing or moving of the date items
			calendar1.ItemSettings.MoveBandSize = 0;
			calendar1.ItemSettings.ResizeBandSize = 0;

			// Disable hilighting of the hour strip
			calendar1.Selection.Style = SelectionStyle.None;
			// Selection style
			calendar1.Selection.SelectedElementsStyle.Brush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(20, Color.Black));
		}

		/// <summary>
		/// Uses a hand cursor over any item and the default cursor elsewhere.
		/// </summary>
		private void calendar1_MouseMove(object sender, MouseEventArgs e)
		{
			// Set mouse cursor
			if (calendar1.GetItemAt(e.X, e.Y) != null)
				calendar1.Cursor = Cursors.Hand;
			else
				calendar1.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Only all-day items get a tooltip; for example, header "Trip" and description "Bring
		/// maps" give two lines. Other items get an empty string.
		/// </summary>
		void calendar1_ItemTooltipDisplaying(object sender, ItemTooltipEventArgs e)
		{
			if (e.Item.AllDayEvent)
				e.Tooltip = e.Item.HeaderText + "\n" + e.Item.DescriptionText;
			else
				e.Tooltip = "";
		}

		/// <summary>
		/// infoColumn is reset to -1 by a click outside the overlay or by a resize, after which
		/// these vetoes stop.
		/// </summary>
		void calendar1_ItemSelecting(object sender, ItemConfirmEventArgs e)
		{
			// No editing if info column is shown
			if (infoColumn != -1)
				e.Confirm = false;
		}

		void calendar1_ItemInplaceEditStarting(object sender, ItemConfirmEventArgs e)
		{
			// No editing if info column is shown
			if (infoColumn != -1)
				e.Confirm = false;
		}

		void calendar1_ItemModifying(object sender, ItemModifyConfirmEventArgs e)
		{
			// No editing if info column is shown
			if (infoColumn != -1)
				e.Confirm = false;
		}

		/// <summary>
		/// Column index i serves both as the info-header element index and as the index into Dates.
		/// The loop does not break, so every column whose bounds contain the point gets a new
		/// appointment.
		/// </summary>
		void calendar1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Used to add an event by double-clicking the once-per-day events strip
			Point pt = new Point(e.X, e.Y);
			for (int i = 0; i < calendar1.TimetableSettings.Dates.Count; i++)
				if (calendar1.GetElementBounds(CalendarElement.TimetableInfoHeader, i).Contains(pt))
				{
					Appointment a = new Appointment();
					a.StartTime = calendar1.TimetableSettings.Dates[i];
					// With the midnight dates set up for the view, June 25 gives an appointment
					// from June 25 00:00 to June 26 00:00.
					a.EndTime = calendar1.TimetableSettings.Dates[i].AddDays(1);
					a.AllDayEvent = true;
					calendar1.Schedule.Items.Add(a);
				}
		}

		void calendar1_HiddenItemClick(object sender, DateEventArgs e)
		{
			// Linear search for the clicked date's position; with dates June 25 to June 29 and a
			// click on June 27, column ends at 2.
			int column = 0;
			foreach (DateTime dt in calendar1.TimetableSettings.Dates)
				if (dt == e.Date)
					break;
				else
					column++;

			// A second click on hidden items of the open column does nothing.
			if (infoColumn == column) // column with info already shown
				return;

			// Example with header Y = 0 and control height 459: Height becomes 457, then Y becomes
			// 18 and Height 439, so the bottom edge stays at 457.
			Rectangle bounds = calendar1.GetElementBounds(CalendarElement.TimetableHeader, column);
			// make it stretch to the bottom
			bounds.Height = calendar1.Height - bounds.Y - 2;
			bounds.Y += calendar1.TimetableSettings.MainHeaderSize;
			bounds.Height -= calendar1.TimetableSettings.MainHeaderSize;

			currentColumnBounds = bounds;
			infoColumn = column;

			// Disable hilighting of the hour strip
			calendar1.Selection.Enabled = State.Disabled;
			// Disable more items cue
			calendar1.ItemSettings.ShowMoreItemsCue = State.Disabled;

			// Items overlapping the clicked day from midnight to the next midnight, kept for
			// painting and hit-testing.
			allItems = calendar1.Schedule.GetAllItems(e.Date, e.Date.AddDays(1));
			// The repaint lets calendar1_Paint draw the overlay.
			calendar1.Invalidate();
			ignoreNextClick = true;
		}

		private void calendar1_Paint(object sender, PaintEventArgs e)
		{
			// Style to be used for the info items
			Style st = new Style(calendar1.ItemSettings.Style);
			st.TextColor = Color.FromArgb(255, 128, 128, 128);
			st.BorderTopColor = Color.Goldenrod;
			st.BorderLeftColor = Color.Goldenrod;
			st.BorderBottomColor = Color.Goldenrod;
			st.BorderRightColor = Color.Goldenrod;
			st.LineColor = Color.Goldenrod;
			st.FillColor = Color.FromArgb(250, 200, 100);
			st.Brush = new MindFusion.Drawing.LinearGradientBrush(Color.White, Color.PaleGoldenrod, 90);
			st.HeaderTextColor = Color.DarkGoldenrod;

			if (currentColumnBounds != null)
			{
				// Alpha 225 white mostly hides the grid under the overlay.
				using (Brush brush = new SolidBrush(Color.FromArgb(225, Color.White)))
					e.Graphics.FillRectangle(brush,
						(Rectangle)currentColumnBounds);

				e.Graphics.DrawRectangle(Pens.LightSteelBlue, (Rectangle)currentColumnBounds);

				Point pt = ((Rectangle)currentColumnBounds).Location;
				foreach (Item item in allItems)
				{
					const int Gap = 2;

					// Builds an ItemDrawContext through reflection, including non-public
					// constructors. It invokes the first constructor returned, with the calendar,
					// the item, a GraphicsEx wrapper, the row rectangle, the style and seven
					// further flags and values.
					ConstructorInfo[] ctors = typeof(ItemDrawContext).GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					ItemDrawContext itemContext = ctors[0].Invoke(
						new object[] { 
							calendar1, 
							item, 
							new MindFusion.Drawing.GraphicsEx(e.Graphics),
							new Rectangle(pt.X + Gap, pt.Y + Gap, currentColumnBounds.Value.Width - 2 * Gap,
							calendar1.ItemSettings.Size), 
							st, 
							true, 
							true, 
							true, 
							true, 
							false, 
							false, 
							null }) as ItemDrawContext;
					// The as cast yields null if the result is not an ItemDrawContext, and that
					// item is then not drawn.
					if (itemContext != null)
						itemContext.DrawDefault();
					// Rows stack downward; with an item size of 20 they start at Y+2, Y+24, Y+46.
					// calendar1_Click recomputes the same rectangles, so both must change
					// together.
					pt.Y += calendar1.ItemSettings.Size + Gap;
				}
			}
		}

		/// <summary>
		/// Resizing closes the overlay, because its stored bounds would no longer match the layout.
		/// </summary>
		private void calendar1_SizeChanged(object sender, EventArgs e)
		{
			currentColumnBounds = null;
			infoColumn = -1;
			calendar1.Selection.Enabled = State.Enabled;
			calendar1.ItemSettings.ShowMoreItemsCue = State.Enabled;
		}

		/// <summary>
		/// Handles three cases: the single click skipped after the overlay opens, a click inside
		/// the overlay, and a click elsewhere, which closes it.
		/// </summary>
		private void calendar1_Click(object sender, EventArgs e)
		{
			if (ignoreNextClick)
			{
				ignoreNextClick = false;
				return;
			}

			if (currentColumnBounds != null)
			{
				// Cursor.Position is in screen coordinates and is converted to calendar1's client
				// coordinates for the hit test.
				Point pt = calendar1.PointToClient(Cursor.Position);
				if (((Rectangle)currentColumnBounds).Contains(pt))
				{
					Point itemPt = ((Rectangle)currentColumnBounds).Location;
					foreach (Item item in allItems)
					{
						const int Gap = 2;

						Rectangle r = new Rectangle(itemPt.X + Gap, itemPt.Y + Gap, currentColumnBounds.Value.Width - 2 * Gap,
							calendar1.ItemSettings.Size);
						// Rows do not overlap, so at most one item matches each click.
						if (r.Contains(pt))
						{
							MessageBox.Show(item.HeaderText + " was clicked!");
						}
						itemPt.Y += calendar1.ItemSettings.Size + Gap;
					}
					// A click inside the overlay, even on a gap between rows, keeps it open.
					return;
				}
			}

			currentColumnBounds = null;
			infoColumn = -1;
			calendar1.Selection.Enabled = State.Enabled;
			calendar1.ItemSettings.ShowMoreItemsCue = State.Enabled;
			calendar1.Invalidate();
		}

		// Draw event handler
		private void OnDraw(object sender, DrawEventArgs e)
		{
			// Size of the two current-time arrows; 8 gives triangles 8 pixels tall and 4 wide.
			const int CurrentTimeIndicatorWidth = 8;

			if (e.Element == CustomDrawElements.TimetableTimelineCell)
			{
				// Left, top, right and bottom are cell boundaries
				Rectangle r = e.Bounds;

				using (Brush fillBrush = new SolidBrush(timelineFillColor))
					e.Graphics.FillRectangle(fillBrush, r);

				// Shrinks the text rectangle by one pixel so the right-aligned label stays off the
				// right edge.
				r.Width -= 1;
				r.Height -= 1;

				using (Pen framePen = new Pen(lineColor))
					e.Graphics.DrawLine(framePen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right - 1, e.Bounds.Top);

				DateTime DtStart = e.Date.Add(e.StartTime);
				DateTime DtEnd = e.Date.Add(e.EndTime);

				using (Brush brush = new SolidBrush(timelineTextColor))
					using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
					{
						format.LineAlignment = StringAlignment.Near;
						format.Alignment = StringAlignment.Far;

						// The format "h " has a trailing space so that "h" is read as a custom
						// format; Trim removes the space. 13:00 gives "1pm" and 00:00 gives
						// "12am".
						e.Graphics.DrawString(
							string.Format("{0}{1}", DtStart.ToString("h ").Trim(), DtStart.Hour >= 12 ? "pm" : "am"),
							timelineFont,
							brush,
							r,
							format);
					}


				DateTime first = calendar1.GetFirstVisibleDate();
				TimeSpan tsFirst = first.TimeOfDay;

				// Draws a frameColor line just above the timeline cell whose time range holds the
				// time of day of the first visible date.
				if (DtStart.TimeOfDay <= tsFirst && tsFirst < DtEnd.TimeOfDay)
				{
					using (Pen framePen = new Pen(frameColor))
						e.Graphics.DrawLine(framePen, e.Bounds.Left, e.Bounds.Top - 1, e.Bounds.Right - 1, e.Bounds.Top - 1);
				}
			}
			else if (e.Element == CustomDrawElements.TimetableWholeDayHeader)
			{
				bool today = e.Date == DateTime.Today;
				// The tomorrow column also gets the dark band on its left edge, which forms the
				// right edge of today's column.
				bool tomorrow = (e.Date.AddDays(-1) == DateTime.Today);

				using (Pen edgesPen = new Pen(lineColor))
					e.Graphics.DrawLine(edgesPen, e.Bounds.Right - 1, e.Bounds.Top, e.Bounds.Right - 1, e.Bounds.Bottom);

				if (today || tomorrow)
				{
					if (today)
					{
						using (Brush b = new SolidBrush(todayLightColor))
							e.Graphics.FillRectangle(b, e.Bounds);
					}

					using (Pen bandPen = new Pen(todayDarkColor))
						e.Graphics.DrawLine(bandPen, e.Bounds.Left - 1, e.Bounds.Top, e.Bounds.Left - 1, e.Bounds.Bottom - 1);

				}
			}
			else if (e.Element == CustomDrawElements.TimetableInfoHeader)
			{
				using (Pen framePen = new Pen(frameColor))
					e.Graphics.DrawLine(framePen, e.Bounds.Left, e.Bounds.Bottom - 1, e.Bounds.Right - 1, e.Bounds.Bottom - 1);
			}
			else if (e.Element == CustomDrawElements.TimetableCell)
			{

				DateTime DtStart = e.Date.Add(e.StartTime);
				DateTime DtEnd = e.Date.Add(e.EndTime);

				bool today = e.Date == DateTime.Today;
				bool tomorrow = (e.Date.AddDays(-1) == DateTime.Today);

				Pen edgesPen = new Pen(lineColor), todayPen = new Pen(todayDarkColor);
				// With 30-minute cells, the bottom of a 10:00 cell is dotted and the bottom of a
				// 10:30 cell is solid, so full hours get solid lines.
				if (DtStart.Minute == 0)
					edgesPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
				else
					edgesPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

				if (today)
				{
					// The fill is inset one pixel so it does not cover the grid lines.
					using (Brush b = new SolidBrush(todayLightColor))
						e.Graphics.FillRectangle(b, e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 1, e.Bounds.Height - 1);
				}

				e.Graphics.DrawLine(edgesPen, e.Bounds.Left, e.Bounds.Bottom - 1, e.Bounds.Right - 1, e.Bounds.Bottom - 1);

				// The first cell of each day also gets a solid top line.
				if (DtStart.Hour == 0 && DtStart.Minute == 0)
				{
					edgesPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
					e.Graphics.DrawLine(edgesPen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Right - 1, e.Bounds.Top);
				}

				if (today || tomorrow)
					e.Graphics.DrawLine(todayPen, e.Bounds.Left, e.Bounds.Top, e.Bounds.Left, e.Bounds.Bottom - 1);

				edgesPen.Dispose();
				todayPen.Dispose();

				DateTime current = DateTime.Now;

				if (DtStart <= current && current < DtEnd)
				{
					// Fraction of the cell that has elapsed: for a cell from 10:00 to 10:30 at
					// 10:15, ratio is 0.5, and with a height of 20 pos is Top + 10.
					double ratio = ((double)current.Ticks - (double)DtStart.Ticks) / (DtEnd.Ticks - DtStart.Ticks);
					int pos = e.Bounds.Top + (int)(e.Bounds.Height * ratio);

					using (Pen nowPen = new Pen(nowColor, 2))
					{
						// The line runs between the two arrows, which sit on the left and right
						// edges and point inward at pos.
						e.Graphics.DrawLine(nowPen, e.Bounds.Left + CurrentTimeIndicatorWidth / 2 - 1, pos, e.Bounds.Right - CurrentTimeIndicatorWidth / 2 + 1, pos);

						Point[] triangle1 = new Point[] { new Point(e.Bounds.Left + 1, pos - CurrentTimeIndicatorWidth / 2), new Point(e.Bounds.Left + 1, pos + CurrentTimeIndicatorWidth / 2), new Point(e.Bounds.Left + CurrentTimeIndicatorWidth / 2 + 1, pos) };
						Point[] triangle2 = new Point[] { new Point(e.Bounds.Right - 1, pos - CurrentTimeIndicatorWidth / 2), new Point(e.Bounds.Right - 1, pos + CurrentTimeIndicatorWidth / 2), new Point(e.Bounds.Right - CurrentTimeIndicatorWidth / 2 - 1, pos) };

						using (Brush b = new SolidBrush(nowColor))
						{
							e.Graphics.FillPolygon(b, triangle1);
							e.Graphics.FillPolygon(b, triangle2);
						}
					}
				}
			}
			else if (e.Element == CustomDrawElements.TimetableColumnHeader)
			{
				// Draw today's header cell
				bool today = e.Date == DateTime.Today;
				// Only today's header is handled here. It gets a dark fill, a left band and its
				// text drawn centered with the style's header font.
				if (today)
				{
					using (Brush b = new SolidBrush(todayDarkColor))
						e.Graphics.FillRectangle(b, e.Bounds);

					using (Pen bandPen = new Pen(todayDarkColor))
						e.Graphics.DrawLine(bandPen, e.Bounds.Left - 1, e.Bounds.Top, e.Bounds.Left - 1, e.Bounds.Bottom - 1);

					using (Brush brush = new SolidBrush(e.Style.HeaderTextColor))
						using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
						{
							// Draw the text at the center of the item
							format.LineAlignment = StringAlignment.Center;
							format.Alignment = StringAlignment.Center;

							e.Graphics.DrawString(
								e.Text,
								e.Style.HeaderFont,
								brush,
								e.Bounds,
								format);
						}
				}
			}
		}
	}
}
