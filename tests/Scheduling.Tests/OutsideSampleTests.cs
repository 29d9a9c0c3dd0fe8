using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using Xunit;
using HolidaysForm = MindFusion.Scheduling.WinForms.Samples.CS.Holidays.MainForm;
using ICalendarForm = MindFusion.Scheduling.WinForms.Samples.CS.ICalendarFormat.MainForm;

namespace Scheduling.Tests
{
	public class OutsideSampleTests
	{
		[Fact]
		public void Holidays_AfterNavigating_MarksTheNextMonthsHolidaysAndNamesThemInTooltips()
		{
			using (HolidaysForm form = new HolidaysForm())
			{
				form.Show();
				Calendar calendar = Sample.Field<Calendar>(form, "calendar");
				calendar.Date = new DateTime(2026, 11, 1);
				Sample.ClickButton(calendar, ">");
				Application.DoEvents();

				Assert.Equal(new DateTime(2026, 12, 1), calendar.Date);
				Sample.Mouse(calendar, "Move", Sample.PointOf(calendar, new DateTime(2026, 12, 25)));
				ToolTip tip = Sample.Field<ToolTip>(calendar, "_toolTip");
				Assert.Equal("Christmas Day", tip.GetToolTip(calendar));
				Sample.Mouse(calendar, "Move", Sample.PointOf(calendar, new DateTime(2026, 12, 24)));
				Assert.Equal("", tip.GetToolTip(calendar));
			}
		}
	
		const string Ics =
			"BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//check//EN\r\n" +
			"BEGIN:VEVENT\r\nUID:weekly-1\r\nSUMMARY:Team meeting\r\n" +
			"DTSTART:20080204T100000\r\nDTEND:20080204T110000\r\n" +
			"RRULE:FREQ=WEEKLY;COUNT=4\r\nEXDATE:20080211T100000\r\nEND:VEVENT\r\n" +
			"BEGIN:VEVENT\r\nUID:review-1\r\nSUMMARY:Review\r\nLOCATION:Room 1\r\n" +
			"DTSTART:20080206T140000\r\nDTEND:20080206T153000\r\n" +
			"ATTENDEE;CN=Ann Smith:mailto:ann@example.com\r\n" +
			"BEGIN:VALARM\r\nACTION:DISPLAY\r\nTRIGGER:-PT15M\r\nEND:VALARM\r\n" +
			"END:VEVENT\r\nEND:VCALENDAR\r\n";

		static string Shown(Calendar calendar)
		{
			return string.Join(", ", calendar.Schedule.GetAllItems(new DateTime(2008, 2, 1), new DateTime(2008, 3, 1))
				.Cast<Item>().Select(i => i.HeaderText + "@" + i.StartTime.ToString("MM-dd HH:mm") +
					(i.Contacts.Count > 0 ? "/" + i.Contacts[0].Name : "") +
					(i.Reminder != null ? "/-" + i.Reminder.TimeInterval.TotalMinutes : "") +
					(i.Location != null ? "/" + i.Location.Name : "")));
		}

		[Fact]
		public void ICalendar_LoadsAFileIntoTheViewAndSavesItBackTheSame()
		{
			string file = Path.GetTempFileName(), saved = Path.GetTempFileName();
			try
			{
				File.WriteAllText(file, Ics);
				using (ICalendarForm form = new ICalendarForm())
				{
					form.Show();
					Calendar calendar = Sample.Field<Calendar>(form, "calendar");
					Sample.Call(form, "LoadICalendar", file);
					Application.DoEvents();

					string loaded = Shown(calendar);
					Assert.Equal("Team meeting@02-04 10:00, Team meeting@02-18 10:00, Team meeting@02-25 10:00, " +
						"Review@02-06 14:00/Ann Smith/-15/Room 1", loaded);
					calendar.Date = new DateTime(2008, 2, 4);
					Item review = calendar.Schedule.Items.Cast<Item>().First(i => i.HeaderText == "Review");
					System.Drawing.Rectangle bounds = calendar.GetItemBounds(review);
					System.Drawing.Point middle = new System.Drawing.Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
					Assert.Same(review, calendar.GetItemAt(middle));
					Assert.Equal(new DateTime(2008, 2, 6), calendar.GetDateAt(middle));

					Sample.Call(form, "SaveICalendar", saved);
					Sample.Call(form, "LoadICalendar", saved);
					Assert.Equal(loaded, Shown(calendar));
				}
			}
			finally
			{
				File.Delete(file);
				File.Delete(saved);
			}
		}

		[Fact]
		public void ICalendar_AnAlarmBeforeTheEnd_RemindsAtThatTimeOfTheEvent()
		{
			string file = Path.GetTempFileName();
			try
			{
				File.WriteAllText(file, Ics.Replace("TRIGGER:", "TRIGGER;RELATED=END:"));
				using (ICalendarForm form = new ICalendarForm())
				{
					form.Show();
					Sample.Call(form, "LoadICalendar", file);

					// Fifteen minutes before the end of 14:00 to 15:30 is 75 minutes after the start.
					Item review = Sample.Field<Calendar>(form, "calendar").Schedule.Items.Cast<Item>().First(i => i.HeaderText == "Review");
					Assert.Equal(TimeSpan.FromMinutes(-75), review.Reminder.TimeInterval);
				}
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
