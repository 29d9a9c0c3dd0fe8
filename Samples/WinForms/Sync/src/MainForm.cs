/*
 * Keeps a year view in step with a scrolling calendar. Whenever the calendar scrolls, the year
 * view shows the calendar's first visible date and shades its visible dates with one shared date
 * style. Calendar selections are copied into the year view. Double-clicking a year-view date
 * scrolls the calendar to that date.
 */
using System; 
using System.Drawing; 

namespace MindFusion.Scheduling.WinForms.Samples.CS.Sync
{
  /// <summary>
  /// Demonstrates calendar synchronization.
  /// </summary>
  public partial class MainForm : BaseForm
  {
    #region Constructor

    public MainForm()
    {
      InitializeComponent(); 

			_year.MonthRangeSettings.HeaderStyle = MonthRangeHeaderStyles.None;
			_year.MonthSettings.HeaderStyle = MonthHeaderStyles.Title;
			_year.MonthSettings.MainHeaderHeight = 20;

			_calendar.WeekRangeSettings.Style.HeaderTextShadowStyle = ShadowStyle.Solid;

			DateTime firstDay = DateTime.Now.Date;
			// 365*24*60*60 is 31,536,000 seconds, which fits in an int before it is multiplied by
			// the long TicksPerSecond, so the range ends 365 days after today.
			DateTime lastDay = firstDay + new TimeSpan(365 * 24 * 60 * 60 * TimeSpan.TicksPerSecond);
			_calendar.Date = firstDay;
			_calendar.EndDate = lastDay;
			_calendar.AllowInplaceEdit = false;

			_calendar.Selection.Changed += new EventHandler(Selection_Changed);

			_visibleRangeStyle =	new DateStyle();
			_visibleRangeStyle.Style = new Scheduling.Style();
			_visibleRangeStyle.Style.Brush = new MindFusion.Drawing.SolidBrush(Color.LightSlateGray);
			_visibleRangeStyle.Style.HeaderTextColor = Color.Yellow;
			// Only this one style is added; UpdateYearView moves its From and To instead of adding
			// new styles.
			_year.DayStyles.Add(_visibleRangeStyle);
			
			UpdateYearView();
    }

		#endregion

		#region Event handling

		private void _calendar_Scroll(object sender, EventArgs e)
		{
			UpdateYearView();
		}

		void Selection_Changed(object sender, EventArgs e)
		{
			// An empty selection returns early and leaves the year view's selection as it was.
			if (_calendar.Selection.IsEmpty)
				return; 

			_year.Selection.Set(
				_calendar.Selection.Ranges[0],
				_calendar.Selection.Ranges[1]);
		}

		#endregion

		void UpdateYearView()
		{
			DateTime firstDate = _calendar.GetFirstVisibleDate();
			DateTime lastDate = _calendar.GetLastVisibleDate();
			_visibleRangeStyle.From = firstDate;
			_visibleRangeStyle.To = lastDate;
			_year.Date = firstDate;
		}

		private void _year_DateClick(object sender, ResourceDateEventArgs e)
		{
			// Single clicks do nothing; two or more clicks move the calendar.
			if (e.Clicks > 1)
			{
				_calendar.EnsureVisible(e.Date);
				_calendar.Invalidate();
				// EnsureVisible may have scrolled the calendar, so the shaded range is updated
				// again.
				this.UpdateYearView();
			}	
		}
  }
}
