using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Scheduling.WinForms;
using Xunit;
using DualViewForm = MindFusion.Scheduling.WinForms.Samples.CS.DualView.MainForm;
using UnlimitedScrollingForm = MindFusion.Scheduling.WinForms.Samples.CS.UnlimitedScrolling.MainForm;
using SyncForm = MindFusion.Scheduling.WinForms.Samples.CS.Sync.MainForm;
using MdiForm = MindFusion.Scheduling.WinForms.Samples.CS.MDI.MainForm;

namespace Scheduling.Tests
{
	public class ViewSampleTests
	{
		static void Click(Control control, Point point, int clicks = 1)
		{
			Sample.Call(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, clicks, point.X, point.Y, 0));
			Sample.Call(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, clicks, point.X, point.Y, 0));
		}

		/// <summary>
		/// Drags over the time cells from one point to another, types a letter and accepts it with Enter.
		/// </summary>
		static void CreateItem(Calendar calendar, Point from, Point to)
		{
			Sample.Mouse(calendar, "Down", from);
			Sample.Mouse(calendar, "Move", to);
			Sample.Mouse(calendar, "Up", to);
			Sample.Call(calendar, "OnKeyPress", new KeyPressEventArgs('M'));
			TextBox editor = calendar.Controls.OfType<TextBox>().Single(t => t.Visible);
			Sample.Call(calendar, "OnInplaceKeyPress", editor, new KeyPressEventArgs('\r'));
		}

		[Fact]
		public void DualView_TheSelectedDayIsTheTimetablesColumn_AndIsBoldWhileItHoldsAnItem()
		{
			using (DualViewForm form = new DualViewForm())
			{
				form.Show();
				Calendar months = Sample.Field<Calendar>(form, "_calendar");
				Calendar timetable = Sample.Field<Calendar>(form, "_schedule");
				DateTime day = new DateTime(2006, 3, 15);
				Func<bool> bold = () => months.DayStyles.Cast<DateStyle>().Any(s => s.From == day && s.Style.HeaderFont.Bold);

				Click(months, Sample.PointOf(months, day));
				Assert.Equal(new[] { day }, timetable.TimetableSettings.Dates.Cast<DateTime>());

				Point nine = Sample.PointOf(timetable, day.AddHours(9));
				CreateItem(timetable, nine, Sample.PointOf(timetable, day.AddHours(10)));
				Assert.Single(months.Schedule.Items);
				Assert.True(bold());

				Click(timetable, nine);
				Sample.Call(timetable, "OnKeyDown", new KeyEventArgs(Keys.Delete));
				Assert.Empty(months.Schedule.Items);
				Assert.False(bold());
			}
		}

		[Fact]
		public void UnlimitedScrolling_AnArrowClickedAtEitherEndShiftsTheRangeByAWeek()
		{
			using (UnlimitedScrollingForm form = new UnlimitedScrollingForm())
			{
				form.Show();
				Calendar calendar = Sample.Field<Calendar>(form, "_calendar");
				VScrollBar bar = calendar.Controls.OfType<VScrollBar>().Single();
				DateTime date = calendar.Date, end = calendar.EndDate;

				Click(bar, new Point(bar.Width / 2, 4));
				Assert.Equal(date.AddDays(-7), calendar.Date);
				Assert.Equal(end.AddDays(-7), calendar.EndDate);

				// Not at an end: the arrow only scrolls.
				Click(bar, new Point(bar.Width / 2, bar.Height - 4));
				Assert.Equal(date.AddDays(-7), calendar.Date);

				bar.Value = bar.Maximum - bar.LargeChange + 1;
				Click(bar, new Point(bar.Width / 2, bar.Height - 4));
				Assert.Equal(date, calendar.Date);
				Assert.Equal(end, calendar.EndDate);
			}
		}

		[Fact]
		public void Sync_ADoubleClickInTheMonthScrollsTheWeeksToTheDay_AndTheMonthMarksTheWeeksShown()
		{
			using (SyncForm form = new SyncForm())
			{
				form.Show();
				Calendar weeks = Sample.Field<Calendar>(form, "_calendar");
				Calendar month = Sample.Field<Calendar>(form, "_year");
				DateTime day = DateTime.Today.AddDays(40);
				month.Date = new DateTime(day.Year, day.Month, 1);

				Point point = Sample.PointOf(month, day);
				Click(month, point);
				Click(month, point, 2);

				Assert.InRange(day, weeks.GetFirstVisibleDate(), weeks.GetLastVisibleDate());
				DateStyle shown = month.DayStyles.Cast<DateStyle>().Single();
				Assert.Equal(weeks.GetFirstVisibleDate(), shown.From);
				Assert.Equal(weeks.GetLastVisibleDate(), shown.To);
			}
		}

		[Fact]
		public void Sync_TheWeeksScrollBarStaysAtTheirRightEdge_WhenTheFormScalesThem()
		{
			using (SyncForm form = new SyncForm())
			{
				form.Show();
				Calendar weeks = Sample.Field<Calendar>(form, "_calendar");
				VScrollBar bar = weeks.Controls.OfType<VScrollBar>().Single();

				Assert.Equal(weeks.ClientSize.Width, bar.Right);
			}
		}

		[Fact]
		public void Mdi_AnItemCreatedInTheTimetableShowsInTheWeeks()
		{
			using (MdiForm form = new MdiForm())
			{
				form.Show();
				Calendar timetable = Sample.Field<Calendar>(form, "_schedule");
				Calendar weeks = Sample.Field<Calendar>(form, "_calendar");
				DateTime day = DateTime.Today.AddDays(1);

				CreateItem(timetable, Sample.PointOf(timetable, day.AddHours(9)), Sample.PointOf(timetable, day.AddHours(10)));

				Assert.Contains(timetable.Schedule.Items[0], weeks.GetVisibleItems().Cast<MindFusion.Scheduling.Item>());
			}
		}
	}
}
