using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using MindFusion.Scheduling;
using Xunit;

namespace Scheduling.Tests
{
	public class RecurrenceTests
	{
		// 2024-01-01 is a Monday.
		internal static readonly DateTime Jan1 = new DateTime(2024, 1, 1);

		internal static Appointment Recurring(string rule)
		{
			Recurrence r = new Recurrence();
			r.StartDate = Jan1;
			switch (rule)
			{
				case "every 3 days":
					r.Pattern = RecurrencePattern.Daily;
					r.Days = 3;
					break;
				case "workdays":
					r.Pattern = RecurrencePattern.Daily;
					r.DailyRecurrence = DailyRecurrence.EveryWorkday;
					r.StartDate = new DateTime(2024, 1, 5);
					break;
				case "weekends":
					r.Pattern = RecurrencePattern.Daily;
					r.DailyRecurrence = DailyRecurrence.EveryWeekend;
					break;
				case "Mon Wed Fri every 2 weeks":
					r.Pattern = RecurrencePattern.Weekly;
					r.Weeks = 2;
					r.DaysOfWeek = DaysOfWeek.Monday | DaysOfWeek.Wednesday | DaysOfWeek.Friday;
					break;
				case "day 31 monthly":
					r.Pattern = RecurrencePattern.Monthly;
					r.DayOfMonth = 31;
					break;
				case "day 10 every 2 months":
					r.Pattern = RecurrencePattern.Monthly;
					r.DayOfMonth = 10;
					r.Months = 2;
					break;
				case "second Tuesday monthly":
					r.Pattern = RecurrencePattern.Monthly;
					r.MonthlyRecurrence = MonthlyRecurrence.ByDayType;
					r.Occurrence = Occurrence.Second;
					r.Day = DayOfWeekType.Tuesday;
					break;
				case "last workday every 2 months":
					r.Pattern = RecurrencePattern.Monthly;
					r.MonthlyRecurrence = MonthlyRecurrence.ByDayType;
					r.Occurrence = Occurrence.Last;
					r.Day = DayOfWeekType.Workday;
					r.Months = 2;
					break;
				case "March 15 yearly":
					r.Pattern = RecurrencePattern.Yearly;
					r.StartDate = new DateTime(2024, 3, 1);
					r.MonthOfYear = 3;
					r.DayOfMonth = 15;
					break;
				case "fourth Thursday of November":
					r.Pattern = RecurrencePattern.Yearly;
					r.YearlyRecurrence = YearlyRecurrence.ByDayType;
					r.StartDate = new DateTime(2024, 11, 1);
					r.MonthOfYear = 11;
					r.Occurrence = Occurrence.Fourth;
					r.Day = DayOfWeekType.Thursday;
					break;
				case "every 8 hours":
					r.Pattern = RecurrencePattern.ByTimeInterval;
					r.Interval = TimeSpan.FromHours(8);
					break;
			}
			Appointment app = new Appointment();
			app.HeaderText = rule;
			app.StartTime = r.StartDate.AddHours(9);
			app.EndTime = r.StartDate.AddHours(10);
			app.Recurrence = r;
			return app;
		}

		internal static DateTime At(string time)
		{
			return DateTime.Parse(time, CultureInfo.InvariantCulture);
		}

		// Occurrences at the masters' 09:00 show as dates alone.
		internal static string Dates(System.Collections.Generic.IEnumerable<Item> items)
		{
			return string.Join(" ", items.Select(i => i.StartTime.ToString(
				i.StartTime.Minute == 0 && i.StartTime.Hour == 9 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm")));
		}

		[Theory]
		[InlineData("every 3 days", "2024-01-10", "2024-01-01 2024-01-04 2024-01-07 2024-01-10")]
		[InlineData("workdays", "2024-01-09", "2024-01-05 2024-01-08 2024-01-09")]
		[InlineData("weekends", "2024-01-14", "2024-01-06 2024-01-07 2024-01-13 2024-01-14")]
		[InlineData("Mon Wed Fri every 2 weeks", "2024-01-21", "2024-01-01 2024-01-03 2024-01-05 2024-01-15 2024-01-17 2024-01-19")]
		[InlineData("day 31 monthly", "2024-05-31", "2024-01-31 2024-02-29 2024-03-31 2024-04-30 2024-05-31")]
		[InlineData("second Tuesday monthly", "2024-03-31", "2024-01-09 2024-02-13 2024-03-12")]
		[InlineData("last workday every 2 months", "2024-07-31", "2024-01-31 2024-03-29 2024-05-31 2024-07-31")]
		[InlineData("March 15 yearly", "2026-12-31", "2024-03-15 2025-03-15 2026-03-15")]
		[InlineData("fourth Thursday of November", "2025-12-31", "2024-11-28 2025-11-27")]
		[InlineData("every 8 hours", "2024-01-02 12:00", "2024-01-01 2024-01-01 17:00 2024-01-02 01:00 2024-01-02")]
		public void GenerateItems_FollowsThePattern(string rule, string to, string expected)
		{
			Appointment master = Recurring(rule);

			ItemCollection items = master.Recurrence.GenerateItems(Jan1, At(to));

			Assert.Equal(expected, Dates(items));
			Assert.All(items, i => Assert.Equal(TimeSpan.FromHours(1), i.EndTime - i.StartTime));
			Assert.All(items, i => Assert.Equal(rule, i.HeaderText));
		}

		[Theory]
		[InlineData("every 3 days")]
		[InlineData("workdays")]
		[InlineData("weekends")]
		[InlineData("Mon Wed Fri every 2 weeks")]
		[InlineData("day 31 monthly")]
		[InlineData("day 10 every 2 months")]
		[InlineData("second Tuesday monthly")]
		[InlineData("last workday every 2 months")]
		[InlineData("March 15 yearly")]
		[InlineData("fourth Thursday of November")]
		[InlineData("every 8 hours")]
		public void GenerateItems_FromAnyDayOfTheSeries_CountsTheSameOccurrences(string rule)
		{
			Appointment master = Recurring(rule);
			master.Recurrence.RecurrenceEnd = RecurrenceEnd.NumOccurrences;
			master.Recurrence.NumOccurrences = 3;
			DateTime end = Jan1.AddYears(5);
			ItemCollection all = master.Recurrence.GenerateItems(Jan1, end);
			Assert.Equal(3, all.Count);
			Assert.Equal(Dates(all), Dates(new[] { 0, 1, 2 }.Select(i => master.Recurrence.GetOccurrence(i))));
			Assert.Null(master.Recurrence.GetOccurrence(3));

			for (DateTime from = Jan1; from <= all[2].StartTime.Date.AddDays(1); from = from.AddDays(1))
			{
				ItemCollection tail = master.Recurrence.GenerateItems(from, end);
				Assert.Equal(from + ": " + Dates(all.Where(i => i.StartTime >= from)), from + ": " + Dates(tail));
			}
		}

		[Fact]
		public void GenerateItems_AtAnOccurrencesStart_GivesThatOccurrence()
		{
			Appointment master = Recurring("every 3 days");
			DateTime start = new DateTime(2024, 1, 4, 9, 0, 0);

			Assert.Equal("2024-01-04", Dates(master.Recurrence.GenerateItems(start, start)));
		}

		[Theory]
		[InlineData(false, " from 09:00 to 10:00")]
		[InlineData(true, "")]
		public void ToString_DescribesTheRuleAndTheTimesOfATimedItem(bool allDay, string times)
		{
			Appointment master = Recurring("Mon Wed Fri every 2 weeks");
			master.AllDayEvent = allDay;

			Assert.Equal("Occurs every 2 week(s) on Monday, Wednesday, and Friday effective 01/01/2024" + times,
				master.Recurrence.ToString(CultureInfo.InvariantCulture.DateTimeFormat));
		}

		[Theory]
		[InlineData(RecurrenceEnd.Never, "2024-01-01 2024-01-04 2024-01-07 2024-01-10 2024-01-13")]
		[InlineData(RecurrenceEnd.EndDate, "2024-01-01 2024-01-04 2024-01-07")]
		[InlineData(RecurrenceEnd.NumOccurrences, "2024-01-01 2024-01-04")]
		public void GenerateItems_StopsAtTheEndCondition(RecurrenceEnd end, string expected)
		{
			Appointment master = Recurring("every 3 days");
			master.Recurrence.RecurrenceEnd = end;
			master.Recurrence.EndDate = new DateTime(2024, 1, 7);
			master.Recurrence.NumOccurrences = 2;

			Assert.Equal(expected, Dates(master.Recurrence.GenerateItems(Jan1, new DateTime(2024, 1, 13))));
		}

		[Fact]
		public void ChangedAndDeletedOccurrences_TakeTheirPlaceInTheSeries()
		{
			using (Schedule schedule = new Schedule())
			{
				Appointment master = Recurring("every 3 days");
				master.Recurrence.EndDate = new DateTime(2024, 3, 1, 12, 0, 0);
				schedule.Items.Add(master);
				ItemCollection items = schedule.GetAllItems(Jan1, new DateTime(2024, 1, 10));

				items[1].StartTime = new DateTime(2024, 1, 12, 15, 0, 0);
				items[1].EndTime = new DateTime(2024, 1, 12, 16, 0, 0);
				master.Recurrence.MarkException(items[2], true);

				Assert.Equal("2024-01-01 2024-01-10 2024-01-12 15:00 2024-01-13",
					Dates(schedule.GetAllItems(Jan1, new DateTime(2024, 1, 13, 23, 0, 0)).OrderBy(i => i.StartTime)));
				Assert.Equal("2024-01-12 15:00", Dates(schedule.GetAllItems(new DateTime(2024, 1, 11), new DateTime(2024, 1, 12, 23, 0, 0))));
				bool deleted = false;
				Assert.Equal("2024-01-04", Dates(new[] { master.Recurrence.GetOccurrence(1, ref deleted, true) }));
				master.Recurrence.GetOccurrence(2, ref deleted);
				Assert.True(deleted);

				// Setting the same end date again, time and all, keeps the exceptions.
				master.Recurrence.EndDate = new DateTime(2024, 3, 1, 12, 0, 0);
				Assert.Equal(2, master.Recurrence.Exceptions.Count);
			}
		}
	}

	public class ScheduleTests
	{
		static readonly DateTime Jan1 = RecurrenceTests.Jan1;

		static DateTime At(string time)
		{
			return RecurrenceTests.At(time);
		}

		static Appointment Plain(string header, string start, string end)
		{
			Appointment app = new Appointment();
			app.HeaderText = header;
			app.StartTime = At(start);
			app.EndTime = At(end);
			return app;
		}

		static string Found(ItemCollection items)
		{
			return string.Join(" ", items.OrderBy(i => i.StartTime).Select(i => i.HeaderText + "@" + i.StartTime.ToString("dd HH:mm")));
		}

		[Fact]
		public void SaveAndLoad_KeepsItemsResourcesRemindersAndRecurrences()
		{
			string file = Path.GetTempFileName();
			try
			{
				string series;
				using (Schedule schedule = new Schedule())
				{
					Contact ann = new Contact();
					ann.FirstName = "Ann";
					ann.CustomBrushes.PrimaryBrush = new MindFusion.Drawing.SolidBrush(Color.Red);
					schedule.Contacts.Add(ann);
					Resource projector = new Resource();
					projector.Name = "Projector";
					schedule.Resources.Add(projector);
					Location room = new Location();
					room.Name = "Room 1";
					schedule.Locations.Add(room);
					Task task = new Task();
					task.Subject = "Release";
					schedule.Tasks.Add(task);

					Appointment review = Plain("Review", "2024-01-02 14:00", "2024-01-02 15:30");
					review.Contacts.Add(ann);
					review.Resources.Add(projector);
					review.Location = room;
					review.Task = task;
					review.Reminder = new Reminder();
					review.Reminder.TimeInterval = TimeSpan.FromMinutes(30);
					review.Reminder.Message = "Go";
					review.Style.FillColor = Color.Blue;
					schedule.Items.Add(review);

					Appointment meeting = RecurrenceTests.Recurring("Mon Wed Fri every 2 weeks");
					schedule.Items.Add(meeting);
					ItemCollection occurrences = meeting.Recurrence.GenerateItems(Jan1, new DateTime(2024, 1, 31));
					occurrences[1].HeaderText = "Moved";
					occurrences[1].StartTime = occurrences[1].StartTime.AddHours(2);
					meeting.Recurrence.MarkException(occurrences[2], true);
					series = Found(schedule.GetAllItems(Jan1, new DateTime(2024, 1, 31)));

					schedule.SaveTo(file);
				}

				using (Schedule loaded = new Schedule())
				{
					loaded.LoadFrom(file);

					Assert.Equal("Ann", loaded.Contacts[0].FirstName);
					Assert.Equal(Color.Red.ToArgb(), ((MindFusion.Drawing.SolidBrush)loaded.Contacts[0].CustomBrushes.PrimaryBrush).Color.ToArgb());
					Assert.Equal("Projector", loaded.Resources[0].Name);
					Assert.Equal("Room 1", loaded.Locations[0].Name);
					Item review = loaded.Items[0];
					Assert.Equal("Review@02 14:00", Found(loaded.GetAllItems(At("2024-01-02 00:00"), At("2024-01-02 23:00"))));
					Assert.Equal(At("2024-01-02 15:30"), review.EndTime);
					Assert.Same(loaded.Contacts[0], review.Contacts[0]);
					Assert.Same(loaded.Resources[0], review.Resources[0]);
					Assert.Same(loaded.Locations[0], review.Location);
					Assert.Equal("Release", review.Task.Subject);
					Assert.Same(loaded.Tasks[0], review.Task);
					Assert.Equal(ReminderType.Leading, review.Reminder.Type);
					Assert.Equal(TimeSpan.FromMinutes(30), review.Reminder.TimeInterval);
					Assert.Equal("Go", review.Reminder.Message);
					Style basis = new Style();
					basis.BorderLeftWidth = 3;
					Style shown = new Style(review.Style, basis);
					Assert.Equal(Color.Blue.ToArgb(), shown.FillColor.ToArgb());
					Assert.Equal(3, shown.BorderLeftWidth);
					Assert.Equal(series, Found(loaded.GetAllItems(Jan1, new DateTime(2024, 1, 31))));
					Assert.Contains("Moved@03 11:00", series);
				}
			}
			finally
			{
				File.Delete(file);
			}
		}

		static string State(Schedule schedule)
		{
			return Found(schedule.GetAllItems(Jan1, Jan1.AddDays(5)));
		}

		[Theory]
		[InlineData("add")]
		[InlineData("change")]
		[InlineData("remove")]
		[InlineData("change occurrence")]
		public void UndoAndRedo_RevertAndRepeatAnEdit(string edit)
		{
			using (Schedule schedule = new Schedule())
			{
				Appointment review = Plain("Review", "2024-01-02 14:00", "2024-01-02 15:00");
				Appointment series = RecurrenceTests.Recurring("every 3 days");
				schedule.Items.Add(series);
				if (edit != "add")
					schedule.Items.Add(review);
				schedule.UndoEnabled = true;
				string before = State(schedule);

				switch (edit)
				{
					case "add":
						schedule.Items.Add(review);
						break;
					case "change":
						ChangeItemCommand command = new ChangeItemCommand(schedule, review);
						review.HeaderText = "Changed";
						review.StartTime = review.StartTime.AddHours(2);
						schedule.ExecuteCommand(command);
						break;
					case "remove":
						schedule.Items.Remove(review);
						break;
					case "change occurrence":
						schedule.GetAllItems(At("2024-01-04 00:00"), At("2024-01-04 23:00"))[0].StartTime = At("2024-01-05 12:00");
						break;
				}
				string after = State(schedule);
				Assert.NotEqual(before, after);

				schedule.Undo();
				Assert.Equal(before, State(schedule));
				schedule.Redo();
				Assert.Equal(after, State(schedule));
				Assert.False(schedule.CanRedo);
			}
		}

		[Fact]
		public void Undo_AfterANewEdit_CannotRedoTheUndoneOne()
		{
			using (Schedule schedule = new Schedule())
			{
				schedule.UndoEnabled = true;
				schedule.Items.Add(Plain("A", "2024-01-02 09:00", "2024-01-02 10:00"));
				schedule.Items.Add(Plain("B", "2024-01-02 11:00", "2024-01-02 12:00"));
				schedule.Undo();
				schedule.Items.Add(Plain("C", "2024-01-02 13:00", "2024-01-02 14:00"));

				Assert.False(schedule.CanRedo);
				schedule.Undo();
				Assert.Equal("A@02 09:00", State(schedule));
				schedule.Undo();
				Assert.Equal("", State(schedule));
				Assert.False(schedule.CanUndo);
			}
		}

		[Fact]
		public void Undo_OfACompositeOperation_RevertsAllItsEdits()
		{
			using (Schedule schedule = new Schedule())
			{
				schedule.UndoEnabled = true;
				schedule.StartCompositeOperation();
				Appointment a = Plain("A", "2024-01-02 09:00", "2024-01-02 10:00");
				schedule.Items.Add(a);
				ChangeItemCommand command = new ChangeItemCommand(schedule, a);
				a.EndTime = At("2024-01-02 11:00");
				schedule.ExecuteCommand(command);
				schedule.Items.Add(Plain("B", "2024-01-02 13:00", "2024-01-02 14:00"));
				schedule.CommitCompositeOperation();

				schedule.Undo();
				Assert.Equal("", State(schedule));
				Assert.False(schedule.CanUndo);
				schedule.Redo();
				Assert.Equal("A@02 09:00 B@02 13:00", State(schedule));
				Assert.Equal(At("2024-01-02 11:00"), a.EndTime);
			}
		}

		[Theory]
		[InlineData("2024-01-02 10:00", "2024-01-02 10:30", "Review@02 10:00")]
		[InlineData("2024-01-02 10:15", "2024-01-02 10:20", "Review@02 10:00")]
		[InlineData("2024-01-02 11:00", "2024-01-02 12:00", "")]
		[InlineData("2024-01-05 00:00", "2024-01-05 12:00", "Night@04 23:00")]
		[InlineData("2024-01-03 00:00", "2024-01-03 23:00", "")]
		public void GetAllItems_GivesTheItemsOverlappingTheRange(string from, string to, string expected)
		{
			using (Schedule schedule = new Schedule())
			{
				schedule.Items.Add(Plain("Review", "2024-01-02 10:00", "2024-01-02 11:00"));
				Appointment night = RecurrenceTests.Recurring("every 3 days");
				night.HeaderText = "Night";
				night.StartTime = At("2024-01-01 23:00");
				night.EndTime = At("2024-01-02 01:00");
				schedule.Items.Add(night);

				Assert.Equal(expected, Found(schedule.GetAllItems(At(from), At(to))));
			}
		}

		[Fact]
		public void GetAllItems_ForAContact_GivesOnlyItsItems()
		{
			using (Schedule schedule = new Schedule())
			{
				Contact ann = new Contact();
				schedule.Contacts.Add(ann);
				Appointment series = RecurrenceTests.Recurring("every 3 days");
				series.Contacts.Add(ann);
				schedule.Items.Add(series);
				schedule.Items.Add(Plain("Review", "2024-01-02 10:00", "2024-01-02 11:00"));

				Assert.Equal("every 3 days@01 09:00 every 3 days@04 09:00",
					Found(schedule.GetAllItems(Jan1, At("2024-01-05 00:00"), ann)));
			}
		}

		[Theory]
		[InlineData("2024-01-02 09:45", "Review")]
		[InlineData("2024-01-04 08:45", "every 3 days")]
		[InlineData("2024-01-03 12:00", "Call")]
		[InlineData("2024-01-02 09:50", "")]
		public void GetItemsToRemindOf_GivesTheItemsWhoseReminderIsDue(string now, string expected)
		{
			using (Schedule schedule = new Schedule())
			{
				Appointment review = Plain("Review", "2024-01-02 10:00", "2024-01-02 11:00");
				review.Reminder = new Reminder();
				schedule.Items.Add(review);
				Appointment series = RecurrenceTests.Recurring("every 3 days");
				series.Reminder = new Reminder();
				schedule.Items.Add(series);
				Appointment call = Plain("Call", "2024-01-05 10:00", "2024-01-05 11:00");
				call.Reminder = new Reminder();
				call.Reminder.Type = ReminderType.Absolute;
				call.Reminder.Time = At("2024-01-03 12:00");
				schedule.Items.Add(call);

				Assert.Equal(expected, string.Join(" ", schedule.GetItemsToRemindOf(At(now)).Select(i => i.HeaderText)));
			}
		}

		[Theory]
		[InlineData(60, "2024-01-02 08:00")]
		[InlineData(90, "2024-01-02 12:30")]
		[InlineData(120, "")]
		public void GetFreePeriod_GivesTheFirstGapLongEnough(int minutes, string expected)
		{
			using (Schedule schedule = new Schedule())
			{
				schedule.Items.Add(Plain("A", "2024-01-02 09:00", "2024-01-02 10:00"));
				schedule.Items.Add(Plain("B", "2024-01-02 09:30", "2024-01-02 11:00"));
				schedule.Items.Add(Plain("C", "2024-01-02 11:00", "2024-01-02 12:30"));

				DateTime free = schedule.GetFreePeriod(At("2024-01-02 08:00"), At("2024-01-02 14:00"), TimeSpan.FromMinutes(minutes));

				Assert.Equal(expected, free == DateTime.MinValue ? "" : free.ToString("yyyy-MM-dd HH:mm"));
			}
		}
	}
}
