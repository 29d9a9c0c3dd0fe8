using System;
using System.IO;
using System.Linq;
using System.Text;
using DDay.iCal;
using DDay.iCal.Components;
using DDay.iCal.DataTypes;
using DDay.iCal.Serialization.iCalendar;
using Xunit;

namespace Scheduling.Tests
{
	public class ICalendarTests
	{
		// A weekly meeting with one deleted (EXDATE) and one moved (RECURRENCE-ID) occurrence, and
		// an all-day event with two rules; the DESCRIPTION is folded and escaped.
		const string Source =
			"BEGIN:VCALENDAR\n" +
			"VERSION:2.0\n" +
			"PRODID:-//Tests//EN\n" +
			"BEGIN:VEVENT\n" +
			"UID:weekly-1\n" +
			"DTSTART:20240108T090000Z\n" +
			"DTEND:20240108T100000Z\n" +
			"SUMMARY:Team meeting\\, weekly\n" +
			"DESCRIPTION:Agenda: status\\; plans\\nBring notes \\\\ slides\\, and read the minut\n" +
			" es of the last meeting before you come.\n" +
			"LOCATION:Room 1\n" +
			"ATTENDEE;CN=\"Doe, John\":mailto:john@example.com\n" +
			"RRULE:FREQ=WEEKLY;INTERVAL=2;UNTIL=20240401T090000Z;BYDAY=MO,WE\n" +
			"EXDATE:20240122T090000Z\n" +
			"BEGIN:VALARM\n" +
			"ACTION:DISPLAY\n" +
			"DESCRIPTION:Meeting\n" +
			"TRIGGER:-PT15M\n" +
			"END:VALARM\n" +
			"END:VEVENT\n" +
			"BEGIN:VEVENT\n" +
			"UID:weekly-1\n" +
			"RECURRENCE-ID:20240205T090000Z\n" +
			"DTSTART:20240205T110000\n" +
			"DTEND:20240205T120000\n" +
			"SUMMARY:Moved meeting\n" +
			"END:VEVENT\n" +
			"BEGIN:VEVENT\n" +
			"UID:month-end\n" +
			"DTSTART;VALUE=DATE:20240126\n" +
			"DTEND;VALUE=DATE:20240127\n" +
			"SUMMARY:Month end\n" +
			"RRULE:FREQ=MONTHLY;COUNT=6;BYDAY=-1FR\n" +
			"RRULE:FREQ=YEARLY;BYMONTH=12;BYMONTHDAY=31\n" +
			"END:VEVENT\n" +
			"END:VCALENDAR\n";

		[Fact]
		public void Load_ReadsEventsRulesAndExceptions()
		{
			Event[] events = Load(Source).UniqueComponents.Cast<Event>().ToArray();
			Event weekly = events[0], moved = events[1], monthEnd = events[2];

			Assert.Equal(new DateTime(2024, 1, 8, 9, 0, 0, DateTimeKind.Utc).ToLocalTime(), weekly.Start.Value);
			Assert.Equal("Team meeting, weekly", weekly.Summary.Value);
			Assert.Equal("Agenda: status; plans" + Environment.NewLine +
				"Bring notes \\ slides, and read the minutes of the last meeting before you come.", weekly.Description.Value);
			Assert.Equal("Doe, John", weekly.Attendee.Single().Value);
			Assert.Equal("john@example.com", weekly.Attendee.Single().EmailAddress);
			Recur rule = weekly.RRule.Single();
			Assert.Equal(Recur.FrequencyType.Weekly, rule.Frequency);
			Assert.Equal(2, rule.Interval);
			Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Wednesday }, rule.ByDay.Select(d => d.DayOfWeek).ToArray());
			Assert.Equal(new DateTime(2024, 4, 1, 9, 0, 0, DateTimeKind.Utc).ToLocalTime(), rule.Until.Value);
			Assert.Equal(new DateTime(2024, 1, 22, 9, 0, 0, DateTimeKind.Utc).ToLocalTime(), weekly.ExDate.Single().Periods[0].StartTime.Value);
			Assert.Equal(TimeSpan.FromMinutes(-15), weekly.Alarms.Single().Trigger.Duration.Value);

			Assert.Equal("20240205T090000Z", moved.Properties["RECURRENCE-ID"].Value);
			Assert.Equal(new DateTime(2024, 2, 5, 11, 0, 0, DateTimeKind.Unspecified), moved.Start.Value);

			Assert.True(monthEnd.IsAllDay);
			Assert.Equal(new DateTime(2024, 1, 26), monthEnd.Start.Value);
			Assert.Equal(-1, monthEnd.RRule[0].ByDay.Single().Num);
			Assert.Equal(DayOfWeek.Friday, monthEnd.RRule[0].ByDay.Single().DayOfWeek);
			Assert.Equal(6, monthEnd.RRule[0].Count);
			Assert.Equal(new[] { 31 }, monthEnd.RRule[1].ByMonthDay);
			Assert.Equal(new[] { 12 }, monthEnd.RRule[1].ByMonth);
		}

		[Fact]
		public void Serialize_ThenLoad_GivesTheSameData()
		{
			iCalendar first = Load(Source);

			string text = Save(first);
			iCalendar second = Load(text);

			Assert.Equal(Describe(first), Describe(second));
			Assert.Contains("SUMMARY:Team meeting\\, weekly\r\n", text);
			Assert.Contains("\r\n ", text);
			Assert.All(text.Split(new[] { "\r\n" }, StringSplitOptions.None), l => Assert.True(Encoding.UTF8.GetByteCount(l) <= 75, l));
		}

		static iCalendar Load(string text)
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, text);
			try
			{
				return iCalendar.LoadFromFile(file);
			}
			finally
			{
				File.Delete(file);
			}
		}

		static string Save(iCalendar calendar)
		{
			string file = Path.GetTempFileName();
			try
			{
				iCalendarSerializer serializer = new iCalendarSerializer();
				serializer.iCalendar = calendar;
				serializer.Serialize(file);
				return File.ReadAllText(file);
			}
			finally
			{
				File.Delete(file);
			}
		}

		static string Describe(iCalendar calendar)
		{
			return string.Join("\n", calendar.UniqueComponents.Cast<Event>().Select(e => string.Join("|",
				e.UID.Value, e.Start.Value.ToString("o"), e.End.Value.ToString("o"), e.IsAllDay,
				e.Summary?.Value, e.Description?.Value, e.Location?.Value,
				string.Join(",", (e.Attendee ?? new Cal_Address[0]).Select(a => a.Value + " <" + a.EmailAddress + ">")),
				string.Join(",", (e.RRule ?? new Recur[0]).Select(r => string.Join(" ", r.Frequency, r.Interval, r.Count,
					r.Until?.Value.ToString("o"), string.Join("/", r.ByDay.Select(d => d.Num + "" + d.DayOfWeek)),
					string.Join("/", r.ByMonthDay), string.Join("/", r.ByMonth)))),
				string.Join(",", e.ExDate?.SelectMany(d => d.Periods).Select(p => p.StartTime.Value.ToString("o")) ?? new string[0]),
				string.Join(",", e.Properties.Values.Select(p => p.Name + "=" + p.Value)),
				string.Join(",", e.Alarms.Select(a => a.Description + " " + a.Trigger.Related + " " + a.Trigger.Duration?.Value)))));
		}
	}
}
