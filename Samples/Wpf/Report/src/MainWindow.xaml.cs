namespace MindFusion.Scheduling.Wpf.Samples.CS.Report
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using MindFusion.Scheduling;
    using MindFusion.Scheduling.Reporting;
    using MindFusion.Scheduling.Wpf;

    /// <summary>
    /// This application shows how to customize the styles of the appointments
    /// paginated and printed by a Report object.
    /// </summary>
    public partial class MainWindow : Window
    {
        // Report object.
        Report report;


		/// <summary>
		/// Initializes the application.
		/// </summary>
		public MainWindow()
		{
			InitializeComponent();

			// Add 2 columns, after that create 3 resources and
			// display the schedule in typed grouping mode.
			calendar.BeginInit();
			for (int i = 0; i < 2; i++)
				calendar.TimetableSettings.Dates.Add(DateTime.Today.AddDays(i + 1));

			calendar.ItemContacts.Add(new Contact { FirstName = "Norman", LastName = "Wright", Name = "Norman Wright" });
			calendar.ItemContacts.Add(new Contact { FirstName = "John", LastName = "Nelson", Name = "John Nelson" });
			calendar.ItemContacts.Add(new Contact { FirstName = "Mark", LastName = "Parker", Name = "Mark Parker" });
			calendar.GroupType = WinForms.GroupType.GroupByContacts;
			calendar.TimetableSettings.SubHeaderSize = 32;
            calendar.EndInit();

			// Create a Report object for the schedule.
			// Add 3 columns showing the start time, duration and subject of the appointments.
			// Register QueryText and QueryStyle event handlers. The first one will
			// format the text representation of the Start Time and Duration columns.
			// The second event handler will paint the appointments with a specific
			// duration red.
			report = new Report(calendar.Schedule);

			ReportColumn column = report.CreateColumn();
			column.Property = "HeaderText";
			column.Header = "Appointment";
			column.Width = 100;

			column = report.CreateColumn();
			column.Property = "StartTime";
			column.Header = "From";
			column.Width = 40;
			column.Sort = Sort.Ascending;
			column.SortPriority = 2;
			column.ContentStyle.Background = new SolidColorBrush(Color.FromArgb(255, 245, 245, 255));
			column.AlternativeContentStyle.Background = new SolidColorBrush(Color.FromArgb(255, 230, 230, 255));

			column = report.CreateColumn();
			column.Property = "Duration";
			column.Header = "Duration";
			column.Width = 20;

			report.QueryText += new EventHandler<ReportQueryTextEventArgs>(report_QueryText);
			report.QueryStyle += new EventHandler<ReportQueryStyleEventArgs>(report_QueryStyle);

            report.Options.HeaderStyle.HorizontalContentAlignment = AlignmentX.Left;

			report.Options.HeaderStyle.Background =
				new LinearGradientBrush(
					new GradientStopCollection(
                    new GradientStop[] {
						new GradientStop(Color.FromArgb(255, 240, 240, 240), 0.0),
						new GradientStop(Color.FromArgb(255, 192, 192, 192), 1.0) }), 90);

			report.Options.HeaderStyle.TopBorderBrush = Brushes.WhiteSmoke;
			report.Options.HeaderStyle.TopBorderThickness = 1;
			report.Options.HeaderStyle.LeftBorderBrush = Brushes.WhiteSmoke;
			report.Options.HeaderStyle.LeftBorderThickness = 1;
			report.Options.HeaderStyle.BottomBorderBrush = Brushes.Gray;
			report.Options.HeaderStyle.BottomBorderThickness = 1;
			report.Options.HeaderStyle.RightBorderBrush = Brushes.Gray;
			report.Options.HeaderStyle.RightBorderThickness = 1;

			report.Options.ContentStyle.LeftBorderBrush = Brushes.WhiteSmoke;
			report.Options.ContentStyle.LeftBorderThickness = 1;
			report.Options.ContentStyle.RightBorderBrush = Brushes.LightGray;
			report.Options.ContentStyle.RightBorderThickness = 1;

			report.Options.GroupHeaderStyle.Background = new SolidColorBrush(Colors.LightGray);
			report.Options.GroupHeaderStyle.HorizontalContentAlignment = AlignmentX.Center;

			report.Options.AbsoluteColumnWidth = false;

			report.Options.GroupType = ReportGroupType.Contact;

            // These properties affect the output when it is (pre)viewed or printed.
			report.Options.DocumentName = "MindFusion.Scheduling Test Report";
			report.Options.HeaderSpacing = 0;
		}

		#region Updating

		/// <summary>
		/// Colors the duration cells of appointments longer than
		/// 4 hours in semi-transparent red.
		/// </summary>
		void report_QueryStyle(object sender, ReportQueryStyleEventArgs e)
		{
			if (e.Column.Property == "Duration" && customPaintDuration)
			{
				TimeSpan itemDuration = e.Item.EndTime - e.Item.StartTime;
				if (itemDuration > TimeSpan.FromHours(4))
				{
					e.Style = new ReportStyle
					{
						Background = new SolidColorBrush(Color.FromArgb(100, 255, 0, 0))
					};
				}
			}
		}

		/// <summary>
		/// Returns a string representation of the Duration and Start Time columns.
		/// </summary>
		void report_QueryText(object sender, ReportQueryTextEventArgs e)
		{
			if (e.Column.Property == "Duration")
			{
				TimeSpan itemDuration = e.Item.EndTime - e.Item.StartTime;
				e.Representation = string.Format("{0} hours", itemDuration.TotalHours);
			}
			else if (e.Column.Property == "StartTime")
			{
				e.Representation = ((DateTime)e.Value).ToString("d, MMM 'at' H:mm");
			}
		}

		/// <summary>
		/// Shows a print preview of the report.
		/// </summary>
        private void _menuItemPreview_Click(object sender, EventArgs e)
        {
            report.PrintPreview(DateTime.MinValue, DateTime.MaxValue);
        }

		/// <summary>
		/// Prints the report.
		/// </summary>
        private void _menuItemPrint_Click(object sender, EventArgs e)
        {
            report.Print(DateTime.MinValue, DateTime.MaxValue);
        }

		/// <summary>
		/// Creates random data in the schedule.
		/// </summary>
        private void _menuItemCreateAppointments_Click(object sender, RoutedEventArgs e)
        {
			// Create random data for the schedule
			string[] appSubjects = new string[] { "Visit the dentist","Meet Laura","Drive the kids to school",
				"Lunch with the colleagues","Laundry time","Dinner at the club","Get the mother-in-law from the airport","Pay a visit to the fitter",
				"Breakfast at the beach","Call the neighbours","Work meeting","Walk about the central park","Vacation"};
			Random rnd = new Random((int)DateTime.Now.Ticks);

			const int NumAppointments = 20;

			const int AppHoursMin = 1;
			const int AppHoursMax = 5;

			calendar.BeginInit();
			for (int i = 0; i < NumAppointments; i++)
			{
				Contact contact = calendar.ItemContacts[rnd.Next() % calendar.ItemContacts.Count];

				Appointment app = new Appointment();
				app.StartTime = calendar.TimetableSettings.Dates[0].Date.AddHours(rnd.Next() % (calendar.TimetableSettings.Dates.Count * 24));
				app.EndTime = app.StartTime.AddHours(AppHoursMin + rnd.Next() % AppHoursMax);
				app.Contacts.Add(contact);

				app.HeaderText = appSubjects[rnd.Next() % appSubjects.Length];
				calendar.Schedule.Items.Add(app);
			}
            calendar.EndInit();
        }

		/// <summary>
		/// This method will present a window with settings for the current report.
		/// Those settings are grouping, custom painting and visibility of the
		/// duration column and sort order.
		/// </summary>
        private void _menuItemOptions_Click(object sender, RoutedEventArgs e)
        {
            OptionsWindow options = new OptionsWindow();

            // Fill the options window with data from the existing Report object ...
            options.enableGrouping.IsChecked = report.Options.GroupType != ReportGroupType.NoGroup;
            options.customPaint.IsChecked = customPaintDuration;
            options.displayDuration.IsChecked = report.Columns[2].Visible;

            int primarySortState = 0;
            int secondarySortState = 0;

            for (int i = 0; i < report.Columns.Count; i++)
            {
                if (report.Columns[i].Sort != Sort.None)
                {
                    if (report.Columns[i].SortPriority == 2)
                        primarySortState = i + 1;
                    else
                        secondarySortState = i + 1;
                }
            }


            switch (primarySortState)
            {
                case 0:
                    options.sort0.IsChecked = true;
                    break;

                case 1:
                    options.sort1.IsChecked = true;
                    break;

                case 2:
                    options.sort2.IsChecked = true;
                    break;

                case 3:
                    options.sort3.IsChecked = true;
                    break;
            }

            switch (secondarySortState)
            {
                case 0:
                    options.sort4.IsChecked = true;
                    break;

                case 1:
                    options.sort5.IsChecked = true;
                    break;

                case 2:
                    options.sort6.IsChecked = true;
                    break;

                case 3:
                    options.sort7.IsChecked = true;
                    break;
            }

            options.ShowDialog();



            foreach (ReportColumn col in report.Columns)
            {
                col.Sort = Sort.None;
                col.SortPriority = 0;
            }

            if (options.sort1.IsChecked == true)
            {
                report.Columns[0].Sort = Sort.Ascending;
                report.Columns[0].SortPriority = 2;
            }

            else if (options.sort2.IsChecked == true)
            {
                report.Columns[1].Sort = Sort.Ascending;
                report.Columns[1].SortPriority = 2;
            }

            else if (options.sort3.IsChecked == true)
            {
                report.Columns[2].Sort = Sort.Ascending;
                report.Columns[2].SortPriority = 2;
            }

            if (options.sort5.IsChecked == true)
            {
                report.Columns[0].Sort = Sort.Ascending;
                report.Columns[0].SortPriority = 1;
            }

            else if (options.sort6.IsChecked == true)
            {
                report.Columns[1].Sort = Sort.Ascending;
                report.Columns[1].SortPriority = 1;
            }

            else if (options.sort7.IsChecked == true)
            {
                report.Columns[2].Sort = Sort.Ascending;
                report.Columns[2].SortPriority = 1;
            }

            // Now change the options of the Report object ...
            report.Options.GroupType = options.enableGrouping.IsChecked == true ? ReportGroupType.Contact : ReportGroupType.NoGroup;
            customPaintDuration = options.customPaint.IsChecked == true;
            report.Columns[2].Visible = options.displayDuration.IsChecked == true;
        }

		#endregion

	private bool customPaintDuration = true;
}
}
