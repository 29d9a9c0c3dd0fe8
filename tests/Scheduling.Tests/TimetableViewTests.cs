using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using Xunit;
using Orientation = MindFusion.Scheduling.WinForms.Orientation;

namespace Scheduling.Tests
{
	public class TimetableViewTests
	{
		static readonly DateTime Day = new DateTime(2026, 12, 14);

		/// <summary>
		/// A shown calendar in the timetable view with one-hour cells of 20 pixels over the
		/// dates Day, Day+1, Day+2, all three visible unless said otherwise.
		/// </summary>
		static Calendar Show(Form form, Action<Calendar> setup = null)
		{
			form.Width = 900;
			form.Height = 650;
			Calendar calendar = new Calendar { Dock = DockStyle.Fill };
			form.Controls.Add(calendar);
			calendar.BeginInit();
			calendar.CurrentView = CalendarView.Timetable;
			calendar.EnableDragCreate = true;
			TimetableSettings settings = calendar.TimetableSettings;
			settings.CellTime = TimeSpan.FromHours(1);
			settings.CellSize = 20;
			settings.Dates.Clear();
			for (int i = 0; i < 3; i++)
				settings.Dates.Add(Day.AddDays(i));
			settings.VisibleColumns = 3;
			if (setup != null)
				setup(calendar);
			calendar.EndInit();
			form.Show();
			Application.DoEvents();
			return calendar;
		}

		/// <summary>
		/// The point in the middle of the cell of the given hour in the column of the given
		/// header index (vertical timetable).
		/// </summary>
		static Point CellPoint(Calendar calendar, int column, int hour)
		{
			Rectangle header = calendar.GetElementBounds(CalendarElement.TimetableHeader, column);
			return new Point(header.X + header.Width / 2, header.Bottom + hour * 20 + 10);
		}

		[Fact]
		public void ItemsLandInTheirColumnsAndCells()
		{
			using (Form form = new Form())
			{
				Calendar calendar = Show(form);
				Appointment a = Sample.Add(calendar, Day.AddDays(1).AddHours(9), 2);
				Appointment b = Sample.Add(calendar, Day.AddDays(1).AddHours(10), 2);
				Appointment c = Sample.Add(calendar, Day.AddDays(2).AddHours(14), 1);

				foreach (Appointment item in new[] { a, b, c })
				{
					Rectangle bounds = calendar.GetItemBounds(item);
					Assert.False(bounds.IsEmpty);
					Assert.Same(item, calendar.GetItemAt(Sample.Center(bounds)));
					DateTime date = calendar.GetDateAt(Sample.Center(bounds));
					Assert.True(item.StartTime <= date && date < item.EndTime, item.StartTime + " " + date);
					Assert.Equal(item.EndTime - item.StartTime, TimeSpan.FromHours(bounds.Height / 20.0));
				}

				// The overlapping items of one day share its column in separate lanes.
				Rectangle ra = calendar.GetItemBounds(a), rb = calendar.GetItemBounds(b);
				Assert.True(ra.Right <= rb.Left + 1, ra + " " + rb);
				Rectangle column = calendar.GetElementBounds(CalendarElement.TimetableHeader, 1);
				Assert.True(column.Left <= ra.Left && rb.Right <= column.Right + 1, column + " " + ra + " " + rb);

				Assert.Equal(3, calendar.GetVisibleItems().Count);
				Assert.Equal(Day, calendar.GetFirstVisibleDate());
			}
		}

		[Fact]
		public void ClickSelectsAndDragCreatesInTheCellsHit()
		{
			using (Form form = new Form())
			{
				Calendar calendar = Show(form);

				Sample.Mouse(calendar, "Down", CellPoint(calendar, 2, 8));
				Sample.Mouse(calendar, "Up", CellPoint(calendar, 2, 8));
				Assert.Equal(new[] { Day.AddDays(2).AddHours(8), Day.AddDays(2).AddHours(9) }, calendar.Selection.Ranges);

				Sample.Mouse(calendar, "Down", CellPoint(calendar, 0, 9));
				Sample.Mouse(calendar, "Move", CellPoint(calendar, 0, 10));
				Sample.Mouse(calendar, "Move", CellPoint(calendar, 0, 11));
				Sample.Mouse(calendar, "Up", CellPoint(calendar, 0, 11));
				Assert.Single(calendar.Schedule.Items);
				Assert.Equal(Day.AddHours(9), calendar.Schedule.Items[0].StartTime);
			}
		}

		[Fact]
		public void GroupedColumnsAndHeadersTellTheirDateAndContact()
		{
			Contact alice = new Contact { FirstName = "Alice" }, bob = new Contact { FirstName = "Bob" };
			using (Form form = new Form())
			{
				Calendar calendar = Show(form, c =>
				{
					c.Contacts.Add(alice);
					c.Contacts.Add(bob);
					c.GroupType = GroupType.GroupByContacts;
					c.TimetableSettings.VisibleColumns = 6;
				});
				Appointment item = Sample.Add(calendar, Day.AddDays(1).AddHours(9), 2, bob);

				// Dates first, then a column per contact: Bob's column of the second day is 3.
				Rectangle bounds = calendar.GetItemBounds(item);
				Rectangle column = calendar.GetElementBounds(CalendarElement.TimetableHeader, 3);
				Assert.True(column.Left <= bounds.Left && bounds.Right <= column.Right + 1, column + " " + bounds);
				Assert.Same(bob, calendar.GetContactAt(Sample.Center(bounds)));
				Assert.Same(alice, calendar.GetContactAt(new Point(column.Left - 20, bounds.Y + 5)));

				// The main header above the two contacts of a day names that day.
				Assert.Equal(Day.AddDays(1), calendar.GetDateAt(new Point(column.Left - 5, column.Top - 5)));
			}
		}

		[Fact]
		public void ASelectedEventAtTheFirstHour_ShowsItsEndBandAndItsMarkerOnItsBand()
		{
			using (Form form = new Form())
			{
				Calendar calendar = Show(form, c => c.TimetableSettings.ShowPadding = State.Disabled);
				Appointment item = Sample.Add(calendar, Day, 0);
				calendar.ItemSelection.Add(item);
				Application.DoEvents();

				Rectangle bounds = calendar.GetItemBounds(item);
				using (Bitmap bitmap = Sample.Render(calendar))
				{
					Assert.Equal(bitmap.GetPixel(bounds.X + 10, bounds.Top - 1), bitmap.GetPixel(bounds.X + 10, bounds.Bottom + 1));
					// The header above stays clear of the marker.
					Assert.Equal(bitmap.GetPixel(bounds.X + 40, 1), bitmap.GetPixel(bounds.X, 1));
				}
			}
		}

		[Fact]
		public void DraggingToAnEdgeOfAHorizontalTimetable_TurnsTheDayThatWay()
		{
			using (Form form = new Form())
			{
				Calendar calendar = Show(form, c =>
				{
					c.TimetableSettings.Orientation = Orientation.Horizontal;
					c.TimetableSettings.EnableAutoDayChange = State.Enabled;
				});
				object controls = Sample.Field<object>(calendar, "_controls");
				Rectangle contents = (Rectangle)Sample.Call(Sample.Call(calendar, "get_Root"), "get_ContentsBounds");
				int y = contents.Top + contents.Height / 2;

				Assert.True((bool)Sample.Call(controls, "DoAutoChangeDay", new Point(contents.Left + 10, y)));
				Assert.Equal(Day.AddDays(-1), calendar.TimetableSettings.Dates[0]);
				Assert.True((bool)Sample.Call(controls, "DoAutoChangeDay", new Point(contents.Right - 10, y)));
				Assert.Equal(Day, calendar.TimetableSettings.Dates[0]);
			}
		}

		[Fact]
		public void EnsureVisibleScrollsColumnsAndTimeInBothOrientations()
		{
			foreach (Orientation orientation in new[] { Orientation.Vertical, Orientation.Horizontal })
			{
				using (Form form = new Form())
				{
					Calendar calendar = Show(form, c =>
					{
						c.TimetableSettings.VisibleColumns = 1;
						c.TimetableSettings.CellTime = TimeSpan.FromMinutes(15);
						c.TimetableSettings.Orientation = orientation;
					});
					Appointment item = Sample.Add(calendar, Day.AddDays(2).AddHours(20), 1);
					Assert.True(calendar.GetItemBounds(item).IsEmpty);

					calendar.EnsureVisible(item);
					Application.DoEvents();

					Assert.True(calendar.GetFirstVisibleDate() <= item.StartTime &&
						item.StartTime < calendar.GetLastVisibleDate(), orientation + " " + calendar.GetFirstVisibleDate());
					Rectangle bounds = calendar.GetItemBounds(item);
					Assert.False(bounds.IsEmpty, orientation.ToString());
					Assert.Same(item, calendar.GetItemAt(Sample.Center(bounds)));
					// Time runs down a vertical timetable and across a horizontal one.
					Assert.Equal(80, orientation == Orientation.Vertical ? bounds.Height : bounds.Width);

					// The scroll bars follow: the third column, and the time of the item.
					Point scroll = calendar.ScrollPosition;
					Assert.Equal(scroll, new Point(calendar.HScrollPos, calendar.VScrollPos));
					int column = orientation == Orientation.Vertical ? scroll.X : scroll.Y;
					int time = orientation == Orientation.Vertical ? scroll.Y : scroll.X;
					Assert.Equal(2, column);
					Assert.True(time > 0 && time <= 80, time.ToString());
				}
			}
		}
	}
}
