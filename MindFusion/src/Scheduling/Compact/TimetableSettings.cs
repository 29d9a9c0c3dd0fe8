using System;

using System.ComponentModel;
using System.Drawing;

namespace MindFusion.Scheduling.Compact
{
	/// <summary>
	/// Contains all configurable properties of <see cref="Timetable" /> views.
	/// </summary>
	[ TypeConverter("\r\n      System.ComponentModel.ExpandableObjectConverter, System,\r\n      Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\r\n    ")]
	public sealed partial class TimetableSettings : ViewSettings
	{
		#region Miscellaneous IViewSettings properties

		/// <summary>
		/// Gets or sets the default visual appearence of calendar elements.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ Description("The default visual appearance of calendar elements.")]
		public override Style Style
		{
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the style of the timeline header.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ Description("The style of the timeline header.")]
		public Style TimelineStyle
		{
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the style of a time segment cell.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ Description("The style of a time segment cell.")]
		public Style CellStyle
		{
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the style of cells in the work time interval.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[ Description("The style of cells in the work time interval.")]
		public Style WorkTimeCellStyle
		{
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the size of the timeline header.
		/// </summary>
		[ Description("The size of the timeline header.")]
		[ RefreshProperties(RefreshProperties.Repaint) ]
		public int TimelineSize
		{
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the size of the main header.
		/// </summary>
		[ Description("The size of the main header.")]
		[ RefreshProperties(RefreshProperties.Repaint) ]
		public int MainHeaderSize
		{
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the size of the secondary header.
		/// </summary>
		[ Description("The size of the secondary header.")]
		[ RefreshProperties(RefreshProperties.Repaint) ]
		public int SubHeaderSize
		{
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the size of time cells.
		/// </summary>
		[ Description("The size of time cells.")]
		[ RefreshProperties(RefreshProperties.Repaint) ]
		public int CellSize
		{
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the custom brush that is used to fill the header displaying all-day items.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ Browsable(false) ]
		public MindFusion.Drawing.Brush DayHeaderBrush
		{
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the custom brush that is used to fill info header.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ Browsable(false) ]
		public MindFusion.Drawing.Brush InfoHeaderBrush
		{
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the start time of the timetable, expressed in minutes since the beginning of the day.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("The start time of the timetable, expressed in minutes since the beginning of the day.") ]
		public int StartTime
		{
			// Measured in minutes from midnight, so 480 means 8:00 and 1080 means 18:00.
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the end time of the timetable, expressed in minutes since the beginning of the day.
		/// </summary>
		[ Description("The end time of the timetable, expressed in minutes since the beginning of the day.")]
		[ RefreshProperties(RefreshProperties.Repaint)]
		public int EndTime
		{
			// Uses the same minute scale as StartTime, so a view from 8:00 to 18:00 spans 1080 -
			// 480 = 600 minutes.
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets the time length of a single cell in a timetable view, accurate to the nearest second.
		/// </summary>
		[ Description("The time length of a single cell in a timetable view, accurate to the nearest second.")]
		[ RefreshProperties(RefreshProperties.Repaint)]
		public TimeSpan CellTime
		{
			// With StartTime 480, EndTime 1080 and a 30-minute CellTime, the range holds 600 / 30
			// = 20 cells.
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets the start hour of the work time interval.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("The start hour of the work time interval.")]
		public int WorkTimeStartHour
		{
			// Counted in whole hours, unlike StartTime and EndTime, which count minutes.
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets the end hour of the work time interval.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("The end hour of the work time interval.")]
		public int WorkTimeEndHour
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets how to format and display minutes.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies how to format and display minutes.")]
		public MinuteFormat MinuteFormat
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether the AM and PM suffixes are displayed.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether the AM and PM suffixes are displayed.")]
		public State ShowAM
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether to use a 12 or a 24 hour format.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether to use a 12-hour format.")]
		public State TwelveHourFormat
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether to display minutes in the hour headers of the timetable timeline.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether to display the minutes of each hour in the timeline header "+
		"when it displays whole hour cells.")]
		public State ShowMinutesInHourHeaders
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether to indicate the current time in the timeline.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether to indicate the current time in the timeline.")]
		public State ShowCurrentTime
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets the color used to mark the current time in the timeline.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("The color used to mark the current time in the timeline.")]
		public System.Drawing.Color NowColor
		{
			set
			{ 
			}
		}

		#endregion

		#region Properties inherited from ICompactViewExtensionSettings

		/// <summary>
		/// Gets the dates visualized in the timetable.
		/// </summary>
		/// <remarks>
		/// The timetable will show only dates that exist in the collection,
		/// regardles of the view mode.
		/// </remarks>
		[ Description("A collection of all dates visualized in the timetable.")]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Content) ]
		public DateCollection Dates
		{
			// Returns the stored collection itself rather than a copy, so callers add or remove
			// dates on this instance and there is no setter to swap it.
			get { return dateSet; }
		}

		/// <summary>
		/// Gets or sets the number of columns visible in the view.
		/// </summary>
		/// <remarks>
		/// The original status of <see cref="Scheduling.ViewSettings.AutoSizeColumns" />
		/// property is preserved when you set this property.
		/// To reset the value of this property, set VisibleColumns to zero.
		/// </remarks>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("The number of columns visible in the view.")]
		public int VisibleColumns
		{
			// Zero is the reset value named in the remarks above.
			set
			{ 
			}
		}
	
		#endregion

		#region Timetable properties

		/// <summary>
		/// Gets or sets whether the header displaying all-day items is visible.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether to show the header displaying all-day items.")]
		public State ShowDayHeader
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether the info header is visible.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether to show the info header.")]
		public State ShowInfoHeader
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets the minimum height of the header displaying all-day items.
		/// </summary>
		/// <remarks>
		/// Use this property instead of DayHeaderSize, which property returns the 
		/// calculated size of the header.
		/// </remarks>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("The minimum size of the header displaying all-day items.")]
		public int DayHeaderMinSize
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets the size of the info header.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("The size of the info header.")]
		public int InfoHeaderSize
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets how many all day items to display at a time.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("The maximum number of all day items visible in the columns header at a time.") ]
		public int MaxAllDayItems
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether the users can resize timetable columns.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether the users can resize timetable columns.")]
		public State AllowResizeColumns
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets the string which defines how to present a date in 
		/// the columns headers of the timetable.
		/// </summary>
		/// <value>The default value is "dd MMMM". <br />
		/// The value of the property must not be null (Nothing in Visual Basic)
		/// </value>
		/// <remarks>The format of the dates is the same
		/// as for <see langword="DateTime.ToString" /> method.
		/// Because the timetable always displays one date per column
		/// it is not valid to specify year format in this string. <br />
		/// The day-of-week format qualifiers (such as ddd) 
		/// are ignored. They are replaced with a timetable-specific format
		/// for day of the week (shown at the top of the column). <br />
		/// For example, given the format "ddd MMMM" and 2004/1/31 as the date 
		/// the result in the header would be "Sat 31 January". </remarks>
		[ Description("Specifies how to format and display dates in the timetable header.")]
		[ RefreshProperties(RefreshProperties.Repaint)]
		public string HeaderDateFormat
		{
			// The remarks above say this must not be null and should hold no year format, since
			// each column shows one date.
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets the smallest possible width of schedule colums.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("The smallest size allowed for timetable columns.")]
		public int MinColumnSize 
		{ 
			set 
			{ 
			}
		}

		/// <summary>
		/// Gets or sets the smallest size (in cells) that an item is allowed to have.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("The smallest size allowed for schedule items.")]
		public int MinItemSize 
		{ 
			set 
			{ 
			}
		}

		/// <summary>
		/// Gets or sets the largest size (in cells) that an item is allowed to have.
		/// </summary>
		public int MaxItemSize 
		{ 
			set 
			{ 
			}
		}

		/// <summary>
		/// Gets or sets size of the band displayed on the left side of the Timetable view.
		/// </summary>
		/// <remarks>The band displays the time length represented by the corresponding cells.</remarks>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("The size of the bands displayed on the left/top side of each schedule column.")]
		public int ColumnBandSize
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether the Timetable view displays naviagtion buttons.
		/// </summary>
		/// <remarks>Navigation buttons are used to scroll visible dates ahead and back.</remarks>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether the Timetable view displays navigation buttons.")]
		public State ShowNavigationButtons
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether to display 'more items' icon in the timeline header.
		/// </summary>
		/// <remarks>The 'more items' icon is displayed when some items in a timetable
		/// column are not currently visible.</remarks>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether to display a 'more items' icon in the timeline header when some items in a timetable column are not currently visible.")]
		public State ShowMoreItemsCue
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets the orientation of the Timetable view relative to timeline's position.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("The orientation of the Timetable view.")]
		public Orientation Orientation
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether to use the associated zoom factor or the fixed cell height when
		/// displaying cells.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether to use the associated zoom factor or the fixed cell height when displaying cells.")]
		public State UseZoom
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets the zoom factor.
		/// </summary>
		/// <remarks>Use this property when UseZoom is set to State.True.</remarks>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies the zoom factor when zoom is enabled.")]
		public int ZoomFactor
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets the string used to format times in the timeline.
		/// </summary>
		/// <remarks>
		/// The format must be valid for usage with a <see cref="DateTime" /> value.
		/// For example, any of the following formats could be used:
		/// <list type="bullet">
		/// <item>"h:mm"</item>
		/// <item>"hh:mm:ss"</item>
		/// <item>"H:mm:ss"</item>
		/// <item>"HH:mm:ss"</item>
		/// </list>
		/// </remarks>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("The string to use when formatting times in the timeline.")]
		public string GeneralFormat
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether hours displayed in the timeline are grouped.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether hours displayed in the timeline are grouped.")]
		public State GroupHours
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether work time should be displayed with different style.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether the work time should be displayed with different style.")]
		public State ShowWorkTime
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether a click on the column's header will select the whole day.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether the whole day is selected when the user clicks in the column's header.")]
		public State SelectWholeDayOnHeaderClick
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets the numbers of days to scroll when the user clicks the navigation buttons.
		/// </summary>
		[ Description("The number of days to scroll when the user clicks the navigation buttons.")]
		public int ScrollStep 
		{
			set
			{
			}
		}

		/// <summary>
		/// Gets or sets whether grouping (if enabled)  will be performed first by the resource
		/// and then by the date.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether grouping (if enabled) will be performed first by the resource, and then by the date.")]
		public State ReverseGrouping
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether padding should be enabled.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether padding should be enabled.")]
		public State ShowPadding
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether custom snapping is enabled.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="SnapInterval" /> method to specify the time interval
		/// which should be used for snapping.
		/// </remarks>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether custom snapping is enabled.")]
		public State EnableSnapping
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets the time interval which should be used when the custom snapping is enabled.
		/// </summary>
		/// <remarks>The time interval must be enabled with the 
		/// <see cref="EnableSnapping" /> property.</remarks>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("The custom snap interval.")]
		public TimeSpan SnapInterval
		{
			// Takes effect together with EnableSnapping, as the remarks above state.
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether and when the active (selected) item should ignore collisions.
		/// </summary>
		/// <remarks>Use this property when you want the active item 
		/// to overlap other items.</remarks>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether and when the active (selected) item should ignore collisions.")]
		public ItemAction ExpandActiveItemOn
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether items longer than 24 hours are displayed in the day header.
		/// </summary>
		/// <remarks>When set to State.False, such items are not displayed at all.</remarks>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether items longer than 24 hours are displayed in the day header.")]
		public State EnableDayItems
		{
			set
			{ 
			}
		}
     
		/// <summary>
		/// Gets or sets whether the spans of items which are displayed
		/// need to be drawn in their corresponding column's band
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether item time spans are also drawn in the left band of the corresponding column.")]
		public State ShowItemSpans
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets the distance between first item in a timetable column
		/// and the upper bound (side) of the column cell that matches the band of the left
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("The distance between the first item and its adjoining cell side.")]
		public int ItemOffset
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether the Timetable view will automatically scroll
		/// one day forth and back when the user moves the mouse at the top or
		/// at the bottom of the view
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether the Timetable view will automatically scroll one day forth and back when the user moves the mouse at the top or at the bottom of the view.")]
		public State EnableAutoDayChange
		{
			set
			{ 
			}
		}

		/// <summary>
		/// Gets or sets whether item collisions processing is enabled.
		/// </summary>
		[ RefreshProperties(RefreshProperties.Repaint)]
		[ Description("Specifies whether item collisions processing is enabled.")]
		public State EnableCollisions
		{
			set
			{ 
			}
		}
		#endregion

		/// <summary>
		/// Initializes a new  instance of TimetableSettings class.
		/// </summary>
		public TimetableSettings()
		{
		}

	}
}
