/*
 * Holds the state of an editable theme in fields that start from defaults: a Standard base theme,
 * the Timetable view, and Unspecified for the tri-state selection options. The constructor fills
 * the settings objects for each view from an Exporter's factory methods, then changes the resource
 * view's three timeline rows. The two public properties write their backing field only when the
 * new value differs.
 */
using System;
using System.Drawing;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.Windows.Forms;


using MindFusion.Scheduling;




namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
 public partial class EditableTheme
 {
  
  private event EventHandler ChangeComplete;

  string _name = null;
  ThemeType _baseTheme = ThemeType.Standard;

  CalendarView _view = CalendarView.Timetable;

  ControlAppearance _controlAppearance = ControlAppearance.Unspecified;
  ControlStyle _controlStyle = null;
  ListViewSettings _listViewSettings = null;
  ItemSettings _itemSettings = null;
  MonthRangeSettings _monthRangeSettings = null;
  MonthSettings _monthSettings = null;
  ResourceViewSettings _resourceViewSettings = null;
  State _selectionAllowMultiple = State.Unspecified;
  State _selectionEnabled = State.Unspecified;
  State _selectionContinuous = State.Unspecified;
  /// <summary>
  /// Unlike the other settings objects, this style is built here directly rather than by the
  /// Exporter.
  /// </summary>
  MindFusion.Scheduling.Style _selectionSelectedElementsStyle = new MindFusion.Scheduling.Style();
  SelectionStyle _selectionStyle = SelectionStyle.Unspecified;
  TimetableSettings _timetableSettings = null;
  WeekRangeSettings _weekRangeSettings = null;



  public ControlAppearance ControlAppearance
  {
   get { return _controlAppearance; }
   set
   {
    if (_controlAppearance != value)
    {
     _controlAppearance = value;
    }
   }
  }


  public SelectionStyle SelectionStyle
  {
   get { return _selectionStyle; }
   set
   {
    if (_selectionStyle != value)
    {
     _selectionStyle = value;
    }
   }
  }

  public EditableTheme()
  {
   Exporter exporter = new Exporter();
   _controlStyle = exporter.CreateControlStyle();
   _listViewSettings = exporter.CreateListViewSettings();
   _itemSettings = exporter.CreateItemSettings();
   _monthRangeSettings = exporter.CreateMonthRangeSettings();
   _monthSettings = exporter.CreateMonthSettings();
   _resourceViewSettings = exporter.CreateResourceViewSettings();
   // Top, middle and bottom rows then show year ("yyyy"), full month name ("MMMM") and day number
   // with abbreviated day name ("d ddd", such as "5 Mon"). The bottom row's unit is not set here
   // and keeps whatever the Exporter gave it.
   _resourceViewSettings.BottomTimelineSettings.Format = "d ddd";
   _resourceViewSettings.MiddleTimelineSettings.Format = "MMMM";
   _resourceViewSettings.MiddleTimelineSettings.Unit = TimeUnit.Month;
   _resourceViewSettings.TopTimelineSettings.Format = "yyyy";
   _resourceViewSettings.TopTimelineSettings.Size = 30;
   _resourceViewSettings.TopTimelineSettings.Unit = TimeUnit.Year;
   _timetableSettings = exporter.CreateTimetableSettings();
   _weekRangeSettings = exporter.CreateWeekRangeSettings();
  }
 }
}
