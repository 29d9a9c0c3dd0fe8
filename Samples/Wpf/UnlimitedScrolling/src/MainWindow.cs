/*
 * Scrolling the calendar to either end moves its date range a week earlier or later, so the view
 * seems unlimited. The constructor widens the range and starts the scroll position at 1.
 * calendar_VScroll then shifts Date and EndDate together when a scroll reaches 0 or the scrollbar
 * Maximum, and sets the position back near that end.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace MindFusion.Scheduling.Wpf.Samples.CS.UnlimitedScrolling
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow: Window
    {
        public MainWindow()
        {
            InitializeComponent();

            calendar.EndDate += TimeSpan.FromDays(20);
            // Starting at 1 rather than 0 leaves the top one step away, so the first upward scroll
            // can reach 0 and shift the range.
            calendar.VScrollPos = 1;
        }

        private void calendar_VScroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollEventType == ScrollEventType.SmallDecrement ||
                e.ScrollEventType == ScrollEventType.LargeDecrement)
            {
                if (e.NewValue == 0)
                {
                    // user scrolled the calendar to the very top — move the range a week back
                    calendar.Date -= TimeSpan.FromDays(7);
                    // Both ends move by the same seven days, so the span's length stays fixed.
                    calendar.EndDate -= TimeSpan.FromDays(7);
                    // Back to 1, not 0, so another step up reaches 0 again and goes a further week
                    // back.
                    calendar.VScrollPos = 1;
                }
            }
            if (e.ScrollEventType == ScrollEventType.SmallIncrement ||
              e.ScrollEventType == ScrollEventType.LargeIncrement)
            {
                ScrollBar scrollBar = e.Source as ScrollBar;
                if (e.NewValue == scrollBar.Maximum)
                {
                    calendar.Date += TimeSpan.FromDays(7);
                    calendar.EndDate += TimeSpan.FromDays(7);
                    calendar.VScrollPos = scrollBar.Maximum;
                }
            }

            // Repeats both edge checks when a scroll finishes, catching a thumb drag that ends at
            // an edge.
            if(e.ScrollEventType == ScrollEventType.EndScroll)
            {
                if (e.NewValue == 0)
                {
                    // user scrolled the calendar to the very top — move the range a week back
                    calendar.Date -= TimeSpan.FromDays(7);
                    calendar.EndDate -= TimeSpan.FromDays(7);
                    calendar.VScrollPos = 1;
                }

                ScrollBar scrollBar = e.Source as ScrollBar;
                if (e.NewValue == scrollBar.Maximum)
                {
                    calendar.Date += TimeSpan.FromDays(7);
                    calendar.EndDate += TimeSpan.FromDays(7);
                    calendar.VScrollPos = scrollBar.Maximum;
                }
            }
        }
    }
}
