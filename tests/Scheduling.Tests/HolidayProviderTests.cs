using System;
using System.Linq;
using MindFusion.HolidayProviders;
using Xunit;

namespace Scheduling.Tests
{
	public class HolidayProviderTests
	{
		[Theory]
		[InlineData(2024, "01-01 01-15 02-19 05-27 06-19 07-04 09-02 10-14 11-11 11-28 12-25")]
		[InlineData(2025, "01-01 01-20 02-17 05-26 06-19 07-04 09-01 10-13 11-11 11-27 12-25")]
		public void GetHolidays_GivesFixedAndNthWeekdayHolidaysOfTheYear(int year, string dates)
		{
			Holiday[] holidays = new USHolidayProvider().GetHolidays(new DateTime(year, 1, 1), new DateTime(year, 12, 31));

			Assert.Equal(dates, string.Join(" ", holidays.Select(h => h.Date.ToString("MM-dd"))));
			Assert.All(holidays, h => Assert.Equal(h.Date, h.EndDate));
		}

		[Fact]
		public void GetHolidays_KeepsOnlyTheRangeAsked()
		{
			USHolidayProvider provider = new USHolidayProvider();

			Holiday[] november = provider.GetHolidays(new DateTime(2024, 11, 1), new DateTime(2024, 11, 30));
			Holiday[] yearEnd = provider.GetHolidays(new DateTime(2024, 12, 25, 18, 0, 0), new DateTime(2025, 1, 1));

			Assert.Equal(new[] { "Veterans Day", "Thanksgiving Day" }, november.Select(h => h.Title));
			Assert.Equal(new[] { new DateTime(2024, 12, 25), new DateTime(2025, 1, 1) }, yearEnd.Select(h => h.Date));
			Assert.Empty(provider.GetHolidays(new DateTime(2024, 11, 29), new DateTime(2024, 12, 24)));
		}
	}
}
