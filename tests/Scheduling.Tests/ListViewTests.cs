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
	public class ListViewTests
	{
		static readonly DateTime Day = new DateTime(2026, 12, 14);

		/// <summary>
		/// A shown calendar in the list view from Day: 14 day cells, 7 visible, headers of 40
		/// (title) and 20 (subheader) pixels.
		/// </summary>
		static Calendar Show(Form form, Orientation orientation, Action<Calendar> setup = null)
		{
			form.Width = 900;
			form.Height = 650;
			Calendar calendar = new Calendar { Dock = DockStyle.Fill };
			form.Controls.Add(calendar);
			calendar.BeginInit();
			calendar.CurrentView = CalendarView.List;
			calendar.Date = Day;
			calendar.EnableDragCreate = true;
			ListViewSettings settings = calendar.ListViewSettings;
			settings.Orientation = orientation;
			settings.CellUnits = TimeUnit.Day;
			settings.NumberOfCells = 14;
			settings.VisibleCells = 7;
			settings.HeaderStyle = ListViewHeaderStyles.Title | ListViewHeaderStyles.SubheaderPerCell;
			settings.HeaderSize = 40;
			settings.SubHeaderSize = 20;
			if (setup != null)
				setup(calendar);
			calendar.EndInit();
			form.Show();
			Application.DoEvents();
			return calendar;
		}

		/// <summary>
		/// The middle of the visible cell at the given index, seen through its element bounds.
		/// </summary>
		static Point CellPoint(Calendar calendar, int index)
		{
			return Sample.Center(calendar.GetElementBounds(CalendarElement.Cell, index));
		}

		[Fact]
		public void ItemsLandInTheirCellsUnderTheirHeadersInBothOrientations()
		{
			foreach (Orientation orientation in new[] { Orientation.Vertical, Orientation.Horizontal })
			{
				using (Form form = new Form())
				{
					Calendar calendar = Show(form, orientation);
					Appointment a = Sample.Add(calendar, Day.AddDays(1).AddHours(9), 2);
					Appointment b = Sample.Add(calendar, Day.AddDays(1).AddHours(10), 2);
					Appointment c = Sample.Add(calendar, Day.AddDays(3).AddHours(14), 1);

					foreach (Appointment item in new[] { a, b, c })
					{
						Rectangle bounds = calendar.GetItemBounds(item);
						Assert.False(bounds.IsEmpty, orientation.ToString());
						Assert.Same(item, calendar.GetItemAt(Sample.Center(bounds)));
						Assert.Equal(item.StartTime.Date, calendar.GetDateAt(Sample.Center(bounds)));
						Rectangle cell = calendar.GetElementBounds(CalendarElement.Cell, (item.StartTime.Date - Day).Days);
						Assert.True(cell.Contains(Sample.Center(bounds)), orientation + " " + cell + " " + bounds);
					}

					// The overlapping items of one cell lie in separate lanes, across the time axis.
					Rectangle ra = calendar.GetItemBounds(a), rb = calendar.GetItemBounds(b);
					if (orientation == Orientation.Vertical)
						Assert.True(ra.Right <= rb.Left || rb.Right <= ra.Left, ra + " " + rb);
					else
						Assert.True(ra.Bottom <= rb.Top || rb.Bottom <= ra.Top, ra + " " + rb);

					// The title and the subheader before each cell tell its date.
					Rectangle third = calendar.GetElementBounds(CalendarElement.Cell, 3);
					Point title = orientation == Orientation.Vertical ?
						new Point(third.Left - 40, third.Top + third.Height / 2) :
						new Point(third.Left + third.Width / 2, third.Top - 40);
					Point subheader = orientation == Orientation.Vertical ?
						new Point(third.Left - 10, title.Y) : new Point(title.X, third.Top - 10);
					Assert.Equal(Day.AddDays(3), calendar.GetDateAt(title));
					Assert.Equal(Day.AddDays(3), calendar.GetDateAt(subheader));

					Assert.Equal(3, calendar.GetVisibleItems().Count);
					Assert.Equal(Day, calendar.GetFirstVisibleDate());
					Assert.Equal(Day.AddDays(7), calendar.GetLastVisibleDate());
				}
			}
		}

		[Fact]
		public void DivisionSubheadersSplitTheirCell()
		{
			using (Form form = new Form())
			{
				Calendar calendar = Show(form, Orientation.Horizontal, c =>
				{
					c.ListViewSettings.CellUnits = TimeUnit.Week;
					c.ListViewSettings.HeaderStyle = ListViewHeaderStyles.SubheaderPerDivision;
					c.ListViewSettings.SubHeaderDivisions = 7;
				});

				// The week cells start on the first day of the week; each division is one day.
				DateTime first = calendar.GetFirstVisibleDate();
				Assert.Equal(first.AddDays(7), calendar.GetDateAt(CellPoint(calendar, 1)));
				Rectangle cell = calendar.GetElementBounds(CalendarElement.Cell, 1);
				int y = cell.Top - 10;
				Assert.Equal(first.AddDays(7), calendar.GetDateAt(new Point(cell.Left + cell.Width / 14, y)));
				Assert.Equal(first.AddDays(10), calendar.GetDateAt(new Point(cell.Left + cell.Width / 2, y)));
				Assert.Equal(first.AddDays(13), calendar.GetDateAt(new Point(cell.Right - cell.Width / 14, y)));
			}
		}

		[Fact]
		public void GroupedColumnsScrollToTheirResource()
		{
			Contact alice = new Contact { FirstName = "Alice" }, bob = new Contact { FirstName = "Bob" };
			using (Form form = new Form())
			{
				Calendar calendar = Show(form, Orientation.Vertical, c =>
				{
					c.Contacts.Add(alice);
					c.Contacts.Add(bob);
					c.GroupType = GroupType.GroupByContacts;
					c.ListViewSettings.VisibleColumns = 1;
				});
				Appointment item = Sample.Add(calendar, Day.AddDays(9).AddHours(9), 2, bob);

				// Alice's column and the first week show; Bob's item is off both axes.
				Assert.True(calendar.GetItemBounds(item).IsEmpty);
				Assert.Same(alice, calendar.GetContactAt(CellPoint(calendar, 0)));

				calendar.EnsureVisible(item);
				Application.DoEvents();

				Rectangle bounds = calendar.GetItemBounds(item);
				Assert.False(bounds.IsEmpty);
				Assert.Same(item, calendar.GetItemAt(Sample.Center(bounds)));
				Assert.Same(bob, calendar.GetContactAt(Sample.Center(bounds)));
				Assert.Equal(item.StartTime.Date, calendar.GetDateAt(Sample.Center(bounds)));
				// The scroll bars follow: Bob's column across, the cells down.
				Assert.Equal(new Point(1, calendar.ScrollPosition.Y), calendar.ScrollPosition);
				Assert.Equal(calendar.ScrollPosition, new Point(calendar.HScrollPos, calendar.VScrollPos));
				Assert.True(calendar.ScrollPosition.Y > 0);
			}
		}

		[Fact]
		public void ScrollingMovesCellsAndHeadersAlike()
		{
			using (Form form = new Form())
			{
				Calendar calendar = Show(form, Orientation.Horizontal);
				Appointment item = Sample.Add(calendar, Day.AddDays(4).AddHours(9), 2);
				Rectangle before = calendar.GetItemBounds(item);

				calendar.HScrollPos = 3;
				Application.DoEvents();

				Assert.Equal(Day.AddDays(3), calendar.GetFirstVisibleDate());
				Assert.Equal(Day.AddDays(10), calendar.GetLastVisibleDate());
				Assert.Equal(Day.AddDays(3), calendar.GetDateAt(CellPoint(calendar, 3)));
				Rectangle first = calendar.GetElementBounds(CalendarElement.Cell, 3);
				Assert.Equal(Day.AddDays(3), calendar.GetDateAt(new Point(first.Left + first.Width / 2, first.Top - 40)));
				Rectangle after = calendar.GetItemBounds(item);
				Assert.InRange(after.Left, before.Left - 3 * first.Width - 3, before.Left - 3 * first.Width + 3);
				Assert.Same(item, calendar.GetItemAt(Sample.Center(after)));

				// The last cells cannot scroll past the end.
				calendar.HScrollPos = 20;
				Application.DoEvents();
				Assert.Equal(7, calendar.HScrollPos);
				Assert.Equal(Day.AddDays(14), calendar.GetLastVisibleDate());
			}
		}

		[Fact]
		public void ClickSelectsDragCreatesMovesAndInplaceEditNamesTheItem()
		{
			using (Form form = new Form())
			{
				Calendar calendar = Show(form, Orientation.Vertical);

				Sample.Mouse(calendar, "Down", CellPoint(calendar, 2));
				Sample.Mouse(calendar, "Up", CellPoint(calendar, 2));
				Assert.Equal(new[] { Day.AddDays(2), Day.AddDays(3) }, calendar.Selection.Ranges);

				Sample.Mouse(calendar, "Down", CellPoint(calendar, 4));
				Sample.Mouse(calendar, "Move", CellPoint(calendar, 5));
				Sample.Mouse(calendar, "Up", CellPoint(calendar, 5));
				Assert.Single(calendar.Schedule.Items);
				Item item = calendar.Schedule.Items[0];
				Assert.Equal(Day.AddDays(4), item.StartTime);
				Assert.Equal(Day.AddDays(6), item.EndTime);

				// A drag from the item's middle two cells down moves it by two days.
				Point grip = Sample.Center(calendar.GetItemBounds(item));
				Rectangle cell = calendar.GetElementBounds(CalendarElement.Cell, 4);
				Sample.Mouse(calendar, "Down", grip);
				Sample.Mouse(calendar, "Move", new Point(grip.X, grip.Y + cell.Height));
				Sample.Mouse(calendar, "Move", new Point(grip.X, grip.Y + 2 * cell.Height));
				Sample.Mouse(calendar, "Up", new Point(grip.X, grip.Y + 2 * cell.Height));
				Assert.Equal(Day.AddDays(6), item.StartTime);
				Assert.Equal(Day.AddDays(8), item.EndTime);

				calendar.StartInplaceEdit(item);
				TextBox box = (TextBox)typeof(Calendar).GetField("_inplaceTextBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(calendar);
				box.Text = "Renamed";
				typeof(Calendar).GetMethod("EndInplaceEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(calendar, new object[] { true });
				Assert.Equal("Renamed", item.HeaderText);
			}
		}
	}
}
