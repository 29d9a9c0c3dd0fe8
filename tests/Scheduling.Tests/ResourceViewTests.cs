using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MindFusion.Scheduling;
using MindFusion.Scheduling.WinForms;
using Xunit;

namespace Scheduling.Tests
{
	public class ResourceViewTests
	{
		static readonly DateTime Start = new DateTime(2026, 12, 1);

		static Form Show(out Calendar calendar, Action<Calendar> configure)
		{
			Form form = new Form { Width = 900, Height = 500, ShowInTaskbar = false };
			calendar = new Calendar { Dock = DockStyle.Fill };
			form.Controls.Add(calendar);
			calendar.BeginInit();
			calendar.CurrentView = CalendarView.ResourceView;
			calendar.Date = Start;
			calendar.EndDate = Start.AddMonths(1);
			calendar.GroupType = GroupType.GroupByResources;
			calendar.ResourceViewSettings.ViewStyle = ResourceViewStyle.Lanes;
			if (configure != null)
				configure(calendar);
			calendar.EndInit();
			form.Show();
			Application.DoEvents();
			return form;
		}

		static Resource AddResource(Calendar calendar, string name)
		{
			Resource resource = new Resource { Name = name };
			calendar.Schedule.Resources.Add(resource);
			calendar.Resources.Add(resource);
			return resource;
		}

		static Appointment AddItem(Calendar calendar, Resource resource, DateTime start, DateTime end)
		{
			Appointment item = new Appointment { StartTime = start, EndTime = end, HeaderText = start.ToString() };
			item.Resources.Add(resource);
			calendar.Schedule.Items.Add(item);
			return item;
		}

		[Fact]
		public void EnsureVisible_ScrollsBackToTheFirstDate()
		{
			Calendar calendar;
			using (Show(out calendar, null))
			{
				AddResource(calendar, "A");
				calendar.EnsureVisible(Start.AddDays(25));
				Assert.True(calendar.GetFirstVisibleDate() > Start);
				calendar.EnsureVisible(Start);
				Assert.Equal(Start, calendar.GetFirstVisibleDate());
			}
		}

		[Fact]
		public void ItemsLandInTheRowOfTheirResourceAtTheirDates()
		{
			Calendar calendar;
			using (Show(out calendar, null))
			{
				Resource a = AddResource(calendar, "A"), b = AddResource(calendar, "B");
				Appointment inA = AddItem(calendar, a, Start.AddDays(1).AddHours(9), Start.AddDays(2).AddHours(12));
				Appointment inB = AddItem(calendar, b, Start.AddDays(3), Start.AddDays(4));

				foreach (Appointment item in new[] { inA, inB })
				{
					Rectangle bounds = calendar.GetItemBounds(item);
					Assert.False(bounds.IsEmpty);
					Assert.Same(item, calendar.GetItemAt(Sample.Center(bounds)));
					Assert.Same(item.Resources[0], calendar.GetResourceAt(Sample.Center(bounds)));
					Assert.Equal(item.StartTime.Date, calendar.GetDateAt(bounds.X + 1, Sample.Center(bounds).Y));
				}
				Assert.True(calendar.GetItemBounds(inB).Top >= calendar.GetItemBounds(inA).Bottom);
				Assert.Equal(2, calendar.GetVisibleItems().Count);
			}
		}

		[Fact]
		public void OverlappingItemsTakeLanesUntilTheRowIsCollapsed()
		{
			Calendar calendar;
			using (Show(out calendar, null))
			{
				Resource a = AddResource(calendar, "A"), b = AddResource(calendar, "B");
				Appointment first = AddItem(calendar, a, Start.AddDays(1), Start.AddDays(3));
				Appointment second = AddItem(calendar, a, Start.AddDays(2), Start.AddDays(4));
				Appointment third = AddItem(calendar, a, Start.AddDays(5), Start.AddDays(6));
				Appointment other = AddItem(calendar, b, Start.AddDays(1), Start.AddDays(2));

				int laneSize = calendar.ResourceViewSettings.LaneSize;
				int otherTop = calendar.GetItemBounds(other).Top;
				Assert.Equal(laneSize, calendar.GetItemBounds(second).Top - calendar.GetItemBounds(first).Top);
				Assert.Equal(calendar.GetItemBounds(first).Top, calendar.GetItemBounds(third).Top);
				Assert.Equal(2 * laneSize, otherTop - calendar.GetItemBounds(first).Top);

				calendar.CollapseResourceRow(a);
				Assert.False(calendar.IsResourceRowExpanded(a));
				Assert.Equal(calendar.GetItemBounds(first).Top, calendar.GetItemBounds(second).Top);
				Assert.Equal(otherTop - laneSize, calendar.GetItemBounds(other).Top);

				// The expand button sits in the top left corner of the row header.
				Rectangle cell = Rectangle.Empty;
				calendar.GetDateAt(Sample.Center(calendar.GetItemBounds(first)), ref cell);
				Point button = new Point(8, cell.Top + 7);
				Resource clicked = null;
				calendar.ResourceViewRowHeaderClick += (s, e) => clicked = e.Resource;
				Sample.Mouse(calendar, "Down", button);
				Sample.Mouse(calendar, "Up", button);
				Assert.Same(a, clicked);
				Assert.True(calendar.IsResourceRowExpanded(a));
				Assert.Equal(otherTop, calendar.GetItemBounds(other).Top);
			}
		}

		[Fact]
		public void HiddenHoursTakeNoWidthAcrossSeveralDays()
		{
			Calendar calendar;
			using (Show(out calendar, c =>
			{
				ResourceViewSettings settings = c.ResourceViewSettings;
				settings.BottomTimelineSettings.Unit = TimeUnit.Hour;
				settings.BottomTimelineSettings.Format = "HH";
				settings.ScrollStep = TimeSpan.FromHours(1);
				settings.SnapUnit = TimeUnit.Hour;
				settings.VisibleStartTime = TimeSpan.FromHours(8);
				settings.VisibleEndTime = TimeSpan.FromHours(18);
			}))
			{
				Resource a = AddResource(calendar, "A");
				Appointment early = AddItem(calendar, a, Start.AddHours(9), Start.AddHours(11));
				Appointment late = AddItem(calendar, a, Start.AddDays(3).AddHours(9), Start.AddDays(3).AddHours(11));

				foreach (Appointment item in new[] { early, late })
				{
					Rectangle bounds = calendar.GetItemBounds(item);
					Assert.False(bounds.IsEmpty);
					Assert.Equal(item.StartTime, calendar.GetDateAt(bounds.X + 2, Sample.Center(bounds).Y));
					Assert.InRange(calendar.GetExactDateAt(bounds.Right - 1, Sample.Center(bounds).Y),
						item.EndTime.AddMinutes(-10), item.EndTime);
				}
			}
		}

		[Fact]
		public void DraggingOverEmptyCellsSelectsTimeOfTheRowResource()
		{
			Calendar calendar;
			using (Show(out calendar, null))
			{
				Resource a = AddResource(calendar, "A"), b = AddResource(calendar, "B");
				Appointment inB = AddItem(calendar, b, Start.AddDays(1), Start.AddDays(2));
				Point from = Sample.Center(calendar.GetItemBounds(inB));
				from.X += 200;
				Point to = new Point(from.X + 120, from.Y);
				DateTime expectedStart = calendar.GetExactDateAt(from.X, from.Y);
				DateTime expectedEnd = calendar.GetExactDateAt(to.X, to.Y);

				Sample.Mouse(calendar, "Down", from);
				Sample.Mouse(calendar, "Move", new Point(from.X + 60, from.Y));
				Sample.Mouse(calendar, "Move", to);
				Sample.Mouse(calendar, "Up", to);

				Assert.Same(b, calendar.Selection.Resource);
				Assert.Equal(new[] { expectedStart, expectedEnd }, calendar.Selection.Ranges);
			}
		}
	}
}
