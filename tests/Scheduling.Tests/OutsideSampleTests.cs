using System;
using System.Windows.Forms;
using MindFusion.Scheduling.WinForms;
using Xunit;
using HolidaysForm = MindFusion.Scheduling.WinForms.Samples.CS.Holidays.MainForm;

namespace Scheduling.Tests
{
	public class OutsideSampleTests
	{
		[Fact]
		public void Holidays_AfterNavigating_MarksTheNextMonthsHolidaysAndNamesThemInTooltips()
		{
			using (HolidaysForm form = new HolidaysForm())
			{
				form.Show();
				Calendar calendar = Sample.Field<Calendar>(form, "calendar");
				calendar.Date = new DateTime(2026, 11, 1);
				Sample.ClickButton(calendar, ">");
				Application.DoEvents();

				Assert.Equal(new DateTime(2026, 12, 1), calendar.Date);
				Sample.Mouse(calendar, "Move", Sample.PointOf(calendar, new DateTime(2026, 12, 25)));
				ToolTip tip = Sample.Field<ToolTip>(calendar, "_toolTip");
				Assert.Equal("Christmas Day", tip.GetToolTip(calendar));
				Sample.Mouse(calendar, "Move", Sample.PointOf(calendar, new DateTime(2026, 12, 24)));
				Assert.Equal("", tip.GetToolTip(calendar));
			}
		}
	}
}
