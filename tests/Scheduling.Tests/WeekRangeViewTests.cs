using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using Xunit;

// Forms of different test classes shown at once on parallel threads hang the test host under
// Mono, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Scheduling.Tests
{
	public class WeekRangeViewTests
	{
		// 1 December 2026 is a Tuesday; with grouped weekends the weeks start on Monday 30 November.
		static readonly DateTime Start = new DateTime(2026, 12, 1);

		static void Run(Action<Calendar> test, Action<Calendar> setup = null)
		{
			using (Form form = new Form { Width = 800, Height = 600 })
			{
				Calendar calendar = new Calendar { Dock = DockStyle.Fill };
				form.Controls.Add(calendar);
				calendar.BeginInit();
				calendar.CurrentView = CalendarView.WeekRange;
				calendar.Date = Start;
				calendar.EndDate = Start.AddDays(60);
				if (setup != null)
					setup(calendar);
				calendar.EndInit();
				form.Show();
				Application.DoEvents();
				test(calendar);
			}
		}

		static Appointment Add(Calendar calendar, DateTime start, DateTime end)
		{
			Appointment item = new Appointment { StartTime = start, EndTime = end, HeaderText = "x" };
			calendar.Schedule.Items.Add(item);
			return item;
		}

		static Point Center(Rectangle r)
		{
			return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
		}

		// Sends a mouse event the way the control receives it, in client coordinates.
		static void Mouse(Calendar calendar, string name, Point root)
		{
			Rectangle paint = (Rectangle)typeof(Calendar).GetMethod("GetPaintBounds",
				BindingFlags.NonPublic | BindingFlags.Instance).Invoke(calendar, null);
			MethodInfo method = typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
			method.Invoke(calendar, new object[] { new MouseEventArgs(MouseButtons.Left, 1,
				root.X + paint.X, root.Y + paint.Y, 0) });
		}

		[Fact]
		public void ItemsLandInTheirDaysAndHitTestsAgree()
		{
			Run(calendar =>
			{
				Appointment a = Add(calendar, new DateTime(2026, 12, 15, 9, 0, 0), new DateTime(2026, 12, 15, 11, 0, 0));
				Appointment b = Add(calendar, new DateTime(2026, 12, 15, 10, 0, 0), new DateTime(2026, 12, 15, 12, 0, 0));
				Appointment c = Add(calendar, new DateTime(2026, 12, 17), new DateTime(2026, 12, 21));

				Rectangle ra = calendar.GetItemBounds(a), rb = calendar.GetItemBounds(b);
				Assert.False(ra.IsEmpty);
				Assert.Same(a, calendar.GetItemAt(Center(ra)));
				Assert.Equal(new DateTime(2026, 12, 15), calendar.GetDateAt(Center(ra)));
				// Overlapping items share the day in separate lanes.
				Assert.Equal(ra.X, rb.X);
				Assert.True(rb.Top >= ra.Bottom);
				Assert.Same(b, calendar.GetItemAt(Center(rb)));

				// Thursday to Sunday: the part on the week's row starts on Thursday and reaches
				// into the weekend place, where Saturday lies above Sunday.
				Rectangle rc = calendar.GetItemBounds(c);
				Assert.Equal(new DateTime(2026, 12, 17), calendar.GetDateAt(new Point(rc.Left + 2, rc.Top + 2)));
				Rectangle saturday = Rectangle.Empty, sunday = Rectangle.Empty;
				Assert.Equal(new DateTime(2026, 12, 19), calendar.GetDateAt(new Point(rc.Right - 2, rc.Top + 2), ref saturday));
				Point below = new Point(saturday.X + 2, saturday.Bottom + 2);
				Assert.Equal(new DateTime(2026, 12, 20), calendar.GetDateAt(below, ref sunday));
				Assert.Equal(saturday.X, sunday.X);
				Assert.Same(c, FindIn(calendar, sunday, c));

				Assert.Equal(3, calendar.GetVisibleItems().Count);
			});
		}

		// The Sunday part of the item lies in some lane of Sunday's place.
		static Item FindIn(Calendar calendar, Rectangle day, Item item)
		{
			for (int y = day.Top; y < day.Bottom; y += 2)
				if (calendar.GetItemAt(new Point(day.X + day.Width / 2, y)) == item)
					return item;
			return null;
		}

		[Fact]
		public void MouseSelectsDaysAndItemsAndDragCreates()
		{
			Run(calendar =>
			{
				Appointment a = Add(calendar, new DateTime(2026, 12, 15, 9, 0, 0), new DateTime(2026, 12, 15, 11, 0, 0));
				Rectangle ra = calendar.GetItemBounds(a), day15 = Rectangle.Empty, day8 = Rectangle.Empty;
				calendar.GetDateAt(Center(ra), ref day15);
				// 8 December is above 15 December, and 10 December two places right of it.
				Assert.Equal(new DateTime(2026, 12, 8), calendar.GetDateAt(new Point(Center(day15).X, day15.Top - 20), ref day8));
				Rectangle day10 = day8;
				day10.Offset(2 * day8.Width, 0);
				Assert.Equal(new DateTime(2026, 12, 10), calendar.GetDateAt(Center(day10)));

				Mouse(calendar, "OnMouseDown", Center(day8));
				Mouse(calendar, "OnMouseMove", Center(day10));
				Mouse(calendar, "OnMouseUp", Center(day10));
				Assert.Equal(new[] { new DateTime(2026, 12, 8), new DateTime(2026, 12, 11) }, calendar.Selection.Ranges);

				Mouse(calendar, "OnMouseDown", Center(ra));
				Mouse(calendar, "OnMouseUp", Center(ra));
				Assert.Equal(new Item[] { a }, calendar.ItemSelection.Items);

				calendar.EnableDragCreate = true;
				Mouse(calendar, "OnMouseDown", Center(day10));
				Mouse(calendar, "OnMouseMove", new Point(day10.Right + 4, Center(day10).Y));
				Mouse(calendar, "OnMouseUp", new Point(day10.Right + 4, Center(day10).Y));
				Assert.Equal(2, calendar.Schedule.Items.Count);
				Assert.Equal(new DateTime(2026, 12, 10), calendar.Schedule.Items[1].StartTime);
			});
		}

		[Fact]
		public void ScrollingMovesByWeeksAndEnsureVisibleScrolls()
		{
			Run(calendar =>
			{
				Appointment a = Add(calendar, new DateTime(2026, 12, 1, 9, 0, 0), new DateTime(2026, 12, 1, 11, 0, 0));
				Assert.Equal(new DateTime(2026, 11, 30), calendar.GetFirstVisibleDate());
				Assert.Equal(new DateTime(2026, 12, 21), calendar.GetLastVisibleDate());

				calendar.VScrollPos = 2;
				Assert.Equal(new DateTime(2026, 12, 14), calendar.GetFirstVisibleDate());
				Assert.True(calendar.GetItemBounds(a).IsEmpty);

				// 60 days from 1 December end in the week of 25 January, the ninth week.
				calendar.EnsureVisible(new DateTime(2027, 1, 29));
				Assert.Equal(6, calendar.VScrollPos);
				Assert.Equal(new DateTime(2027, 2, 1), calendar.GetLastVisibleDate());

				calendar.EnsureVisible(a);
				Assert.Equal(0, calendar.VScrollPos);
				Assert.Same(a, calendar.GetItemAt(Center(calendar.GetItemBounds(a))));
			}, c => c.WeekRangeSettings.VisibleRows = 3);
		}

		[Fact]
		public void GroupedColumnsHoldTheItemsOfTheirContact()
		{
			Contact alice = new Contact { FirstName = "Alice" }, bob = new Contact { FirstName = "Bob" };
			Contact carol = new Contact { FirstName = "Carol" };
			Run(calendar =>
			{
				Appointment a = Add(calendar, new DateTime(2026, 12, 15, 9, 0, 0), new DateTime(2026, 12, 15, 11, 0, 0));
				a.Contacts.Add(bob);
				Rectangle ra = calendar.GetItemBounds(a);
				Assert.True(ra.Left > calendar.Width / 2);
				Assert.Same(bob, calendar.GetContactAt(Center(ra)));
				Assert.Same(a, calendar.GetItemAt(Center(ra)));
				Assert.Same(alice, calendar.GetContactAt(new Point(ra.X - calendar.Width / 2, ra.Y)));

				// The third contact is scrolled in by the horizontal scroll bar.
				calendar.HScrollPos = 1;
				Assert.True(calendar.GetItemBounds(a).Left < calendar.Width / 2);
				Assert.Same(carol, calendar.GetContactAt(Center(ra)));
			}, c =>
			{
				c.Contacts.Add(alice);
				c.Contacts.Add(bob);
				c.Contacts.Add(carol);
				c.GroupType = GroupType.GroupByContacts;
				c.WeekRangeSettings.VisibleColumns = 2;
			});
		}
	}
}
