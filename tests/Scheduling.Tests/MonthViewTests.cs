using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using Xunit;

namespace Scheduling.Tests
{
	public class MonthViewTests
	{
		static readonly DateTime Monday = new DateTime(2026, 12, 14);

		[Theory]
		[InlineData(CalendarView.SingleMonth)]
		[InlineData(CalendarView.MonthRange)]
		public void ItemsLandInTheirDays_AndTheHitTestsAgree(CalendarView view)
		{
			using (MouseCalendar m = new MouseCalendar(view, new DateTime(2026, 12, 1)))
			{
				Appointment morning = m.Add(Monday.AddHours(9), Monday.AddHours(11), "morning");
				// Saturday to Tuesday: one segment in each week row.
				Appointment weekend = m.Add(Monday.AddDays(5), Monday.AddDays(9), "weekend");

				Rectangle r = m.Calendar.GetItemBounds(morning);
				Point center = new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
				Assert.Same(morning, m.Calendar.GetItemAt(center));
				Assert.Equal(Monday, m.Calendar.GetDateAt(center));
				Assert.Contains(morning, m.Calendar.GetVisibleItems().Cast<Item>());

				foreach (DateTime day in new[] { Monday.AddDays(5), Monday.AddDays(8) })
				{
					Point p = m.Find(day, weekend);
					Assert.False(p.IsEmpty, "not in " + day);
					Assert.Equal(day, m.Calendar.GetDateAt(p));
				}
				Assert.Null(m.ItemIn(Monday.AddDays(9)));
			}
		}

		[Fact]
		public void PaddingDaysShowItemsOnlyWithShowPaddingItems()
		{
			using (MouseCalendar m = new MouseCalendar(CalendarView.SingleMonth, new DateTime(2026, 12, 1)))
			{
				Appointment a = m.Add(new DateTime(2026, 12, 30, 10, 0, 0), new DateTime(2027, 1, 2, 12, 0, 0), "a");
				Assert.Same(a, m.ItemIn(new DateTime(2026, 12, 31)));
				Assert.Null(m.ItemIn(new DateTime(2027, 1, 1)));

				m.Calendar.MonthSettings.ShowPaddingItems = State.Enabled;
				Assert.Same(a, m.ItemIn(new DateTime(2027, 1, 1)));
			}
		}

		[Fact]
		public void WithLeadingWeeks_EachWeekNumberCellTellsTheWeekOfItsRow()
		{
			using (MouseCalendar m = new MouseCalendar(CalendarView.SingleMonth, new DateTime(2026, 12, 1), c =>
			{
				c.MonthSettings.WeekHeaderStyle = MonthWeekHeaderStyle.Left;
				c.MonthSettings.WeekNumbersHeaderWidth = 30;
				c.MonthSettings.ShowPaddingDays = State.Enabled;
				c.MonthSettings.LeadingWeekCount = 1;
			}))
			{
				Rectangle day = Rectangle.Empty;
				m.Calendar.GetDateAt(m.Day(Monday), ref day);
				DateTime week = m.Calendar.GetDateAt(new Point(10, day.Y + day.Height / 2));
				Assert.InRange((Monday - week).TotalDays, 0, 6);
			}
		}

		[Fact]
		public void OverlappingItemsTakeTheirOwnLanes_AndOnlyWhatFitsIsShown()
		{
			using (MouseCalendar m = new MouseCalendar(CalendarView.SingleMonth, new DateTime(2026, 12, 1)))
			{
				Appointment[] items = Enumerable.Range(0, 8)
					.Select(i => m.Add(Monday.AddHours(8 + i), Monday.AddHours(9 + i), "i" + i)).ToArray();
				Rectangle day = Rectangle.Empty;
				m.Calendar.GetDateAt(m.Day(Monday), ref day);

				Rectangle[] shown = items.Select(i => m.Calendar.GetItemBounds(i)).Where(b => !b.IsEmpty).ToArray();
				Assert.InRange(shown.Length, 2, 7);
				Assert.Equal(shown.Length, shown.Select(b => b.Y).Distinct().Count());
				Assert.All(shown, b => Assert.True(day.Contains(b), b + " outside " + day));
			}
		}

		[Fact]
		public void ClickSelectsADayOrAnItem_AndADragSelectsTheDaysBetween()
		{
			using (MouseCalendar m = new MouseCalendar(CalendarView.SingleMonth, new DateTime(2026, 12, 1)))
			{
				Appointment a = m.Add(Monday.AddHours(9), Monday.AddHours(11), "a");

				m.Drag(m.Day(Monday.AddDays(2)));
				Assert.Equal(Monday.AddDays(2), m.Calendar.Selection.Ranges[0]);
				Assert.Equal(Monday.AddDays(3), m.Calendar.Selection.Ranges[1]);

				m.Drag(m.Day(Monday.AddDays(1)), m.Day(Monday.AddDays(2)), m.Day(Monday.AddDays(4)));
				Assert.Equal(Monday.AddDays(1), m.Calendar.Selection.Ranges[0]);
				Assert.Equal(Monday.AddDays(5), m.Calendar.Selection.Ranges[1]);
				Assert.Empty(m.Calendar.Schedule.Items.Cast<Item>().Where(i => i != a));

				m.Drag(m.On(a, Monday));
				Assert.Equal(new Item[] { a }, m.Calendar.ItemSelection.Items);
				m.Drag(m.Day(Monday.AddDays(3)));
				Assert.Empty(m.Calendar.ItemSelection.Items);
			}
		}

		[Fact]
		public void ClickOnTheSelectedItemEditsItsSubjectInPlace()
		{
			using (MouseCalendar m = new MouseCalendar(CalendarView.SingleMonth, new DateTime(2026, 12, 1)))
			{
				Appointment a = m.Add(Monday.AddHours(9), Monday.AddHours(11), "old");
				TextBox editor = m.Calendar.Controls.OfType<TextBox>().Single();

				m.Drag(m.On(a, Monday));
				Assert.False(editor.Visible);
				m.Drag(m.On(a, Monday));
				Assert.True(editor.Visible);
				Assert.Equal("old", editor.Text);

				editor.Text = "new";
				typeof(Calendar).GetMethod("EndInplaceEdit", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(m.Calendar, new object[] { true });
				Assert.Equal("new", a.HeaderText);
				Assert.False(editor.Visible);
			}
		}

		[Fact]
		public void ButtonsAndScrollBarMoveTheVisibleDates()
		{
			using (MouseCalendar m = new MouseCalendar(CalendarView.SingleMonth, new DateTime(2026, 12, 1)))
			{
				Button next = m.Calendar.Controls.OfType<Button>().Single(b => b.Visible && b.Text == ">");
				next.PerformClick();
				Application.DoEvents();
				Assert.Equal(new DateTime(2027, 1, 1), m.Calendar.Date);
				Assert.Equal(new DateTime(2027, 1, 20), m.Calendar.GetDateAt(m.Day(new DateTime(2027, 1, 20))));
				Assert.Throws<InvalidOperationException>(() => m.Day(new DateTime(2026, 12, 20)));
			}

			using (MouseCalendar m = new MouseCalendar(CalendarView.MonthRange, new DateTime(2026, 12, 1)))
			{
				string title = null;
				m.Calendar.CustomDraw = CustomDrawElements.MonthRangeHeader;
				m.Calendar.Draw += (s, e) => title = e.Text;
				m.Calendar.MonthRangeSettings.VisibleRows = 1;
				Application.DoEvents();

				VScrollBar bar = m.Calendar.Controls.OfType<VScrollBar>().Single();
				Assert.True(bar.Visible);
				m.Calendar.Refresh();
				Assert.Equal("December, 2026 - January, 2027", title);
				Assert.Throws<InvalidOperationException>(() => m.Day(new DateTime(2027, 2, 10)));

				bar.Value = 1;
				m.Calendar.Refresh();
				Assert.Equal("February, 2027 - March, 2027", title);
				Assert.Equal(new DateTime(2027, 2, 10), m.Calendar.GetDateAt(m.Day(new DateTime(2027, 2, 10))));

				int step = m.Calendar.MonthRangeSettings.ScrollInterval;
				m.Calendar.Controls.OfType<Button>().Single(b => b.Visible && b.Text == ">>").PerformClick();
				Application.DoEvents();
				Assert.Equal(new DateTime(2026, 12, 1).AddMonths(step), m.Calendar.Date);
				m.Calendar.Refresh();
				Assert.StartsWith(new DateTime(2026, 12, 1).AddMonths(step + 2 * bar.Value).ToString("MMMM, yyyy"), title);
			}
		}
	}
}
