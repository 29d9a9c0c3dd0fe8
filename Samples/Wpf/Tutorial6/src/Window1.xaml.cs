/*
 * Fills the calendar's schedule with a fixed set of sample appointments when one button is
 * clicked, and builds and previews a report over that schedule when the other is clicked. Both
 * handlers share only the calendar's Schedule: the report reads whatever items it holds at that
 * moment. It may be empty if the fill button was never pressed, or hold repeated copies if it was
 * pressed several times.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MindFusion.Scheduling;

namespace MindFusion.Scheduling.Wpf.Samples.CS.Tutorial6
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            // Loads the window's markup; both click handlers rely on the calendar control this
            // sets up.
            InitializeComponent();
        }

        /// <summary>
        /// Adds 21 appointments, each running from midnight to the next midnight. The one variable
        /// ap is pointed at a fresh Appointment before each block, so setting fields never changes
        /// one already added. Nothing checks for duplicates, so each click adds another full set.
        /// </summary>
        private void button2_Click(object sender, RoutedEventArgs e)
        {
			Appointment ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 27);
			ap.EndTime = new DateTime(2006, 3, 28);
			ap.HeaderText = "120 Alder Court (1)";
			// Appointments on the first day take priorities 0 down to -6 in turn, so each of these
			// seven has a distinct value.
			ap.Priority = 0;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 27);
			ap.EndTime = new DateTime(2006, 3, 28);
			ap.HeaderText = "45 Birch Lane (1)";
			ap.Priority = -1;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 27);
			ap.EndTime = new DateTime(2006, 3, 28);
			ap.HeaderText = "310 Cedar Walk (1)";
			ap.Priority = -2;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 27);
			ap.EndTime = new DateTime(2006, 3, 28);
			ap.HeaderText = "872 Dogwood Path (1)";
			ap.Priority = -3;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 27);
			ap.EndTime = new DateTime(2006, 3, 28);
			ap.HeaderText = "59 Elmwood Circle (1)";
			ap.Priority = -4;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 27);
			ap.EndTime = new DateTime(2006, 3, 28);
			ap.HeaderText = "1400 Fir Terrace (1)";
			ap.Priority = -5;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 27);
			ap.EndTime = new DateTime(2006, 3, 28);
			ap.HeaderText = "23 Grove Court (1)";
			ap.Priority = -6;
			calendar.Schedule.Items.Add(ap);

			// The start day varies from here on: most items stay on the first day, and a few move
			// to each of the next three days.
			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 28);
			ap.EndTime = new DateTime(2006, 3, 29);
			ap.HeaderText = "680 Hazel Lane (1)";
			ap.Priority = 0;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 27);
			ap.EndTime = new DateTime(2006, 3, 28);
			ap.HeaderText = "77 Ivy Road (17)";
			ap.Priority = 0;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 27);
			ap.EndTime = new DateTime(2006, 3, 28);
			ap.HeaderText = "915 Juniper Path (14)";
			ap.Priority = -1;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 27);
			ap.EndTime = new DateTime(2006, 3, 28);
			// These two appointments have no header text and priority -100, the lowest in the set.
			ap.HeaderText = "";
			ap.Priority = -100;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 27);
			ap.EndTime = new DateTime(2006, 3, 28);
			ap.HeaderText = "";
			ap.Priority = -100;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 29);
			ap.EndTime = new DateTime(2006, 3, 30);
			ap.HeaderText = "204 Kestrel Court (43)";
			ap.Priority = 0;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 27);
			ap.EndTime = new DateTime(2006, 3, 28);
			ap.HeaderText = "38 Linden Lane (?)";
			ap.Priority = -1;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 29);
			ap.EndTime = new DateTime(2006, 3, 30);
			ap.HeaderText = "501 Magnolia Circle (17)";
			ap.Priority = 0;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 27);
			ap.EndTime = new DateTime(2006, 3, 28);
			ap.HeaderText = "66 Nutmeg Terrace (6)";
			ap.Priority = 0;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 27);
			ap.EndTime = new DateTime(2006, 3, 28);
			ap.HeaderText = "742 Oakridge Court (16)";
			ap.Priority = -1;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 29);
			ap.EndTime = new DateTime(2006, 3, 30);
			ap.HeaderText = "19 Poplar Lane (7)";
			ap.Priority = 0;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 30);
			ap.EndTime = new DateTime(2006, 3, 31);
			ap.HeaderText = "830 Quince Path (16)";
			ap.Priority = 0;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 27);
			ap.EndTime = new DateTime(2006, 3, 28);
			ap.HeaderText = "412 Rowan Circle (21)";
			ap.Priority = 0;
			calendar.Schedule.Items.Add(ap);

			ap = new Appointment();
			ap.StartTime = new DateTime(2006, 3, 30);
			ap.EndTime = new DateTime(2006, 3, 31);
			ap.HeaderText = "95 Spruce Terrace (41)";
			ap.Priority = -1;
			calendar.Schedule.Items.Add(ap);
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
			// The report is bound to the live schedule, so it reflects the items present at the
			// time of this click.
			Reporting.Report report = new Reporting.Report(calendar.Schedule);

			// Starts as null and is reassigned by each CreateColumn call below; each column is set
			// up fully before the next is created.
			Reporting.ReportColumn column = null;

			column = report.CreateColumn();
			// Property names are plain strings, so renaming an appointment property will not be
			// caught by the compiler here.
			column.Property = "HeaderText";
			// The header column gets twice the width value of each time column (100 against 50).
			column.Width = 100;

			column = report.CreateColumn();
			column.Property = "StartTime";
			column.Width = 50;

			column = report.CreateColumn();
			column.Property = "EndTime";
			column.Width = 50;

			report.Options.AbsoluteColumnWidth = false;

			// DateTime.MinValue to DateTime.MaxValue covers every possible date, so no item is
			// left out because of when it occurs.
			report.PrintPreview(DateTime.MinValue, DateTime.MaxValue);
        }
    }
}
