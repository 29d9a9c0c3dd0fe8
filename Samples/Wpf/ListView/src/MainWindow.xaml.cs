/*
 * Fills a scheduling calendar with two weeks of sample appointments and lets a Tools menu change
 * the calendar's ListViewSettings. The constructor builds all data between BeginInit and EndInit.
 * Each time the Tools submenu opens, its check marks are read back from the current settings. Each
 * click handler then writes only the settings it owns. Nothing else is stored in the window, so
 * the settings object is the single shared state between the menu and the calendar.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

using MindFusion.Scheduling;
using Calendar = MindFusion.Scheduling.Wpf.Calendar;
using MindFusion.Scheduling.WinForms;

using Microsoft.Win32;

namespace MindFusion.Scheduling.Wpf.Samples.CS.ListView
{
	public partial class MainWindow : Window
	{
		public MainWindow()
		{
			// Must run first, because it loads the XAML that creates calendar1 and the menu items
			// used below.
			InitializeComponent();

			// Brackets the whole setup with the EndInit call at the end of the constructor, so the
			// date, format and items are applied as one batch.
			calendar1.BeginInit();
			// 27 October 2008 is a Monday, which matches the first day of week set on the next
			// line.
			calendar1.Date = new DateTime(2008, 10, 27);
			calendar1.DateTimeFormat.FirstDayOfWeek = DayOfWeek.Monday; 

			// add some appointments
			Appointment appointment = new Appointment();
			// First group spans 27 Oct to 3 Nov, seven days; the dates in HeaderText are plain
			// display text and are not derived from StartTime or EndTime.
			appointment.StartTime = new DateTime(2008, 10, 27);
			appointment.EndTime = new DateTime(2008, 11, 3); 
			appointment.HeaderText = "Naruto #35\nM 10/27 - F 11/10";
			// Within each week group the priorities are distinct and drop by one per item: 0 to -5
			// here, and 0 to -10 in the second group.
			appointment.Priority = 0; 
			calendar1.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2008, 10, 27);
			appointment.EndTime = new DateTime(2008, 11, 3); 
			appointment.HeaderText = "Dragon Ball #10\nM 10/27 - F 11/10";
			appointment.Priority = -1; 
			calendar1.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2008, 10, 27);
			appointment.EndTime = new DateTime(2008, 11, 3); 
			appointment.HeaderText = "Hikaru No Go #38\nM 10/27 - F 11/10";
			appointment.Priority = -2; 
			calendar1.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2008, 10, 27);
			appointment.EndTime = new DateTime(2008, 11, 3); 
			appointment.HeaderText = "MAR #5\nM 10/27 - F 11/10";
			appointment.Priority = -3; 
			calendar1.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2008, 10, 27);
			appointment.EndTime = new DateTime(2008, 11, 3); 
			appointment.HeaderText = "Pokemnon: Johto...\nM 10/27 - F 11/10";
			appointment.Priority = -4; 
			calendar1.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2008, 10, 27);
			appointment.EndTime = new DateTime(2008, 11, 3); 
			appointment.HeaderText = "One Piece\nM 10/27 - F 11/10";
			appointment.Priority = -5; 
			calendar1.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			// Second group starts exactly where the first group ends and covers 3 Nov to 10 Nov.
			appointment.StartTime = new DateTime(2008, 11, 3);
			appointment.EndTime = new DateTime(2008, 11, 10); 
			appointment.HeaderText = "Naruto #36\nM 11/6 - F 11/17";
			appointment.Priority = 0; 
			calendar1.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2008, 11, 3);
			appointment.EndTime = new DateTime(2008, 11, 10); 
			appointment.HeaderText = "Dragon Ball #11\nM 11/6 - F 11/17";
			appointment.Priority = -1; 
			calendar1.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2008, 11, 3);
			appointment.EndTime = new DateTime(2008, 11, 10); 
			appointment.HeaderText = "Hikaru No Go\nM 11/6 - F 11/17";
			appointment.Priority = -2; 
			calendar1.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2008, 11, 3);
			appointment.EndTime = new DateTime(2008, 11, 10); 
			appointment.HeaderText = "MAR #39\nM 11/6 - F 11/17";
			appointment.Priority = -3; 
			calendar1.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2008, 11, 3);
			appointment.EndTime = new DateTime(2008, 11, 10); 
			appointment.HeaderText = "Pokemon: Johto...\nM 11/6 - F 11/17";
			appointment.Priority = -4; 
			calendar1.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2008, 11, 3);
			appointment.EndTime = new DateTime(2008, 11, 10); 
			appointment.HeaderText = "One Piece\nM 11/6 - F 11/17";
			appointment.Priority = -5; 
			calendar1.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2008, 11, 3);
			appointment.EndTime = new DateTime(2008, 11, 10); 
			appointment.HeaderText = "Dragon Ball\nM 11/6 - F 11/17";
			appointment.Priority = -6; 
			calendar1.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2008, 11, 3);
			appointment.EndTime = new DateTime(2008, 11, 10); 
			appointment.HeaderText = "Hikaru No Go\nM 11/6 - F 11/17";
			appointment.Priority = -7; 
			calendar1.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2008, 11, 3);
			appointment.EndTime = new DateTime(2008, 11, 10); 
			appointment.HeaderText = "MAR\nM 11/6 - F 11/17";
			appointment.Priority = -8; 
			calendar1.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2008, 11, 3);
			appointment.EndTime = new DateTime(2008, 11, 10); 
			appointment.HeaderText = "Pokemon: Johto...\nM 11/6 - F 11/17";
			appointment.Priority = -9; 
			calendar1.Schedule.Items.Add(appointment);

			appointment = new Appointment();
			appointment.StartTime = new DateTime(2008, 11, 3);
			appointment.EndTime = new DateTime(2008, 11, 10); 
			appointment.HeaderText = "One Piece\nM 11/6 - F 11/17";
			appointment.Priority = -10; 
			calendar1.Schedule.Items.Add(appointment); 

			// Closes the BeginInit above; it must be reached for the batched setup to be applied.
			calendar1.EndInit(); 
		}

		/// <summary>
		/// Rebuilds every check mark from the live settings on each opening, so the menu stays
		/// correct even though the click handlers never touch IsChecked.
		/// </summary>
		private void _menuItemTools_SubmenuOpened(object sender, RoutedEventArgs e)
		{
			_menuItemToggleFreeDrag.IsChecked = calendar1.ListViewSettings.FreeDrag;
			// Tests one flag bit; for example, if HeaderStyles holds SubheaderPerCell plus other
			// styles, the AND leaves a nonzero value and the item is checked.
			_menuItemToggleSubHeaders.IsChecked = ((calendar1.ListViewSettings.HeaderStyles & ListViewHeaderStyles.SubheaderPerCell) != 0);

			// The snap items act as a group: with snapping off only Cell is checked. With snapping
			// on, at most one of Second, Hour or Day is checked, and none is if SnapUnit is
			// another unit.
			_menuItemSnapToCell.IsChecked = !calendar1.ListViewSettings.EnableSnapping;
			_menuItemSnapToSecond.IsChecked = calendar1.ListViewSettings.EnableSnapping && calendar1.ListViewSettings.SnapUnit == TimeUnit.Second;
			_menuItemSnapToHour.IsChecked = calendar1.ListViewSettings.EnableSnapping && calendar1.ListViewSettings.SnapUnit == TimeUnit.Hour;
			_menuItemSnapToDay.IsChecked = calendar1.ListViewSettings.EnableSnapping && calendar1.ListViewSettings.SnapUnit == TimeUnit.Day;
		}

		private void _menuItemToggleFreeDrag_Click(object sender, RoutedEventArgs e)
		{
			// Inverts FreeDrag; the check mark follows the next time the submenu opens.
			if(calendar1.ListViewSettings.FreeDrag)
				calendar1.ListViewSettings.FreeDrag = false;
			else
				calendar1.ListViewSettings.FreeDrag = true;
		}

		private void _menuItemToggleSubHeaders_Click(object sender, RoutedEventArgs e)
		{
			// toggle the subheader day on and off
			ListViewHeaderStyles styles = calendar1.ListViewSettings.HeaderStyles;
			// Flips only the SubheaderPerCell bit and keeps every other header style bit as it
			// was.
			if((styles & ListViewHeaderStyles.SubheaderPerCell) == 0)
				styles |= ListViewHeaderStyles.SubheaderPerCell;
			else
				styles &= ~ListViewHeaderStyles.SubheaderPerCell;
			// The enum is a value type, so the edited local copy must be assigned back for the
			// change to take effect.
			calendar1.ListViewSettings.HeaderStyles = styles;
		}

		private void _menuItemSnapToCell_Click(object sender, RoutedEventArgs e)
		{
			// Cell snapping is expressed as snapping disabled; SnapUnit is left unchanged and is
			// overwritten by the next unit choice.
			calendar1.ListViewSettings.EnableSnapping = false;
		}

		private void _menuItemSnapToSecond_Click(object sender, RoutedEventArgs e)
		{
			// Both properties are set, because the menu state read on opening depends on
			// EnableSnapping and SnapUnit together.
			calendar1.ListViewSettings.EnableSnapping = true;
			calendar1.ListViewSettings.SnapUnit = TimeUnit.Second;
		}

		private void _menuItemSnapToHour_Click(object sender, RoutedEventArgs e)
		{
			// Same pattern as the Second item, with hours as the unit.
			calendar1.ListViewSettings.EnableSnapping = true;
			calendar1.ListViewSettings.SnapUnit = TimeUnit.Hour;
		}

		private void _menuItemSnapToDay_Click(object sender, RoutedEventArgs e)
		{
			// Same pattern as the Second item, with days as the unit.
			calendar1.ListViewSettings.EnableSnapping = true;
			calendar1.ListViewSettings.SnapUnit = TimeUnit.Day;
		}
	}
}
