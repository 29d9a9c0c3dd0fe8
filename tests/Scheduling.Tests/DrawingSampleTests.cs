using System;
using System.Drawing;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using Xunit;
using CustomDrawForm = MindFusion.Scheduling.WinForms.Samples.CS.CustomDrawElements.MainForm;
using HighlightingForm = MindFusion.Scheduling.WinForms.Samples.CS.Highlighting.MainForm;
using FullYearForm = MindFusion.Scheduling.WinForms.Samples.CS.FullYear.MainForm;
using GoogleCalendarForm = MindFusion.Scheduling.WinForms.Samples.CS.GoogleCalendar.MainForm;
using InfoHeaderForm = MindFusion.Scheduling.WinForms.Samples.CS.InfoHeader.MainForm;
using LinearMonthForm = MindFusion.Scheduling.WinForms.Samples.CS.LinearMonthView.MainForm;

namespace Scheduling.Tests
{
	/// <summary>
	/// The samples that draw over the calendar through its Draw event and item viewers, run
	/// through their own forms.
	/// </summary>
	public class DrawingSampleTests
	{
		static void AddAllDay(Calendar calendar, DateTime day, string header, string description = "")
		{
			Appointment item = new Appointment();
			item.StartTime = day;
			item.EndTime = day.AddDays(1);
			item.AllDayEvent = true;
			item.HeaderText = header;
			item.DescriptionText = description;
			calendar.Schedule.Items.Add(item);
		}

		[Fact]
		public void CustomDrawElements_CheckingAnElement_SwitchesToItsViewAndOverlaysItInGold()
		{
			using (CustomDrawForm form = new CustomDrawForm())
			{
				form.Show();
				Calendar calendar = Sample.Field<Calendar>(form, "calendar");
				ListView list = Sample.Field<ListView>(form, "list");
				ListViewItem row = null;
				foreach (ListViewItem item in list.Items)
					if (item.Text == "TimetableItem")
						row = item;

				row.Checked = true;
				Application.DoEvents();
				Assert.Equal(CalendarView.Timetable, calendar.CurrentView);
				Assert.Equal(CustomDrawElements.TimetableItem, calendar.CustomDraw);
				Rectangle bounds = calendar.GetItemBounds(calendar.Schedule.Items[2]);
				Point inside = new Point(bounds.X + bounds.Width / 2, bounds.Bottom - 4);
				Color gold;
				using (Bitmap bitmap = Sample.Render(calendar))
					gold = bitmap.GetPixel(inside.X, inside.Y);

				row.Checked = false;
				Application.DoEvents();
				Assert.Equal(CustomDrawElements.None, calendar.CustomDraw);
				using (Bitmap bitmap = Sample.Render(calendar))
				{
					Color plain = bitmap.GetPixel(inside.X, inside.Y);
					// The translucent gold takes blue away from what is under it.
					Assert.True(gold.B < plain.B - 30, gold + " over " + plain);
				}
			}
		}

		[Fact]
		public void Highlighting_RightClickInTheResourceView_HighlightsTheDayOfThatResourceUntilTheMenuCloses()
		{
			using (HighlightingForm form = new HighlightingForm())
			{
				form.Show();
				Sample.Field<ToolStripMenuItem>(form, "_menuResource").PerformClick();
				Application.DoEvents();
				Calendar calendar = Sample.Field<Calendar>(form, "_calendar");
				Assert.Equal(CalendarView.ResourceView, calendar.CurrentView);

				Point point = Sample.PointOf(calendar, new DateTime(2006, 8, 14));
				point.Offset(10, 30);
				Sample.Mouse(calendar, "Down", point, MouseButtons.Right);
				ContextMenuStrip menu = Sample.Field<ContextMenuStrip>(form, "_contextMenu");
				Assert.True(menu.Visible);
				using (Bitmap bitmap = Sample.Render(calendar))
					Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(point.X, point.Y).ToArgb());

				menu.Close();
				Application.DoEvents();
				Assert.Empty(calendar.DayStyles);
				using (Bitmap bitmap = Sample.Render(calendar))
					Assert.NotEqual(Color.Yellow.ToArgb(), bitmap.GetPixel(point.X, point.Y).ToArgb());
			}
		}

		[Fact]
		public void FullYear_TypingOnAMonth_CreatesASingleDayItem_WhichMovesWithinTheMonthsDaysOnly()
		{
			using (FullYearForm form = new FullYearForm())
			{
				form.Show();
				Application.DoEvents();
				Calendar calendar = Sample.Field<Calendar>(form, "calendar");
				Rectangle february = calendar.GetElementBounds(CalendarElement.Cell, 1);
				Point inside = new Point(february.Right - 20, february.Bottom - 20);
				// The odd-weeks brush shades January, which starts in week 1, and not February.
				using (Bitmap bitmap = Sample.Render(calendar))
				{
					Assert.Equal(0xE1, bitmap.GetPixel(inside.X - february.Width, inside.Y).R);
					Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(inside.X, inside.Y).ToArgb());
				}
				Sample.Mouse(calendar, "Down", inside);
				Sample.Mouse(calendar, "Up", inside);
				Sample.Call(calendar, "OnKeyPress", new KeyPressEventArgs('T'));
				Sample.Field<TextBox>(calendar, "_inplaceTextBox").Text = "Trip";
				Sample.Call(calendar, "EndInplaceEdit", true);

				Item trip = Assert.Single(calendar.Schedule.Items);
				Assert.Equal(new DateTime(2009, 2, 1), trip.StartTime);
				Assert.Equal(trip.StartTime, trip.EndTime);
				Assert.False(trip.AllowChangeStart || trip.AllowChangeEnd);

				// Its day rows are lanes one item high: lane 27 is February 28, lane 28 is past it.
				Rectangle bounds = calendar.GetItemBounds(trip);
				int lane = calendar.ItemSettings.Size + calendar.ItemSettings.Spacing;
				Point grip = new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
				foreach (int to in new[] { 28, 27 })
				{
					Point target = new Point(grip.X, grip.Y + to * lane);
					Sample.Mouse(calendar, "Down", grip);
					Sample.Mouse(calendar, "Move", target);
					Sample.Mouse(calendar, "Up", target);
					Application.DoEvents();
					if (to == 28)
						Assert.Equal(bounds, calendar.GetItemBounds(trip));
				}
				Assert.Equal(bounds.Y + 27 * lane, calendar.GetItemBounds(trip).Y);
			}
		}

		[Fact]
		public void GoogleCalendar_ShowsItsFiveDaysWithTheRulerItDraws()
		{
			using (GoogleCalendarForm form = new GoogleCalendarForm())
			{
				form.Show();
				Calendar calendar = Sample.Field<Calendar>(form, "calendar1");

				Assert.Equal(5, calendar.TimetableSettings.Dates.Count);
				for (int i = 0; i < 5; i++)
					Assert.Equal(new DateTime(2011, 6, 25 + i), calendar.TimetableSettings.Dates[i]);
				Rectangle header = calendar.GetElementBounds(CalendarElement.TimetableHeader, 0);
				using (Bitmap bitmap = Sample.Render(calendar))
					Assert.Equal(Color.FromArgb(246, 249, 252).ToArgb(), bitmap.GetPixel(header.X / 2, header.Bottom + 60).ToArgb());
			}
		}

		[Fact]
		public void GoogleCalendar_DoubleClickOnAnInfoHeader_AddsAnAllDayItemOfItsDay()
		{
			using (GoogleCalendarForm form = new GoogleCalendarForm())
			{
				form.Show();
				Calendar calendar = Sample.Field<Calendar>(form, "calendar1");
				Rectangle info = calendar.GetElementBounds(CalendarElement.TimetableInfoHeader, 1);

				Sample.Mouse(calendar, "DoubleClick", new Point(info.X + info.Width / 2, info.Y + info.Height / 2), clicks: 2);

				Item item = Assert.Single(calendar.Schedule.Items);
				Assert.True(item.AllDayEvent);
				Assert.Equal(new DateTime(2011, 6, 26), item.StartTime);
				Assert.Equal(new DateTime(2011, 6, 27), item.EndTime);
			}
		}

		[Fact]
		public void GoogleCalendar_TheMoreItemsCue_OpensAnOverlayDrawingTheDaysItems()
		{
			using (GoogleCalendarForm form = new GoogleCalendarForm())
			{
				form.Show();
				Calendar calendar = Sample.Field<Calendar>(form, "calendar1");
				for (int i = 0; i < 3; i++)
					AddAllDay(calendar, new DateTime(2011, 6, 26), "Item " + i);
				Application.DoEvents();

				// The cue sits in the bottom right corner of the day's all-day header.
				Rectangle day = calendar.GetElementBounds(CalendarElement.TimetableDayHeader, 1);
				Point cue = new Point(day.Right - 6, day.Bottom - 6);
				Sample.Mouse(calendar, "Down", cue);
				Sample.Mouse(calendar, "Up", cue);

				Assert.Equal(1, Sample.Field<int>(form, "infoColumn"));
				Rectangle overlay = Sample.Field<Rectangle?>(form, "currentColumnBounds").Value;
				Assert.Equal(day.X, overlay.X);
				// The first item's top border, in the sample's item color.
				using (Bitmap bitmap = Sample.Render(calendar))
					Assert.Equal(Color.Goldenrod.ToArgb(), bitmap.GetPixel(overlay.X + overlay.Width / 2, overlay.Y + 2).ToArgb());
			}
		}

		[Fact]
		public void GoogleCalendar_TooltipsNameAllDayItemsOnly()
		{
			using (GoogleCalendarForm form = new GoogleCalendarForm())
			{
				form.Show();
				Calendar calendar = Sample.Field<Calendar>(form, "calendar1");
				AddAllDay(calendar, new DateTime(2011, 6, 26), "Trip", "to the lake");
				Appointment meeting = new Appointment();
				meeting.StartTime = new DateTime(2011, 6, 27, 2, 0, 0);
				meeting.EndTime = new DateTime(2011, 6, 27, 4, 0, 0);
				meeting.HeaderText = "Meeting";
				calendar.Schedule.Items.Add(meeting);
				Application.DoEvents();
				ToolTip tip = Sample.Field<ToolTip>(calendar, "_toolTip");

				Rectangle trip = calendar.GetItemBounds(calendar.Schedule.Items[0]);
				Sample.Mouse(calendar, "Move", new Point(trip.X + trip.Width / 2, trip.Y + trip.Height / 2));
				Assert.Equal("Trip\nto the lake", tip.GetToolTip(calendar));

				Rectangle bounds = calendar.GetItemBounds(meeting);
				Sample.Mouse(calendar, "Move", new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2));
				Assert.Equal("", tip.GetToolTip(calendar));
			}
		}

		[Fact]
		public void InfoHeader_DrawsFormattedNotesWithPlainTooltips_AndTheButtonTogglesThem()
		{
			using (InfoHeaderForm form = new InfoHeaderForm())
			{
				form.Show();
				Application.DoEvents();
				Calendar calendar = Sample.Field<Calendar>(form, "calendar");

				// The second column is contact2 on May 8: "This is <color=#009900>another</color> ...".
				Rectangle info = calendar.GetElementBounds(CalendarElement.TimetableInfoHeader, 1);
				bool green = false;
				using (Bitmap bitmap = Sample.Render(calendar))
					for (int x = info.Left; x < info.Right; x++)
						for (int y = info.Top; y < info.Bottom; y++)
						{
							Color c = bitmap.GetPixel(x, y);
							green |= c.G > 100 && c.R < 60 && c.B < 60;
						}
				Assert.True(green);

				Sample.Mouse(calendar, "Move", new Point(info.X + 10, info.Y + info.Height / 2));
				Assert.Equal("This is another formatted string.", Sample.Field<ToolTip>(calendar, "_toolTip").GetToolTip(calendar));

				Button toggle = Sample.Field<Button>(form, "_btnToggle");
				toggle.PerformClick();
				Application.DoEvents();
				Assert.Equal(0, calendar.GetElementBounds(CalendarElement.TimetableInfoHeader, 1).Height);
				toggle.PerformClick();
				Application.DoEvents();
				Assert.Equal(info, calendar.GetElementBounds(CalendarElement.TimetableInfoHeader, 1));
			}
		}

		[Fact]
		public void LinearMonthView_LaysTheDaysOfJanuaryInOneLine()
		{
			using (LinearMonthForm form = new LinearMonthForm())
			{
				form.Show();
				Application.DoEvents();
				Calendar calendar = Sample.Field<Calendar>(form, "_calendar");

				Point first = Sample.PointOf(calendar, new DateTime(2008, 1, 1));
				Point second = Sample.PointOf(calendar, new DateTime(2008, 1, 2));
				Point last = Sample.PointOf(calendar, new DateTime(2008, 1, 31));
				Assert.Equal(first.Y, last.Y);
				Assert.True(first.X < second.X && second.X < last.X);
			}
		}
	}
}
