using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MindFusion.Scheduling.WinForms;
using Xunit;
using DualViewForm = MindFusion.Scheduling.WinForms.Samples.CS.DualView.MainForm;

namespace Scheduling.Tests
{
	public class ViewSampleTests
	{
		static void Click(Calendar calendar, Point point)
		{
			Sample.Mouse(calendar, "Down", point);
			Sample.Mouse(calendar, "Up", point);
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

				// Drag over 9:00 to 10:00, type a title and accept it with Enter.
				Point from = Sample.PointOf(timetable, day.AddHours(9));
				Point to = Sample.PointOf(timetable, day.AddHours(10));
				Sample.Mouse(timetable, "Down", from);
				Sample.Mouse(timetable, "Move", to);
				Sample.Mouse(timetable, "Up", to);
				Sample.Call(timetable, "OnKeyPress", new KeyPressEventArgs('M'));
				TextBox editor = timetable.Controls.OfType<TextBox>().Single(t => t.Visible);
				Sample.Call(timetable, "OnInplaceKeyPress", editor, new KeyPressEventArgs('\r'));
				Assert.Single(months.Schedule.Items);
				Assert.True(bold());

				Click(timetable, from);
				Sample.Call(timetable, "OnKeyDown", new KeyEventArgs(Keys.Delete));
				Assert.Empty(months.Schedule.Items);
				Assert.False(bold());
			}
		}
	}
}
