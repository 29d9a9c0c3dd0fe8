using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using Xunit;

namespace Scheduling.Tests
{
	/// <summary>
	/// A calendar in a shown form, driven by the mouse handlers a user's mouse would call.
	/// </summary>
	internal sealed class MouseCalendar : IDisposable
	{
		public readonly Form Form = new Form { Width = 900, Height = 650, StartPosition = FormStartPosition.Manual };
		public readonly Calendar Calendar = new Calendar { Dock = DockStyle.Fill };

		public MouseCalendar(CalendarView view, DateTime date, Action<Calendar> setup = null)
		{
			Form.Controls.Add(Calendar);
			Calendar.BeginInit();
			Calendar.CurrentView = view;
			Calendar.Date = date;
			Calendar.EndDate = date.AddMonths(3);
			// The themes give month days no room for items.
			Calendar.MonthSettings.DaySettings.HeaderSize = 16;
			Calendar.DelayInplaceEdit = false;
			if (setup != null)
				setup(Calendar);
			Calendar.EndInit();
			Form.Show();
			Application.DoEvents();
		}

		public Appointment Add(DateTime start, DateTime end, string text)
		{
			Appointment a = new Appointment { StartTime = start, EndTime = end, HeaderText = text };
			Calendar.Schedule.Items.Add(a);
			return a;
		}

		/// <summary>A point in the empty lower part of the day's cell.</summary>
		public Point Day(DateTime day)
		{
			for (int y = 2; y < Calendar.Height; y += 6)
				for (int x = 2; x < Calendar.Width; x += 6)
				{
					Rectangle bounds = Rectangle.Empty;
					if (Calendar.GetDateAt(new Point(x, y), ref bounds) == day.Date && bounds.Width > 0 &&
						Calendar.GetItemAt(new Point(x, y)) == null)
						return new Point(bounds.X + bounds.Width / 2, bounds.Bottom - 3);
				}
			throw new InvalidOperationException("day not shown: " + day);
		}

		/// <summary>The first item shown in the day's cell.</summary>
		public Item ItemIn(DateTime day)
		{
			Point p = Find(day, null);
			return p.IsEmpty ? null : Calendar.GetItemAt(p);
		}

		/// <summary>A point of the item (of any item, for null) in the day's cell; empty if none.</summary>
		public Point Find(DateTime day, Item item)
		{
			Rectangle bounds = Rectangle.Empty;
			Point p = Day(day);
			Calendar.GetDateAt(p, ref bounds);
			for (int y = bounds.Top; y < bounds.Bottom; y += 2)
			{
				Item found = Calendar.GetItemAt(new Point(p.X, y));
				if (found != null && (item == null || found == item))
					return new Point(p.X, y);
			}
			return Point.Empty;
		}

		/// <summary>The middle of the item's segment that lies in the given day.</summary>
		public Point On(Item item, DateTime day)
		{
			Point p = Day(day);
			Rectangle r = Calendar.GetItemBounds(item);
			return new Point(p.X, r.Y + r.Height / 2);
		}

		public void Drag(params Point[] points)
		{
			Mouse("OnMouseDown", points[0]);
			for (int i = 1; i < points.Length; i++)
			{
				// Two moves into each cell: one arriving, one inside it.
				Mouse("OnMouseMove", new Point(points[i].X - 1, points[i].Y));
				Mouse("OnMouseMove", points[i]);
			}
			Mouse("OnMouseUp", points[points.Length - 1]);
			Application.DoEvents();
		}

		public void Mouse(string handler, Point p)
		{
			typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(Calendar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0) });
		}

		public void Dispose()
		{
			Form.Dispose();
		}
	}

	public class ItemToolTests
	{
		static readonly DateTime Monday = new DateTime(2026, 12, 14);

		[Fact]
		public void Move_ShiftsAllSelectedItemsByWholeDays_AndReportsEachChange()
		{
			using (MouseCalendar m = new MouseCalendar(CalendarView.SingleMonth, new DateTime(2026, 12, 1)))
			{
				Appointment a = m.Add(Monday.AddHours(9), Monday.AddHours(11), "a");
				Appointment b = m.Add(Monday.AddDays(1).AddHours(13), Monday.AddDays(1).AddHours(14), "b");
				List<ItemModifiedEventArgs> modified = new List<ItemModifiedEventArgs>();
				int itemsModified = 0;
				m.Calendar.ItemModified += (s, e) => modified.Add(e);
				m.Calendar.ItemsModified += (s, e) => itemsModified += e.ItemInfo.Count;
				m.Calendar.ItemSelection.Add(a);
				m.Calendar.ItemSelection.Add(b);

				m.Drag(m.On(a, Monday), m.Day(Monday.AddDays(1)), m.Day(Monday.AddDays(3)));

				Assert.Equal(Monday.AddDays(3).AddHours(9), a.StartTime);
				Assert.Equal(Monday.AddDays(3).AddHours(11), a.EndTime);
				Assert.Equal(Monday.AddDays(4).AddHours(13), b.StartTime);
				Assert.Equal(2, modified.Count);
				Assert.Equal(Monday.AddHours(9), modified.Find(e => e.Item == a).OldStartTime);
				Assert.Equal(2, itemsModified);
			}
		}

		[Fact]
		public void Resize_MovesOnlyTheDraggedEdge_AndNeverPastTheOther()
		{
			using (MouseCalendar m = new MouseCalendar(CalendarView.SingleMonth, new DateTime(2026, 12, 1)))
			{
				Appointment a = m.Add(Monday, Monday.AddDays(2), "a");
				Rectangle r = m.Calendar.GetItemBounds(a);
				Point end = new Point(r.Right - 2, r.Y + r.Height / 2);

				ModifiedItemInfo info = null;
				m.Calendar.ItemsModified += (s, e) => info = e.ItemInfo.Single();

				m.Drag(end, m.Day(Monday.AddDays(3)));
				Assert.Equal(Monday, a.StartTime);
				Assert.Equal(Monday.AddDays(4), a.EndTime);
				Assert.True(info.ResizeEnd && !info.ResizeStart);

				r = m.Calendar.GetItemBounds(a);
				m.Drag(new Point(r.X + 2, r.Y + r.Height / 2), m.Day(Monday.AddDays(-1)));
				Assert.Equal(Monday.AddDays(-1), a.StartTime);
				Assert.True(info.ResizeStart && !info.ResizeEnd);
				Assert.Equal(Monday, info.OldStartTime);

				// Dragging the end before the start leaves the item at its last good size.
				r = m.Calendar.GetItemBounds(a);
				m.Drag(new Point(r.Right - 2, r.Y + r.Height / 2), m.Day(Monday.AddDays(1)), m.Day(Monday.AddDays(-3)));
				Assert.Equal(Monday.AddDays(-1), a.StartTime);
				Assert.Equal(Monday.AddDays(2), a.EndTime);
			}
		}

		[Fact]
		public void MoveIsOneUndoStep_AndCancelOrARefusalPutsTheItemBack()
		{
			using (MouseCalendar m = new MouseCalendar(CalendarView.SingleMonth, new DateTime(2026, 12, 1)))
			{
				m.Calendar.Schedule.UndoEnabled = true;
				Appointment a = m.Add(Monday.AddHours(9), Monday.AddHours(11), "a");

				m.Drag(m.On(a, Monday), m.Day(Monday.AddDays(1)), m.Day(Monday.AddDays(2)));
				Assert.Equal(Monday.AddDays(2).AddHours(9), a.StartTime);
				m.Calendar.Schedule.Undo();
				Assert.Equal(Monday.AddHours(9), a.StartTime);
				Assert.Equal(Monday.AddHours(11), a.EndTime);
				m.Calendar.Schedule.Redo();
				Assert.Equal(Monday.AddDays(2).AddHours(11), a.EndTime);

				int canceled = 0;
				m.Calendar.ItemModificationCanceled += (s, e) => canceled++;
				m.Mouse("OnMouseDown", m.On(a, Monday.AddDays(2)));
				m.Mouse("OnMouseMove", m.Day(Monday.AddDays(4)));
				m.Mouse("OnMouseMove", m.Day(Monday.AddDays(5)));
				Assert.NotEqual(Monday.AddDays(2).AddHours(9), a.StartTime);
				m.Calendar.ResetDrag();
				Assert.Equal(Monday.AddDays(2).AddHours(9), a.StartTime);
				Assert.Equal(1, canceled);

				m.Calendar.ItemModifying += (s, e) => e.Confirm = e.NewStartTime.Day != 18;
				m.Drag(m.On(a, Monday.AddDays(2)), m.Day(Monday.AddDays(3)), m.Day(Monday.AddDays(4)));
				Assert.Equal(Monday.AddDays(3).AddHours(9), a.StartTime);
			}
		}

		[Fact]
		public void MovedOccurrenceBecomesAnException_ThatUndoTurnsBack()
		{
			using (MouseCalendar m = new MouseCalendar(CalendarView.SingleMonth, new DateTime(2026, 12, 1)))
			{
				m.Calendar.Schedule.UndoEnabled = true;
				Appointment master = m.Add(Monday.AddHours(9), Monday.AddHours(10), "daily");
				master.Recurrence = new Recurrence { Pattern = RecurrencePattern.Daily, Days = 1, StartDate = Monday, RecurrenceEnd = RecurrenceEnd.NumOccurrences, NumOccurrences = 3 };
				Item second = m.ItemIn(Monday.AddDays(1));
				Assert.Equal(RecurrenceState.Occurrence, second.RecurrenceState);

				m.Drag(m.On(second, Monday.AddDays(1)), m.Day(Monday.AddDays(4)), m.Day(Monday.AddDays(5)));

				// Occurrences are made anew for each look-up; the exception is kept by the recurrence.
				Item moved = m.ItemIn(Monday.AddDays(5));
				Assert.Equal(RecurrenceState.Exception, moved.RecurrenceState);
				Assert.Equal(Monday.AddDays(5).AddHours(9), moved.StartTime);
				Assert.Null(m.ItemIn(Monday.AddDays(1)));
				Assert.Equal(Monday.AddHours(9), master.StartTime);
				m.Calendar.Schedule.Undo();
				Assert.Null(m.ItemIn(Monday.AddDays(5)));
				Assert.Equal(RecurrenceState.Occurrence, m.ItemIn(Monday.AddDays(1)).RecurrenceState);
				Assert.Equal(Monday.AddDays(1).AddHours(9), m.ItemIn(Monday.AddDays(1)).StartTime);
			}
		}

		[Fact]
		public void MoveToAnotherGroupsColumn_ChangesTheItemsContact()
		{
			Contact alice = new Contact { FirstName = "Alice" }, bob = new Contact { FirstName = "Bob" };
			using (MouseCalendar m = new MouseCalendar(CalendarView.Timetable, Monday, c =>
			{
				c.TimetableSettings.CellTime = TimeSpan.FromHours(1);
				c.TimetableSettings.CellSize = 20;
				c.TimetableSettings.Dates.Clear();
				c.TimetableSettings.Dates.Add(Monday);
				c.Contacts.Add(alice);
				c.Contacts.Add(bob);
				c.GroupType = GroupType.GroupByContacts;
				c.TimetableSettings.VisibleColumns = 2;
			}))
			{
				Calendar c = m.Calendar;
				Appointment a = m.Add(Monday.AddHours(9), Monday.AddHours(11), "a");
				a.Contacts.Add(alice);
				Application.DoEvents();

				Rectangle r = c.GetItemBounds(a);
				Point from = new Point(r.X + r.Width / 2, r.Y + 30);
				Point to = Point.Empty;
				for (int x = r.Right + 5; x < c.Width && to.IsEmpty; x += 5)
					if (c.GetContactAt(new Point(x, from.Y)) == bob)
						to = new Point(x + 20, from.Y);
				m.Drag(from, new Point(to.X, to.Y + 20));

				Assert.Equal(new[] { bob }, a.Contacts.Cast<Contact>());
				Assert.Equal(Monday.AddHours(10), a.StartTime);
			}
		}

		[Fact]
		public void DragCreate_GrowsEitherWayFromThePressedDay_AndRaisesItemCreatedOnce()
		{
			using (MouseCalendar m = new MouseCalendar(CalendarView.SingleMonth, new DateTime(2026, 12, 1)))
			{
				m.Calendar.EnableDragCreate = true;
				m.Calendar.Schedule.UndoEnabled = true;
				int created = 0, modifying = 0;
				m.Calendar.ItemCreated += (s, e) => created++;
				m.Calendar.ItemModifying += (s, e) => modifying++;

				m.Drag(m.Day(Monday.AddDays(2)), m.Day(Monday.AddDays(3)), m.Day(Monday));

				Item item = m.Calendar.Schedule.Items[0];
				Assert.Equal(Monday, item.StartTime);
				Assert.Equal(Monday.AddDays(3), item.EndTime);
				Assert.Equal(1, created);
				Assert.Equal(0, modifying);
				m.Calendar.Schedule.Undo();
				Assert.Equal(0, m.Calendar.Schedule.Items.Count);

				// A cancelled drag-create leaves nothing behind.
				m.Mouse("OnMouseDown", m.Day(Monday));
				m.Mouse("OnMouseMove", m.Day(Monday.AddDays(1)));
				m.Mouse("OnMouseMove", m.Day(Monday.AddDays(2)));
				Assert.Equal(1, m.Calendar.Schedule.Items.Count);
				m.Calendar.ResetDrag();
				Assert.Equal(0, m.Calendar.Schedule.Items.Count);
				Assert.Equal(1, created);
			}
		}

		[Fact]
		public void ATypedItemCancelledWithEscape_LeavesTheNextEditItsOwnUndoStep()
		{
			using (MouseCalendar m = new MouseCalendar(CalendarView.SingleMonth, new DateTime(2026, 12, 1)))
			{
				m.Calendar.Schedule.UndoEnabled = true;
				m.Mouse("OnMouseDown", m.Day(Monday));
				m.Mouse("OnMouseUp", m.Day(Monday));
				Sample.Call(m.Calendar, "OnKeyPress", new KeyPressEventArgs('x'));
				Assert.Equal(1, m.Calendar.Schedule.Items.Count);
				Sample.Call(m.Calendar, "OnInplaceKeyPress", null, new KeyPressEventArgs((char)27));
				Assert.Equal(0, m.Calendar.Schedule.Items.Count);

				m.Add(Monday.AddHours(9), Monday.AddHours(10), "a");
				m.Calendar.Schedule.Undo();
				Assert.Equal(0, m.Calendar.Schedule.Items.Count);
			}
		}
	}
}
