using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;

using MindFusion.Drawing;


namespace MindFusion.Scheduling.WinForms
{
    ///<summary>
    /// Defines all settings that affect the Timetable view.
    ///</summary>
	public sealed class TimetableSettings : ViewSettings
	{
		private Style _style;
		private Style _cellStyle;
		private Style _workTimeCellStyle;
		private Style _timelineStyle;

		private int _timelineSize;
		private int _mainHeaderSize;
		private int _subHeaderSize;
		private int _cellSize;

        private MindFusion.Drawing.Brush _dayHeaderBrush;
        private MindFusion.Drawing.Brush _infoHeaderBrush;

        private int _startTime;
		private int _endTime;
		private TimeSpan _cellTime;
		private int _workTimeStartHour;
        private int _workTimeEndHour;

        private State _showAM;
		private State _showMinutesInHourHeaders;
		private State _showCurrentTime;
		private Color _nowColor;

		private DateCollection _dates;
		private int _visibleColumns;

		private State _showDayHeader;
		private State _showInfoHeader;
		private int _dayHeaderMinSize;
		private int _infoHeaderSize;

		private int _maxAllDayItems;
		private State _allowResizeColumns;

		private string _headerDateFormat;
		private int _minColumnSize;
		private int _minItemSize;
		private int _maxItemSize;
		private int _columnBandSize;
		private State _showNavigationButtons;
		private State _showMoreItemsCue;
		private Orientation _orientation;
		private State _useZoom;
		private int _zoomFactor;
		private string _generalFormat;
		private MinuteFormat _minuteFormat;
		private State _twelveHourFormat;
		private State _groupHours;
		private State _showWorkTime;
		private State _selectWholeDayOnHeaderClick;
		private int _scrollStep;
		private State _reverseGrouping;
		private State _showPadding;

		private State _enableSnapping;
		private TimeSpan _snapInterval;
		private ItemAction _expandActiveItemOn;
		private State _enableDayItems;
		private State _showItemSpans;
		private int _itemOffset;
        private State _enableAutoDayChange;
        private State _enableCollisions;

		/// <summary>
		/// Every value field starts at a -1, Unspecified, null, Empty, or -1-tick sentinel. The
		/// getters read a sentinel as "not set here" and fall back to the theme, then to a built-in
		/// default. Each setter accepts the sentinel to return a value to that fallback.
		/// </summary>
		internal TimetableSettings(Calendar calendar) : base(calendar)
		{
			// this internal (private) constructor is used to create the default values of a timetable, these values are composed from defaults 
			// defined in the scheduling component itself the options of the current theme (if any)
			_timelineSize = -1;
			_mainHeaderSize = -1;
			_subHeaderSize = -1;
			_cellSize = -1;
			_dayHeaderBrush = null;	
			_infoHeaderBrush = null;

			_startTime = -1;
			_endTime = -1;			
			_cellTime = new TimeSpan(-1L);
			_workTimeStartHour = -1;
            _workTimeEndHour = -1;

			_showAM = State.Unspecified;
			_showMinutesInHourHeaders = State.Unspecified;
			_showCurrentTime = State.Unspecified;
			_nowColor = Color.Empty;

			_visibleColumns = -1;

            _showDayHeader = State.Unspecified;
            _showInfoHeader = State.Unspecified;
            _dayHeaderMinSize = -1;
            _infoHeaderSize = -1;

            _maxAllDayItems = -1;
            _allowResizeColumns = State.Unspecified;

            _headerDateFormat = null;
            _minColumnSize = -1;
            _minItemSize = -1;
            _maxItemSize = -1;
            _columnBandSize = -1;
            _showNavigationButtons = State.Unspecified;
            _showMoreItemsCue = State.Unspecified;
            _orientation = Orientation.Unspecified;
            _useZoom = State.Unspecified;
            _zoomFactor = -1;
        	_generalFormat = null;
			_minuteFormat = MinuteFormat.Unspecified;
			_twelveHourFormat = State.Unspecified;
			_groupHours = State.Unspecified;
			_showWorkTime = State.Unspecified;
			_selectWholeDayOnHeaderClick = State.Unspecified;
			_scrollStep = -1;
			_reverseGrouping = State.Unspecified;
			_showPadding = State.Unspecified;

			_enableSnapping = State.Unspecified;
			_snapInterval = new TimeSpan(-1L);
			_expandActiveItemOn = ItemAction.Unspecified;
			_enableDayItems = State.Unspecified;
			_showItemSpans = State.Unspecified;
			_itemOffset = -1;
            _enableAutoDayChange = State.Unspecified;
            _enableCollisions = State.Unspecified;

			// Without a calendar there is no theme to cascade from, and no date collection is
			// created. Dates, ShouldSerializeDates, ResetDates and GetKeyOffset assume one exists.
			if (calendar != null)
			{
				_dates = new DateCollection();
				// Changing the dates alters which columns exist, so it forces a full rebuild, not
				// just a repaint.
				_dates.Changed += new EventHandler(OnDatesChanged);

				// the various style properties represent combinations of Unspecified and non-Unspecified values for drawing
				// an area of the control. Attempts to get the actual value of such a property from within this class will
				// return the value in the theme, if the theme is unspecified the control will look for a default value, if
				// the default is Unspecified itself a default will be taken from the control
				_style = new Style(calendar.GetTheme().TimetableSettings.Style);
				// Each style copies from its theme style and subscribes to Changed, so edits to
				// any of them repaint the timetable.
				_style.Changed += new EventHandler(OnStyleChanged);
				_cellStyle = new Style(calendar.GetTheme().TimetableSettings.CellStyle);
				_cellStyle.Changed += new EventHandler(OnStyleChanged);
				_workTimeCellStyle = new Style(calendar.GetTheme().TimetableSettings.WorkTimeCellStyle);
				_workTimeCellStyle.Changed += new EventHandler(OnStyleChanged);
				_timelineStyle = new Style(calendar.GetTheme().TimetableSettings.TimelineStyle);
				_timelineStyle.Changed += new EventHandler(OnStyleChanged);

				// On a theme change, OnThemeChanged re-points the four styles at the new theme's
				// styles so their unset values follow it.
				calendar.ThemeChanged += new EventHandler(OnThemeChanged);
			}
			else
			{
				_style = new Style();
				_cellStyle = new Style();
				_workTimeCellStyle = new Style();
				_timelineStyle = new Style();
			}
		}

		/// <summary>
		/// This is true when any property or style differs from its fallback, so the whole settings
		/// object needs to be persisted.
		/// </summary>
		internal bool ShouldSerialize()
		{            
			return ShouldSerializeAllowResizeColumns() ||
				ShouldSerializeCellSize() ||
				ShouldSerializeCellStyle() ||
				ShouldSerializeCellTime() ||
				ShouldSerializeColumnBandSize() ||
				ShouldSerializeDayHeaderBrush() ||
				ShouldSerializeDayHeaderMinSize() ||
				ShouldSerializeDates() ||
				ShouldSerializeEnableCollisions() ||
				ShouldSerializeEnableAutoDayChange() ||
				ShouldSerializeEnableDayItems() ||
				ShouldSerializeEnableSnapping() ||
				ShouldSerializeEndTime() ||
				ShouldSerializeExpandActiveItemOn() ||
				ShouldSerializeGeneralFormat() ||
				ShouldSerializeGroupHours() ||
				ShouldSerializeHeaderDateFormat() ||
				ShouldSerializeInfoHeaderBrush() ||
				ShouldSerializeInfoHeaderSize() ||
				ShouldSerializeItemOffset() ||
				ShouldSerializeMainHeaderSize() ||
				ShouldSerializeMaxAllDayItems() ||
				ShouldSerializeMaxItemSize() ||
				ShouldSerializeMinColumnSize() ||
				ShouldSerializeMinItemSize() ||
				ShouldSerializeMinuteFormat() ||
				ShouldSerializeNowColor() ||
				ShouldSerializeOrientation() ||
				ShouldSerializeReverseGrouping() ||
				ShouldSerializeScrollStep() ||
				ShouldSerializeSelectWholeDayOnHeaderClick() ||
				ShouldSerializeShowAM() ||
				ShouldSerializeShowCurrentTime() ||
				ShouldSerializeShowDayHeader() ||
				ShouldSerializeShowInfoHeader() ||
				ShouldSerializeShowItemSpans() ||
				ShouldSerializeShowMinutesInHourHeaders() ||
				ShouldSerializeShowMoreItemsCue() ||
				ShouldSerializeShowNavigationButtons() ||
				ShouldSerializeShowPadding() ||
				ShouldSerializeShowWorkTime() ||
				ShouldSerializeSnapInterval() ||
				ShouldSerializeStartTime() ||
				ShouldSerializeStyle() ||
				ShouldSerializeSubHeaderSize() ||
				ShouldSerializeTimelineSize() ||
				ShouldSerializeTimelineStyle() ||
				ShouldSerializeTwelveHourFormat() ||
				ShouldSerializeUseZoom() ||
				ShouldSerializeVisibleColumns() ||
				ShouldSerializeWorkTimeCellStyle() ||
				ShouldSerializeWorkTimeEndHour() ||
				ShouldSerializeWorkTimeStartHour() ||
				ShouldSerializeZoomFactor();
		}

		/// <summary>
		/// Each reset goes through the public setter with the sentinel value, so every change
		/// raises its own update notification.
		/// </summary>
		internal void Reset()
		{
			ResetAllowResizeColumns();
			ResetCellSize();
			ResetCellStyle();
			ResetCellTime();
			ResetColumnBandSize();
			ResetDates();
			ResetDayHeaderBrush();
			ResetDayHeaderMinSize();
            ResetEnableCollisions();
            ResetEnableAutoDayChange();
			ResetEnableDayItems();
			ResetEnableSnapping();
			ResetEndTime();
			ResetExpandActiveItemOn();
			ResetGeneralFormat();
			ResetGroupHours();
			ResetHeaderDateFormat();
			ResetInfoHeaderBrush();
			ResetInfoHeaderSize();
			ResetItemOffset();
			ResetMainHeaderSize();
			ResetMaxAllDayItems();
			ResetMaxItemSize();
			ResetMinColumnSize();
			ResetMinItemSize();
			ResetMinuteFormat();
			ResetNowColor();
			ResetOrientation();
			ResetReverseGrouping();
			ResetScrollStep();
			ResetSelectWholeDayOnHeaderClick();
			ResetShowAM();
			ResetShowCurrentTime();
			ResetShowDayHeader();
			ResetShowInfoHeader();
			ResetShowItemSpans();
			ResetShowMinutesInHourHeaders();
			ResetShowMoreItemsCue();
			ResetShowNavigationButtons();
			ResetShowPadding();
			ResetShowWorkTime();
			ResetSnapInterval();
			ResetStartTime();
			ResetStyle();
			ResetSubHeaderSize();
			ResetTimelineSize();
			ResetTimelineStyle();
			ResetTwelveHourFormat();
			ResetUseZoom();
			ResetVisibleColumns();
			ResetWorkTimeCellStyle();
			ResetWorkTimeEndHour();
			ResetWorkTimeStartHour();
			ResetZoomFactor();
		}

		/// <summary>
		/// Style edits only change appearance, so a repaint is enough.
		/// </summary>
		private void OnStyleChanged(object sender, EventArgs e)
		{
			OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
		}

		private void OnDatesChanged(object sender, EventArgs e)
		{
			OnInternalSettingsChanged(UpdateType.ForceRebuild, CellTypes.Timetable);
		}

		private void OnThemeChanged(object sender, EventArgs e)
		{
			// Only the cascade sources are replaced. Values set directly on the styles are kept.
			if (Calendar != null)
			{
				_style.SetCascadeStyle(Calendar.GetTheme().TimetableSettings.Style);
				_cellStyle.SetCascadeStyle(Calendar.GetTheme().TimetableSettings.CellStyle);
				_workTimeCellStyle.SetCascadeStyle(Calendar.GetTheme().TimetableSettings.WorkTimeCellStyle);
				_timelineStyle.SetCascadeStyle(Calendar.GetTheme().TimetableSettings.TimelineStyle);
			}
		}

		/// <summary>
		/// Returns the pixel size of one cell along the time axis. Without zoom this is CellSize.
		/// With zoom, the whole StartTime..RealEndTime span is fitted into the given space and then
		/// enlarged by ZoomFactor.
		/// </summary>
		internal int GetCellSize(int space)
		{
			if (UseZoom == State.Enabled)
			{
                // RealEndTime is used, so spans that wrap past midnight count their full length.
                TimeSpan timetableSpan = TimeSpans.FromMinutes(RealEndTime - StartTime);
                // Example: 08:00 to 17:00 with 30-minute cells gives 540 / 30 = 18 cells.
                int defaultVisibleCells =
                    (int)Math.Round(timetableSpan.Ticks / (float)CellTime.Ticks);

                // ZoomFactor is a percentage from 100 upwards, so larger factors mean fewer cells
                // per space and larger cells. Example: 18 cells at 200 gives 9 cells, and with 360
                // px of space each cell is 40 px.
                int cellSize = (int)(defaultVisibleCells* (100.0f / ZoomFactor));

				// This keeps the divisor below at 1 or more when a very high zoom would truncate
				// the count to 0.
				if (cellSize < 1)
				{
					cellSize = 1;
				}

				int result = space / cellSize;
				// The result is at least 1 pixel. Callers divide by this value to get cells per
				// page.
				if (result < 1)
				{
					result = 1;
				}

				return result;
			}

			return CellSize;
		}

		#region Styles

		///<summary>
		/// Gets or sets the style of the timetable. To set the style to a new value, create a new Style object,
		/// assign it to this property. Check members of Style class to see how you can use 
		/// the new style to alter the appearance of the timetable.
		///</summary>
		public override Style Style
		{
			get
			{
				return _style;
			}
			// Null is rejected because the getters and other code use the style without null
			// checks.
			set
			{
				if (value == null)
				{
					object[] args = new object[] {"Style"};
					throw new ArgumentNullException("value", Resources.GetString("ExNullArgument", args));
				}

				// The handler is detached and the cascade cleared on the old style before
				// replacing it. This stops the old style from repainting the timetable or
				// following the theme after it is dropped.
				_style.Changed -= new EventHandler(OnStyleChanged);
				_style.SetCascadeStyle(null);
				_style = value;
				if (Calendar != null)
				{
					// The new style inherits unset values from the current theme's timetable
					// style.
					_style.SetCascadeStyle(Calendar.GetTheme().TimetableSettings.Style);
				}
				_style.Changed += new EventHandler(OnStyleChanged);
				// The general style affects layout sizes, so it triggers a rebound. The other
				// styles only repaint.
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeStyle()
		{
			return _style.ShouldSerialize();
		}


		private void ResetStyle()
		{
			_style.Reset();
		}


		///<summary>
		/// Use this property to alter the appearance of the timeline within the timetable. The 
		/// timeline style inherits from the general style, so you may only want to set 
		/// Unspecified properties, leaving the rest as they are.
		///</summary>
		public Style TimelineStyle
		{
			get
			{
				return _timelineStyle;
			}
			// This setter follows the same detach, swap, cascade and attach order as Style. The
			// order matters for the same reasons.
			set
			{
				if (value == null)
				{
					object[] args = new object[] {"TimelineStyle"};
					throw new ArgumentNullException("value", Resources.GetString("ExNullArgument", args));
				}

				_timelineStyle.Changed -= new EventHandler(OnStyleChanged);
				_timelineStyle.SetCascadeStyle(null);
				_timelineStyle = value;
				if (Calendar != null)
				{
					_timelineStyle.SetCascadeStyle(Calendar.GetTheme().TimetableSettings.TimelineStyle);
				}
				_timelineStyle.Changed += new EventHandler(OnStyleChanged);
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeTimelineStyle()
		{
			return _timelineStyle.ShouldSerialize();
		}


		private void ResetTimelineStyle()
		{
			_timelineStyle.Reset();
		}


		///<summary>
		/// Use this property to alter the appearance of the cells within the timetable. The 
		/// cell style inherits from the general style, so you may only want to set 
		/// Unspecified properties, leaving the rest as they are.
		///</summary>
		public Style CellStyle
		{
			get
			{
				return _cellStyle;
			}
			// This setter follows the same swap order as Style. The new cell style cascades from
			// the theme's CellStyle.
			set
			{
				if (value == null)
				{
					object[] args = new object[] {"CellStyle"};
					throw new ArgumentNullException("value", Resources.GetString("ExNullArgument", args));
				}

				_cellStyle.Changed -= new EventHandler(OnStyleChanged);
				_cellStyle.SetCascadeStyle(null);
				_cellStyle = value;
				if (Calendar != null)
				{
					_cellStyle.SetCascadeStyle(Calendar.GetTheme().TimetableSettings.CellStyle);
				}
				_cellStyle.Changed += new EventHandler(OnStyleChanged);
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeCellStyle()
		{
			return _cellStyle.ShouldSerialize();
		}


		private void ResetCellStyle()
		{
			_cellStyle.Reset();
		}


		///<summary>
		/// Use this property to alter the appearance of the work time cells within the timetable. The 
		/// work time cell style inherits from the general style, so you may only want to set 
		/// Unspecified properties, leaving the rest as they are.
		///</summary>
		public Style WorkTimeCellStyle
		{
			get
			{
				return _workTimeCellStyle;
			}
			// This setter follows the same swap order as Style. The new style cascades from the
			// theme's WorkTimeCellStyle.
			set
			{
				if (value == null)
				{
					object[] args = new object[] {"WorkTimeCellStyle"};
					throw new ArgumentNullException("value", Resources.GetString("ExNullArgument", args));
				}

				_workTimeCellStyle.Changed -= new EventHandler(OnStyleChanged);
				_workTimeCellStyle.SetCascadeStyle(null);
				_workTimeCellStyle = value;
				if (Calendar != null)
				{
					_workTimeCellStyle.SetCascadeStyle(Calendar.GetTheme().TimetableSettings.WorkTimeCellStyle);
				}
				_workTimeCellStyle.Changed += new EventHandler(OnStyleChanged);
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeWorkTimeCellStyle()
		{
			return _workTimeCellStyle.ShouldSerialize();
		}


		private void ResetWorkTimeCellStyle()
		{
			_workTimeCellStyle.Reset();
		}


		#endregion Styles

		#region Byte Size
		///<summary>
		/// Gets or sets the width of the timeline (on the left side of the timetable).
		///</summary>
		public int TimelineSize
		{
			get
			{
				if (_timelineSize != -1)
					return _timelineSize;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.TimelineSize;
				}

				return 40;
			}
			set
			{
				// -1 is allowed as the "use theme or default" sentinel. Any other negative value
				// is rejected.
				if (value != -1 && value < 0)
				{
					object[] args = new object[] {value, "TimelineSize", 0};
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
				}

				// Assigning the current value again raises no notification.
				if( _timelineSize == value )
					return;

				// if the timetable wasn't visible computing real sizes would be done anyway when processing a draw call
				_timelineSize = value;
				// Size changes shift the bounds of every cell, so they trigger a rebound rather
				// than a repaint.
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeTimelineSize()
		{
			return _timelineSize != -1;
		}


		private void ResetTimelineSize()
		{
			TimelineSize = -1;
		}


		///<summary>
		/// Gets or sets the height (in vertical orientation) or width (in horizontal orientation) 
		/// of the top row within the timetable.
		///</summary>
		public int MainHeaderSize
		{
			get
			{
				if (_mainHeaderSize != -1)
					return _mainHeaderSize;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.MainHeaderSize;
				}

				return 24;
			}
			set
			{
				if (value != -1 && value < 0)
				{
					object[] args = new object[] {value, "MainHeaderSize", 0};
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
				}

				if( _mainHeaderSize == value )
					return;

				// if the timetable wasn't visible computing real sizes would be done anyway when processing a draw call
				_mainHeaderSize = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeMainHeaderSize()
		{
			return _mainHeaderSize != -1;
		}


		private void ResetMainHeaderSize()
		{
			MainHeaderSize = -1;
		}


		///<summary>
		/// Gets or sets the height (in vertical orientation) or width (in horizontal orientation) 
		/// of the second row within the timetable. Set this property to 0 to avoid displaying second (sub) header rows.
		///</summary>
		public int SubHeaderSize
		{
			get
			{
				if (_subHeaderSize != -1)
					return _subHeaderSize;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.SubHeaderSize;
				}

				// With no theme, the default of 0 hides the sub-header rows.
				return 0;
			}
			set
			{
				if (value != -1 && value < 0)
				{
					object[] args = new object[] {value, "SubHeaderSize", 0};
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
				}

				if( _subHeaderSize == value )
					return;

				// if the timetable wasn't visible computing real sizes would be done anyway when processing a draw call
				_subHeaderSize = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeSubHeaderSize()
		{
			return _subHeaderSize != -1;
		}


		private void ResetSubHeaderSize()
		{
			SubHeaderSize = -1;
		}


		///<summary>
		/// Gets or sets the width (in vertical orientation) or height (in horizontal orientation) of cells within the timetable.
		///</summary>
		public int CellSize
		{
			get
			{
				if (_cellSize != -1)
					return _cellSize;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.CellSize;
				}

				return 20;
			}
			set
			{
				// The smallest explicit cell size is 10. Only -1 is allowed below it, as the reset
				// sentinel.
				if (value != -1 && value < 10)
				{
					object[] args = new object[] {value, "CellSize", 10};
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
				}

				if (_cellSize == value)
					return;

				_cellSize = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeCellSize()
		{
			return _cellSize != -1;
		}


		private void ResetCellSize()
		{
			CellSize = -1;
		}
		#endregion Byte Size

		#region Brushes
		///<summary>
		/// Gets or sets the brush used by the control to draw the day items header when the control is condensed.
		/// Set this property to null (Nothing in VB.Net) to remove the brush and its data.
		///</summary>
		public MindFusion.Drawing.Brush DayHeaderBrush
		{
			get
			{
				if (_dayHeaderBrush != null)
					return _dayHeaderBrush;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.DayHeaderBrush;
				}

				return null;
			}
			set
			{
				// This is a reference comparison. Setting null clears the local brush, so the
				// theme's brush is used again.
				if (_dayHeaderBrush == value)
					return;

				_dayHeaderBrush = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeDayHeaderBrush()
		{
			return _dayHeaderBrush != null;
		}


		private void ResetDayHeaderBrush()
		{
			DayHeaderBrush = null;
		}


		///<summary>
		/// Gets or sets the brush used by the control to draw the information header.
		/// Set this property to null (Nothing in VB.Net) to remove the brush and its data.
		///</summary>
		public MindFusion.Drawing.Brush InfoHeaderBrush
		{
			get
			{
				if (_infoHeaderBrush != null)
					return _infoHeaderBrush;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.InfoHeaderBrush;
				}

				return null;
			}
			set
			{
				if (_infoHeaderBrush == value)
					return;

				_infoHeaderBrush = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeInfoHeaderBrush()
		{
			return _infoHeaderBrush != null;
		}


		private void ResetInfoHeaderBrush()
		{
			InfoHeaderBrush = null;
		}


		#endregion Brushes

		#region Hour Span

		///<summary>
		/// First hour shown in the table, expressed in daily minutes. For example, 7 am  is 420, 2.30 pm is 870; 12 am - 0; 1 am - 60;
		/// Use 0 and 1440 to show the whole day. If you wish to avoid either the morning or evening hours, you need to adjust the value of 
		/// the first and the last hour.
		/// Set this property to -1 to supress the default value of this property which is retrieved from this.Calendar.Themes.TimetableSettings object. 
		/// If no Theme is specified, the control will use 0.
		///</summary>
		public int StartTime
		{
			get
			{
				if (_startTime != -1)
					return _startTime;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.StartTime;
				}

				return 0;
			}
			set
			{
                // StartTime is limited to one day's minutes, 0..1440.
                if (value != -1)
                {
                    // value greater than max acceptable returns controlled invalid argument exception
                    if (value < 0 || value > 1440)
                    {
                        object[] args = new object[] { value, "StartTime", 0, 1440 };
                        Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExOutOfRange", args));
                    }
                }

				if (_startTime == value)
					return;

				_startTime = value;
				// Moving the visible range changes the set of cells, so it triggers a full
				// rebuild.
				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeStartTime()
		{
			return _startTime != -1;
		}


		private void ResetStartTime()
		{
			StartTime = -1;
		}


		///<summary>
		/// Last hour shown in the table, expressed in daily minutes. For example, 5 pm  is 1020, 8 pm is 1200; 0 - 12 am;
		/// Use 0 and 1440 to show the whole day. If you wish to avoid either the morning or evening hours, you need to adjust the value of 
		/// the first and the last hour.
		/// Set this property to -1 to supress the default value of this property which is retrieved from this.Calendar.Themes.TimetableSettings object. 
		/// If no Theme is specified, the control will use 1440.
		///</summary>
		public int EndTime
		{
			get
			{
				if (_endTime != -1)
					return _endTime;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.EndTime;
				}

				return 1440;
			}
			set
			{
                if (value != -1)
                {
                    // EndTime may go up to 2880, a second day. Values not after StartTime are also
                    // treated as wrapping through RealEndTime.
                    if (value < 0 || value > 2880)
                    {
                        object[] args = new object[] { value, "EndTime", 0, 2880 };
                        Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExOutOfRange", args));
                    }
                }

				if (_endTime == value)
					return;

				_endTime = value;
				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeEndTime()
		{
			return _endTime != -1;
		}


		private void ResetEndTime()
		{
			EndTime = -1;
		}


		// Supports spans which wrap into the following day, so that spans that have StartTime of 23:00
		// and EndTime of 6:00 are possible. When EndTime is not after StartTime, a whole day (1440 minutes)
		// is added to it. This property returns the adjusted value.
		internal int RealEndTime
		{
			get
			{
				int startTime = StartTime;
				int endTime = EndTime;
				if (endTime > startTime)
					return endTime;
				else
					return endTime + 1440;
			}
		}


		#endregion Hour Span

		#region Time Span

		///<summary>
		/// Duration of a single cell.
		/// To set this property to its default value, which is looked up from
		/// the theme or defaulted if the theme doesn't set it, use a TimeSpan of -1 ticks.
		///</summary>
		public TimeSpan CellTime
		{
			get
			{
				if (_cellTime.Ticks != (-1))
					return _cellTime;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.CellTime;
				}

				return TimeSpans.FromMinutes(30);
			}
			set
			{
				if (value.Ticks != (-1))
				{
					// CellTime may be 1 second to 1 day. The bound check runs before truncation,
					// so 1.5 s is accepted and stored as 1 s.
					if (value.Ticks < TimeSpan.TicksPerSecond || value.Ticks > TimeSpan.TicksPerDay)
					{
						object[] args = new object[] { value, "CellTime", "1 second", "1 day" };
						Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExOutOfRange", args));
					}
				}
				TimeSpan newValue = value;
				if (value.Ticks != (-1))
				{
                    // keep whole seconds only
                    newValue = new TimeSpan(value.Ticks - value.Ticks % TimeSpan.TicksPerSecond);
				}

				// The check runs after truncation, so setting 30 min 0.4 s when 30 min is stored
				// raises no notification.
				if (_cellTime == newValue)
					return;

				_cellTime = newValue;
				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeCellTime()
		{
			return _cellTime.Ticks != (-1);
		}


		private void ResetCellTime()
		{
			CellTime = new TimeSpan(-1L);
		}


		///<summary>
		/// First hour of the working day. Used to highlight the working hours of the day. 
		/// Set this property to -1 to supress the default value of this property which is retrieved from this.Calendar.Themes.TimetableSettings object. 
		/// If no Theme is specified, the control will use 8.
		///</summary>
		public int WorkTimeStartHour
		{
			get
			{
				if (_workTimeStartHour != -1)
					return _workTimeStartHour;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.WorkTimeStartHour;
				}

				return 8;
			}
			set
			{
				if (value != -1)
				{
					// WorkTimeStartHour is an hour of the day, 0..23. WorkTimeEndHour allows 24 so
					// work time can run to midnight.
					if (value < 0 || value > 23)
					{
						object[] args = new object[] { value, "WorkTimeStartHour", 0, 23 };
						Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExOutOfRange", args));
					}
				}

				if (_workTimeStartHour == value)
					return;

				_workTimeStartHour = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeWorkTimeStartHour()
		{
			return _workTimeStartHour != -1;
		}


		private void ResetWorkTimeStartHour()
		{
			WorkTimeStartHour = -1;
		}


		///<summary>
		/// Last hour of the working day. Used to highlight the working hours of the day. 
		/// Set this property to -1 to supress the default value of this property which is retrieved from this.Calendar.Themes.TimetableSettings object. 
		/// If no Theme is specified, the control will use 17.
		///</summary>
		public int WorkTimeEndHour
		{
			get
			{
				if (_workTimeEndHour != -1)
					return _workTimeEndHour;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.WorkTimeEndHour;
				}

				return 17;
			}
			set
			{
				if (value != -1)
				{
					if (value < 0 || value > 24)
					{
						object[] args = new object[] { value, "WorkTimeEndHour", 0, 24 };
						Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExOutOfRange", args));
					}
				}

				if (_workTimeEndHour == value)
					return;

				_workTimeEndHour = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeWorkTimeEndHour()
		{
			return _workTimeEndHour != -1;
		}


		private void ResetWorkTimeEndHour()
		{
			WorkTimeEndHour = -1;
		}


		/// <summary>
		/// The result is never before WorkTimeStartHour. Example: start 18 and end 9 gives 18, so
		/// the work-time range is empty instead of inverted.
		/// </summary>
		internal int RealWorkTimeEndHour
		{
			get
			{
				return Math.Max(WorkTimeStartHour, WorkTimeEndHour);
			}
		}

		#endregion Time Span

		#region Row Formatting

		///<summary>
		/// Set this property to decide what formats will hours and minutes be dispayed in
		/// according to the speficied user culture convention.
		///</summary>
		public MinuteFormat MinuteFormat
		{
			get
			{
				if ( _minuteFormat != MinuteFormat.Unspecified )
					return _minuteFormat;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.MinuteFormat;
				}

				return MinuteFormat.LeadingZero;
			}
			set
			{
				if (_minuteFormat == value)
					return;

				_minuteFormat = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeMinuteFormat()
		{
			return _minuteFormat != MinuteFormat.Unspecified;
		}


		private void ResetMinuteFormat()
		{
			MinuteFormat = MinuteFormat.Unspecified;
		}


		///<summary>
		/// Gets or sets a flag that indicates whether the timetable will show "AM" or "PM" after the hours.
		///</summary>
		public State ShowAM
		{
			get
			{
				if (_showAM != State.Unspecified)
					return _showAM;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.ShowAM;
				}

				return State.Enabled;
			}
			set
			{
				if (_showAM == value)
					return;

				_showAM = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeShowAM()
		{
			return _showAM != State.Unspecified;
		}


		private void ResetShowAM()
		{
			ShowAM = State.Unspecified;
		}


		///<summary>
		/// Gets or sets a flag that indicates what hour format to use when rendering the timetable.
		/// Enabled means that a 12-hour format will be used.
		///</summary>
		public State TwelveHourFormat
		{
			get
			{
				if (_twelveHourFormat != State.Unspecified)
					return _twelveHourFormat;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.TwelveHourFormat;
				}

				return State.Enabled;
			}
			set
			{
				if (_twelveHourFormat == value)
					return;

				_twelveHourFormat = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeTwelveHourFormat()
		{
			return _twelveHourFormat != State.Unspecified;
		}


		private void ResetTwelveHourFormat()
		{
			TwelveHourFormat = State.Unspecified;
		}


		// this helps contorol hour and AM/PM format
		internal string HourFormat
		{
			// The trailing space matters. A one-character string such as "h" would be read as a
			// standard format specifier, while "h " is a custom pattern for the hour alone.
			get
			{
				if (TwelveHourFormat == State.Enabled)
					return "h ";
				return "H ";
			}
		}


		///<summary>
		/// Gets or sets a flag that indicates whether to display a column that contains hour and minutes or a header containing 
		/// hour information above every column (or at the left side of the timetable if orientation is horizontal) and another header
		/// displaying the minutes only below it.
		///</summary>
		public State ShowMinutesInHourHeaders
		{
			get
			{
				if (_showMinutesInHourHeaders != State.Unspecified)
					return _showMinutesInHourHeaders;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.ShowMinutesInHourHeaders;
				}

				return State.Enabled;
			}
			set
			{
				if ( _showMinutesInHourHeaders == value )
					return;

				_showMinutesInHourHeaders = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeShowMinutesInHourHeaders()
		{
			return _showMinutesInHourHeaders != State.Unspecified;
		}


		private void ResetShowMinutesInHourHeaders()
		{
			ShowMinutesInHourHeaders = State.Unspecified;
		}


		///<summary>
		/// Gets or sets a flag that indicates whether to highligth the current time with a special colored tick.
		///</summary>
		public State ShowCurrentTime
		{
			get
			{
				if (_showCurrentTime != State.Unspecified)
					return _showCurrentTime;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.ShowCurrentTime;
				}

				return State.Disabled;
			}
			set
			{
				if (_showCurrentTime == value)
					return;

				_showCurrentTime = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeShowCurrentTime()
		{
			return _showCurrentTime != State.Unspecified;
		}


		private void ResetShowCurrentTime()
		{
			ShowCurrentTime = State.Unspecified;
		}


		///<summary>
		/// Gets or sets a the color of the tick that highlights the current time.
		///</summary>
		public Color NowColor
		{
			get
			{
				// Color.Empty is the sentinel. Any other color, including transparent ones, counts
				// as set.
				if (!_nowColor.Equals(Color.Empty))
					return _nowColor;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.NowColor;
				}

				return Color.Orange;
			}
			set
			{
				if (_nowColor.Equals(value))
					return;

				_nowColor = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeNowColor()
		{
			return !_nowColor.Equals(Color.Empty);
		}


		private void ResetNowColor()
		{
			NowColor = Color.Empty;
		}


		#endregion Row Formatting

		///<summary>
		/// Gets the dates that a timetable will show at a give time. This is the controlling property
		/// in condensed calendars (MultiMonth, Timetable, Year) that show data for several dates at a time.
		///</summary>
		public DateCollection Dates
		{
			get
			{
				return _dates;
			}
		}

		/// <summary>
		/// The default is a single entry equal to the calendar's current date with the time
		/// dropped. Anything else, including an empty collection, is persisted.
		/// </summary>
		private bool ShouldSerializeDates()
		{
			if (_dates.Count != 1)
				return true;

			return _dates[0] != this.Calendar.Date.Date;
		}

		private void ResetDates()
		{
			// Resetting leaves the calendar's current date as the only column.
			_dates.Clear();
			_dates.Add(this.Calendar.Date);
		}

		///<summary>
		/// Gets or sets the number of columns allowed to be shown at a time. Set this property to -1 to supress the default value 
		/// of this property which is retrieved from this.Calendar.Themes.TimetableSettings object. 
		/// If no Theme is specified, the control will use 1.
		///</summary>
		public int VisibleColumns
		{
			get
			{
				if (_visibleColumns != -1)
					return _visibleColumns;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.VisibleColumns;
				}

				return 1;
			}
			set
			{
				// At least one column must be visible. -1 restores the fallback.
				if (value != -1 && value < 1)
				{
					object[] args = new object[] {value, "VisibleColumns", 1};
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
				}

				if (_visibleColumns == value)
					return;

				_visibleColumns = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeVisibleColumns()
		{
			return _visibleColumns != -1;
		}


		private void ResetVisibleColumns()
		{
			VisibleColumns = -1;
		}

        #region Day header

        ///<summary>
        /// Gets or sets a flag whether to show the header on top of the control, shoving the count of each day
        /// shown in the timetable, when the control is condensed. You can customize the appearance of this header
        /// by using the style and the DayHeaderBrush properties.
        ///</summary>
        public State ShowDayHeader
        {
            get
            {
                if (_showDayHeader != State.Unspecified)
                    return _showDayHeader;

                if (Calendar != null)
                {
                    return Calendar.GetTheme().TimetableSettings.ShowDayHeader;
                }

                return State.Disabled;
            }
            set
            {
                if (_showDayHeader == value)
                    return;

                _showDayHeader = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Timetable);
            }
        }

        private bool ShouldSerializeShowDayHeader()
        {
            return _showDayHeader != State.Unspecified;
        }

        private void ResetShowDayHeader()
        {
            ShowDayHeader = State.Unspecified;
        }
        #endregion Day header

        #region Information header
        ///<summary>
        /// Gets or sets a flag whether to show the header on top of the control. The content of the information header is specific to every view.
        ///</summary>
        public State ShowInfoHeader
        {
            get
            {
                if (_showInfoHeader != State.Unspecified)
                    return _showInfoHeader;

                if (Calendar != null)
                {
                    return Calendar.GetTheme().TimetableSettings.ShowInfoHeader;
                }

                return State.Disabled;
            }
            set
            {
                if (_showInfoHeader == value)
                    return;

                _showInfoHeader = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Timetable);
            }
        }

        private bool ShouldSerializeShowInfoHeader()
        {
            return _showInfoHeader != State.Unspecified;
        }


        private void ResetShowInfoHeader()
        {
            ShowInfoHeader = State.Unspecified;
        }
        #endregion Information header

        #region HeaderSize

        ///<summary>
        /// Gets or sets the height (in vertical direction) or width (in horizontal direction) of the day items header. 
        /// The control will not allow resizing this header if the height or width is lower than this minimum size value.
        ///</summary>
        public int DayHeaderMinSize
        {
            get
            {
                if (_dayHeaderMinSize != -1)
                    return _dayHeaderMinSize;

                if (Calendar != null)
                {
                    return Calendar.GetTheme().TimetableSettings.DayHeaderMinSize;
                }

                return 5;
            }
            set
            {
                if (value != -1 && value < 5)
                {
                    object[] args = new object[] { value, "DayHeaderMinSize", 5 };
                    Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
                }

                if (_dayHeaderMinSize == value)
                    return;

                _dayHeaderMinSize = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Timetable);
            }
        }

        private bool ShouldSerializeDayHeaderMinSize()
        {
            return _dayHeaderMinSize != -1;
        }


        private void ResetDayHeaderMinSize()
        {
            DayHeaderMinSize = -1;
        }


        ///<summary>
        /// Gets or sets the height of the information header in the Condensed Timetable.
        ///</summary>
        public int InfoHeaderSize
        {
            get
            {
                if (_infoHeaderSize != -1)
                    return _infoHeaderSize;

                if (Calendar != null)
                {
                    return Calendar.GetTheme().TimetableSettings.InfoHeaderSize;
                }

                return 20;
            }
            set
            {
                if (value != -1 && value < 5)
                {
                    object[] args = new object[] { value, "InfoHeaderSize", 5 };
                    Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
                }

                if (_infoHeaderSize == value)
                    return;

                _infoHeaderSize = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Timetable);
            }
        }

        private bool ShouldSerializeInfoHeaderSize()
        {
            return _infoHeaderSize != -1;
        }


        private void ResetInfoHeaderSize()
        {
            InfoHeaderSize = -1;
        }


        #endregion HeaderSize

		///<summary>
		/// Maximum number of day items displayed in the timetable at a time. Set this property to -1 to supress the default value 
		/// of this property which is retrieved from this.Calendar.Themes.TimetableSettings object. 
		/// If no Theme is specified, the control will use 2. Valid values for this property are between 1 and 20.
		///</summary>
		public int MaxAllDayItems
		{
			get
			{
				if (_maxAllDayItems != -1)
					return _maxAllDayItems;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.MaxAllDayItems;
				}

				return 2;
			}
			set
			{
				if (value != -1)
				{
					// MaxAllDayItems must be 1..20 when set explicitly.
					if (value < 1 || value > 20)
					{
						object[] args = new object[] { value, "MaxAllDayItems", 1, 20 };
						Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExOutOfRange", args));
					}
				}

				if (_maxAllDayItems == value)
					return;

				_maxAllDayItems = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeMaxAllDayItems()
		{
			return _maxAllDayItems != -1;
		}


		private void ResetMaxAllDayItems()
		{
			MaxAllDayItems = -1;
		}


		///<summary>
		/// Gets or sets a flag whether the timetable will allow resizing of its columns. 
		/// Set this property to State.Unspecified to use the default value of this property which is retrieved from this.Calendar.Themes.TimetableSettings object. 
		/// If no Theme is specified, the control will use <see cref="State.Enabled"/>.
		///</summary>
		public State AllowResizeColumns
		{
			get
			{
				if (_allowResizeColumns != State.Unspecified)
					return _allowResizeColumns;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.AllowResizeColumns;
				}

				return State.Enabled;
			}
			set
			{
				if (_allowResizeColumns == value)
					return;

				_allowResizeColumns = value;
				// Column resizing is a behaviour-only setting, so nothing is redrawn or rebuilt.
				OnInternalSettingsChanged(UpdateType.None, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeAllowResizeColumns()
		{
			return _allowResizeColumns != State.Unspecified;
		}


		private void ResetAllowResizeColumns()
		{
			AllowResizeColumns = State.Unspecified;
		}


		///<summary>
		/// Gets or sets the format that a header of a column within the timetable will use to show
		/// its date. If the string is not a valid format, an exception is thrown.
		///</summary>
		public string HeaderDateFormat
		{
			get
			{
				if (_headerDateFormat != null)
					return _headerDateFormat;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.HeaderDateFormat;
				}

				return "MMM dd, yyyy";
			}
			set
			{
				// The pattern is tried by formatting the current time. An invalid pattern throws a
				// FormatException here, before the stored value changes. Null skips the check and
				// restores the fallback.
				if (value != null)
					try
					{
						DateTime.Now.ToString(value);
					}
					catch (Exception)
					{
						throw;
					}

				if (_headerDateFormat == value)
					return;

				_headerDateFormat = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeHeaderDateFormat()
		{
			return _headerDateFormat != null;
		}


		private void ResetHeaderDateFormat()
		{
			HeaderDateFormat = null;
		}


		///<summary>
		/// Gets or sets the minimum width (in vertical direction) or height (in horizontal direction) of a column within the timetable. Set this property 
		/// to -1 to supress the default value of this property which is retrieved from this.Calendar.Themes.TimetableSettings object. 
		/// If no Theme is specified, the control will use 20. 
		///</summary>
		public int MinColumnSize
		{
			get
			{
				if (_minColumnSize != -1)
					return _minColumnSize;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.MinColumnSize;
				}

				return 20;
			}
			set
			{
				// The smallest explicit column size is 10, although the built-in default is 20.
				if (value != -1 && value < 10)
				{
					object[] args = new object[] { value, "MinColumnSize", 10 };
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
				}

				if (_minColumnSize == value)
					return;

				_minColumnSize = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeMinColumnSize()
		{
			return _minColumnSize != -1;
		}


		private void ResetMinColumnSize()
		{
			MinColumnSize = -1;
		}


		///<summary>
		/// Gets or sets mimimum value that height (in vertical orientation) or width (in horizontal orientation) of a day occupies within the timetable. Set this property 
		/// to -1 to supress the default value of this property which is retrieved from this.Calendar.Themes.TimetableSettings object. 
		/// If no Theme is specified, the control will use 15. 
		///</summary>
		public int MinItemSize
		{
			get
			{
				if (_minItemSize != -1)
					return _minItemSize;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.MinItemSize;
				}

				return 15;
			}
			set
			{
				if (value != -1 && value < 5)
				{
					object[] args = new object[] { value, "MinItemSize", 5 };
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
				}

				if (_minItemSize == value)
					return;

				_minItemSize = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeMinItemSize()
		{
			return _minItemSize != -1;
		}


		private void ResetMinItemSize()
		{
			MinItemSize = -1;
		}


		///<summary>
		/// Gets or sets maximum value that height (in vertical orientation) or width (in horizontal orientation) of a day occupies within the timetable. Set this property 
		/// to -1 to supress the default value of this property which is retrieved from this.Calendar.Themes.TimetableSettings object. 
		/// If no Theme is specified, the control will use 50.
		///</summary>
		public int MaxItemSize
		{
			get
			{
				if (_maxItemSize != -1)
					return _maxItemSize;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.MaxItemSize;
				}

				return 50;
			}
			set
			{
				if (_maxItemSize == value)
					return;

				_maxItemSize = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeMaxItemSize()
		{
			return _maxItemSize != -1;
		}


		private void ResetMaxItemSize()
		{
			MaxItemSize = -1;
		}


		///<summary>
		/// Gets or sets the width (in vertical orientation) or height (in horizontal orientation) of the timetable column within the timetable.
		///</summary>
		public int ColumnBandSize
		{
			get
			{				
				if (_columnBandSize != -1)
					return _columnBandSize;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.ColumnBandSize;
				}

				return 3;
			}
			set
			{
				if (value != -1 && value < 0)
				{
					object[] args = new object[] { value, "ColumnBandSize", 0 };
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
				}

				if (_columnBandSize == value)
					return;

				_columnBandSize = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeColumnBandSize()
		{
			return _columnBandSize != -1;
		}


		private void ResetColumnBandSize()
		{
			ColumnBandSize = -1;
		}


		///<summary>
		/// Gets or sets a flag whether to show buttons within the timetable for traveling to the next and the preceding columns.
		///</summary>
		public State ShowNavigationButtons
		{
			get
			{
				if (_showNavigationButtons != State.Unspecified)
					return _showNavigationButtons;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.ShowNavigationButtons;
				}

				return State.Disabled;
			}
			set
			{
				if (_showNavigationButtons == value)
					return;

				_showNavigationButtons = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeShowNavigationButtons()
		{
			return _showNavigationButtons != State.Unspecified;
		}


		private void ResetShowNavigationButtons()
		{
			ShowNavigationButtons = State.Unspecified;
		}


		///<summary>
		/// Gets or sets a flag whether a special cue will be shown when there are more items in the timetable than it
		/// can display. Initial value of this property is taken from this.Calendar.Themes.TimetableSettings object. 
		/// If no Theme is specified, the control will use State.Enabled.
		///</summary>
		public State ShowMoreItemsCue
		{
			get
			{
				if (_showMoreItemsCue != State.Unspecified)
					return _showMoreItemsCue;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.ShowMoreItemsCue;
				}

				return State.Enabled;
			}
			set
			{
				if (_showMoreItemsCue == value)
					return;

				_showMoreItemsCue = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeShowMoreItemsCue()
		{
			return _showMoreItemsCue != State.Unspecified;
		}


		private void ResetShowMoreItemsCue()
		{
			ShowMoreItemsCue = State.Unspecified;
		}

		///<summary>
		/// Gets or sets the display ordination of the cells and the day items the timetable contains.
		///</summary>
		public Orientation Orientation
		{
			get
			{
				if (_orientation != Orientation.Unspecified)
					return _orientation;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.Orientation;
				}

				return Orientation.Vertical;
			}
			set
			{
				if (_orientation == value)
					return;

				_orientation = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeOrientation()
		{
			return _orientation != Orientation.Unspecified;
		}


		private void ResetOrientation()
		{
			Orientation = Orientation.Unspecified;
		}


		///<summary>
		/// Gets or sets a flag whether the view should change cell size in such way as to always visualize all cells between
		/// StartTime and EndTime.
		///</summary>
		public State UseZoom
		{
			get
			{
				if (_useZoom != State.Unspecified)
					return _useZoom;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.UseZoom;
				}

				return State.Disabled;
			}
			set
			{
				if (_useZoom == value)
					return;

				_useZoom = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeUseZoom()
		{
			return _useZoom != State.Unspecified;
		}


		private void ResetUseZoom()
		{
			UseZoom = State.Unspecified;
		}


		///<summary>
		/// Gets or sets the zoom factor, only useful when UseZoom is enabled.
		///</summary>
		public int ZoomFactor
		{
			get
			{
				if (_zoomFactor != -1)
					return _zoomFactor;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.ZoomFactor;
				}

				return 100;
			}
			set
			{
				if (value != -1)
				{
					// ZoomFactor is a percentage from 100 to 1000. Together with GetCellSize, 100
					// fits the whole span into the available space.
					if (value < 100 || value > 1000)
					{
						object[] args = new object[] { value, "ZoomFactor", 100, 1000 };
						Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExOutOfRange", args));
					}
				}

				if (_zoomFactor == value)
					return;

				_zoomFactor = value;
				OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeZoomFactor()
		{
			return _zoomFactor != -1;
		}


		private void ResetZoomFactor()
		{
			ZoomFactor = -1;
		}


		///<summary>
		/// Gets or sets the short time format to be used to draw each day item.
		///</summary>
		public string GeneralFormat
		{
			get
			{
				if (_generalFormat != null)
					return _generalFormat;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.GeneralFormat;
				}

				return "h:mm tt";
			}
			set
			{
				// Validation works the same way as for HeaderDateFormat. A pattern that fails to
				// format throws before it is stored.
				if (value != null)
				{
					try
					{
						DateTime.Now.ToString(value);
					}
					catch
					{
						throw;
					}
				}

				if (_generalFormat == value)
					return;

				_generalFormat = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeGeneralFormat()
		{
			return _generalFormat != null;
		}


		private void ResetGeneralFormat()
		{
			GeneralFormat = null;
		}


		///<summary>
		/// Gets or sets a flag whether hourly ticks of the timetable will be combined with cell ticks.
		///</summary>
		public State GroupHours
		{
			get
			{
				if (_groupHours != State.Unspecified)
					return _groupHours;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.GroupHours;
				}

				return State.Enabled;
			}
			set
			{
				if (_groupHours == value)
					return;

				_groupHours = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeGroupHours()
		{
			return _groupHours != State.Unspecified;
		}


		private void ResetGroupHours()
		{
			GroupHours = State.Unspecified;
		}

		///<summary>
		/// Gets or sets a flag whether to highlight areas within the timetable which will represent the working time.
		///</summary>
		public State ShowWorkTime
		{
			get
			{
				if (_showWorkTime != State.Unspecified)
					return _showWorkTime;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.ShowWorkTime;
				}

				return State.Enabled;
			}
			set
			{
				if (_showWorkTime == value)
					return;

				_showWorkTime = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeShowWorkTime()
		{
			return _showWorkTime != State.Unspecified;
		}


		private void ResetShowWorkTime()
		{
			ShowWorkTime = State.Unspecified;
		}


		///<summary>
		/// Gets or sets a flag whether to highlights the entire day when the user clicks on its header cell.
		///</summary>
		public State SelectWholeDayOnHeaderClick
		{
			get
			{
				if (_selectWholeDayOnHeaderClick != State.Unspecified)
					return _selectWholeDayOnHeaderClick;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.SelectWholeDayOnHeaderClick;
				}

				return State.Enabled;
			}
			set
			{
				if (_selectWholeDayOnHeaderClick == value)
					return;

				_selectWholeDayOnHeaderClick = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeSelectWholeDayOnHeaderClick()
		{
			return _selectWholeDayOnHeaderClick != State.Unspecified;
		}


		private void ResetSelectWholeDayOnHeaderClick()
		{
			SelectWholeDayOnHeaderClick = State.Unspecified;
		}


		///<summary>
		/// Gets or sets the number of columns (dates) to jump by when using the navigation buttons within the timetable.
		///</summary>
		public int ScrollStep
		{
			get
			{
				if (_scrollStep != -1)
					return _scrollStep;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.ScrollStep;
				}

				return 1;
			}
			set
			{
				// A step of 0 is accepted. -1 is the reset sentinel.
				if (value != -1 && value < 0)
				{
					object[] args = new object[] { value, "ScrollStep", 0 };
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
				}

				if (_scrollStep == value)
					return;

				_scrollStep = value;
				// ScrollStep is only read when navigating, so no visual update is needed.
				OnInternalSettingsChanged(UpdateType.None, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeScrollStep()
		{
			return _scrollStep != -1;
		}


		private void ResetScrollStep()
		{
			ScrollStep = -1;
		}


		///<summary>
		/// Gets or sets a flag whether the grouping of the timetable is reversed.
		///</summary>
		public State ReverseGrouping
		{
			get
			{
				if (_reverseGrouping != State.Unspecified)
					return _reverseGrouping;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.ReverseGrouping;
				}

				return State.Disabled;
			}
			set
			{
				if (_reverseGrouping == value)
					return;

				_reverseGrouping = value;
				// Reversing the grouping reorders the cells, so it triggers a rebuild.
				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeReverseGrouping()
		{
			return _reverseGrouping != State.Unspecified;
		}


		private void ResetReverseGrouping()
		{
			ReverseGrouping = State.Unspecified;
		}


		///<summary>
		/// Gets or sets a flag that indicates whether padding around the edges of the Timetable should be drawn.
		///</summary>
		public State ShowPadding
		{
			get
			{
				if (_showPadding != State.Unspecified)
					return _showPadding;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.ShowPadding;
				}

				return State.Enabled;
			}
			set
			{
				if (_showPadding == value)
					return;

				_showPadding = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeShowPadding()
		{
			return _showPadding != State.Unspecified;
		}


		private void ResetShowPadding()
		{
			ShowPadding = State.Unspecified;
		}


		///<summary>
		/// Gets or sets a flag whether day items of the timetable will be aligned to some starting and ending time offset.
		///</summary>
		public State EnableSnapping
		{
			get
			{
				if (_enableSnapping != State.Unspecified)
					return _enableSnapping;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.EnableSnapping;
				}

				return State.Disabled;
			}
			set
			{
				if (_enableSnapping == value)
					return;

				_enableSnapping = value;
				OnInternalSettingsChanged(UpdateType.None, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeEnableSnapping()
		{
			return _enableSnapping != State.Unspecified;
		}


		private void ResetEnableSnapping()
		{
			EnableSnapping = State.Unspecified;
		}


		///<summary>
		/// Gets or sets the offset by which to align start and ending position of all day items within the timetable.
		///</summary>
		public TimeSpan SnapInterval
		{
			get
			{
				if (_snapInterval.Ticks != (-1))
					return _snapInterval;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.SnapInterval;
				}

				return TimeSpans.FromMinutes(30);
			}
			set
			{
				if (value.Ticks != (-1))
				{
					// SnapInterval may be 1 second to 1 hour. As with CellTime, the value is
					// checked before being truncated to whole seconds.
					if (value.Ticks < TimeSpan.TicksPerSecond || value.Ticks > TimeSpan.TicksPerHour)
					{
						object[] args = new object[] { value, "SnapInterval", "1 second", "1 hour" };
						Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExOutOfRange", args));
					}
				}

				TimeSpan newValue = value;
				if (value.Ticks != (-1))
				{
                    // keep whole seconds only
                    newValue = new TimeSpan(value.Ticks - value.Ticks % TimeSpan.TicksPerSecond);
				}

				if (_snapInterval == newValue)
					return;

				_snapInterval = newValue;
				OnInternalSettingsChanged(UpdateType.None, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeSnapInterval()
		{
			return _snapInterval.Ticks != (-1);
		}


		private void ResetSnapInterval()
		{
			SnapInterval = new TimeSpan(-1L);
		}


		///<summary>
		/// Gets or sets the action on an item within the timetable that will provoke its expanding.
		///</summary>
		public ItemAction ExpandActiveItemOn
		{
			get
			{
				if (_expandActiveItemOn != ItemAction.Unspecified)
					return _expandActiveItemOn;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.ExpandActiveItemOn;
				}

				return ItemAction.None;
			}
			set
			{
				if (_expandActiveItemOn == value)
					return;

				_expandActiveItemOn = value;
				OnInternalSettingsChanged(UpdateType.None, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeExpandActiveItemOn()
		{
			return _expandActiveItemOn != ItemAction.Unspecified;
		}


		private void ResetExpandActiveItemOn()
		{
			ExpandActiveItemOn = ItemAction.Unspecified;
		}


		///<summary>
		/// Gets or sets a flag whether day items are enabled within the timetable.
		///</summary>
		public State EnableDayItems
		{
			get
			{
				if (_enableDayItems != State.Unspecified)
					return _enableDayItems;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.EnableDayItems;
				}

				return State.Enabled;
			}
			set
			{
				if (_enableDayItems == value)
					return;

				_enableDayItems = value;
				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeEnableDayItems()
		{
			return _enableDayItems != State.Unspecified;
		}


		private void ResetEnableDayItems()
		{
			EnableDayItems = State.Unspecified;
		}


		///<summary>
		/// Gets or sets a flag whether to display little colored vertical stripes next to the items that are represnted by more then one cell.
		///</summary>
		public State ShowItemSpans
		{
			get
			{
				if (_showItemSpans != State.Unspecified)
					return _showItemSpans;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.ShowItemSpans;
				}

				return State.Enabled;
			}
			set
			{
				if (_showItemSpans == value)
					return;

				_showItemSpans = value;
				OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeShowItemSpans()
		{
			return _showItemSpans != State.Unspecified;
		}


		private void ResetShowItemSpans()
		{
			ShowItemSpans = State.Unspecified;
		}
		///<summary>
		/// Gets or sets the item offset in pixels.
		///</summary>
		public int ItemOffset
		{
			get
			{
				if (_itemOffset != -1)
					return _itemOffset;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.ItemOffset;
				}

				return 0;
			}
			set
			{
				if (value != -1 && value < 0)
				{
					object[] args = new object[] { value, "ItemOffset", 0 };
					Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
				}

				if (_itemOffset == value)
					return;

				_itemOffset = value;
				// The offset changes where items are placed, so it triggers a rebuild rather than
				// a repaint.
				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeItemOffset()
		{
			return _itemOffset != -1;
		}


		private void ResetItemOffset()
		{
			ItemOffset = -1;
		}


		///<summary>
		/// Gets or sets a flag whether the selected date will change when the timetable begins to show another one range of dates.
		///</summary>
		public State EnableAutoDayChange
		{
			get
			{
				if (_enableAutoDayChange != State.Unspecified)
					return _enableAutoDayChange;

				if (Calendar != null)
				{
					return Calendar.GetTheme().TimetableSettings.EnableAutoDayChange;
				}

				return State.Disabled;
			}
			set
			{
				if (_enableAutoDayChange == value)
					return;

				_enableAutoDayChange = value;
				OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Timetable);
			}
		}

		private bool ShouldSerializeEnableAutoDayChange()
		{
			return _enableAutoDayChange != State.Unspecified;
		}


		private void ResetEnableAutoDayChange()
		{
			EnableAutoDayChange = State.Unspecified;
		}


        ///<summary>
        /// Gets or sets a flag whether the control will allow item collisions.
        ///</summary>
        public State EnableCollisions
        {
            get
            {
                if (_enableCollisions != State.Unspecified)
                    return _enableCollisions;

                if (Calendar != null)
                {
                    return Calendar.GetTheme().TimetableSettings.EnableCollisions;
                }

                return State.Enabled;
            }
            set
            {
                if (_enableCollisions == value)
                    return;

                _enableCollisions = value;
                OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Timetable);
            }
        }

        private bool ShouldSerializeEnableCollisions()
        {
            return _enableCollisions != State.Unspecified;
        }

        private void ResetEnableCollisions()
        {
            EnableCollisions = State.Unspecified;
        }


		internal bool IsHorizontal
		{
			get
			{
				return (Orientation == Orientation.Horizontal);
			}
		}


		internal bool IsVertical
		{
			get
			{
				return (Orientation == Orientation.Vertical);
			}
		}


		internal override Orientation Layout
		{
			get
			{
				return Orientation;
			}
		}

		/// <summary>
		/// The timeline can group cell ticks under hour labels only when cells tile each hour
		/// exactly. This requires GroupHours, a whole-minute CellTime, a start on the hour, and a
		/// cell length that divides 60. Example: start 480 with 15-minute cells is round, while
		/// 45-minute cells are not, because 60 % 45 = 15.
		/// </summary>
		internal bool IsRound
		{
			get
			{
				bool isRound = true;

				int startTime = StartTime;
				TimeSpan cellTime = CellTime;

				// A CellTime with leftover seconds, such as 10 min 30 s, cannot line up with hour
				// boundaries.
				if ((GroupHours == State.Disabled) ||
					(cellTime.Seconds != 0))
				{
					isRound = false;
				}
				else
				{
					// Seconds are zero at this point, so TotalMinutes is whole. CellTime is at
					// least 1 second, but a CellTime of less than a minute would give 0 here.
					int cellMinutes = (int)cellTime.TotalMinutes;

					// check if the start time divides properly
					if (startTime % 60 != 0)
						isRound = false;

					if ((60 - startTime) % cellMinutes != 0)
						isRound = false;

					if (60 % cellMinutes != 0)
						isRound = false;
				}

				return isRound;
			}
		}

		/// <summary>
		/// Finds the offset to the nearest listed date strictly before the current date. Time of
		/// day is dropped, and duplicate dates have no effect because the comparisons are strict.
		/// With no earlier date the result is one day back.
		/// </summary>
		private TimeSpan GetKeyOffsetPrev(DateTime current)
		{
			DateTime currentDate = current.Date;

			DateTime previous = DateTime.MinValue;
			foreach (DateTime date in _dates)
			{
				DateTime localDate = date.Date;
				if (localDate < currentDate && localDate > previous)
				{
					previous = localDate;
				}
			}

			if (previous == DateTime.MinValue)
			{
				return TimeSpans.MinusDay;
			}

			// This is a whole-day offset from midnight to midnight. Example: Dates {Mar 3, Mar 7},
			// current Mar 7 14:00 gives -4 days, so the time of day is kept.
			return previous - currentDate;
		}

		/// <summary>
		/// This mirrors the previous-date search. It finds the nearest listed date strictly after
		/// the current one, falling back to one day ahead.
		/// </summary>
		private TimeSpan GetKeyOffsetNext(DateTime current)
		{
			DateTime currentDate = current.Date;

			DateTime next = DateTime.MaxValue;
			foreach (DateTime date in _dates)
			{
				DateTime localDate = date.Date;
				if (localDate > currentDate && localDate < next)
				{
					next = localDate;
				}
			}

			if (next == DateTime.MaxValue)
			{
				return TimeSpans.Day;
			}

			return next - currentDate;
		}

		/// <summary>
		/// Moves back one cell, but never above the first visible cell of the current span. The
		/// result is the signed offset to add to current, so it is negative or zero.
		/// </summary>
		private TimeSpan GetKeyOffsetPrevCell(DateTime current)
		{
			TimeSpan result = -CellTime;
			DateTime target = current + result;

			DateTime visibleStart = current.Date + TimeSpans.FromMinutes(StartTime);
			DateTime visibleEnd = current.Date + TimeSpans.FromMinutes(RealEndTime);

			// A span can wrap past midnight, for example 23:00 to 06:00. A time such as 02:00 then
			// falls outside the window built on its own date, so the window is shifted back to the
			// span that started the day before.
			if (!(visibleStart <= current && current <= visibleEnd))
			{
				// We are in the day part of a yesterday's span
				visibleStart -= TimeSpans.Day;
				visibleEnd -= TimeSpans.Day;
			}

			// This clamps to the span start rather than moving into the previous day. Example:
			// start 08:00, CellTime 30 min, current 08:10. The target 07:40 is too early, so the
			// result is -10 min.
			if (target < visibleStart)
			{
				result = visibleStart - current;
			}

			return result;
		}

		/// <summary>
		/// Moves forward one cell, but never past the start of the last cell of the current span.
		/// The result is the signed offset to add to current.
		/// </summary>
		private TimeSpan GetKeyOffsetNextCell(DateTime current)
		{
			TimeSpan result = CellTime;
			TimeSpan cellTime = result;
			DateTime target = current + cellTime;

			DateTime visibleStart = current.Date + TimeSpans.FromMinutes(StartTime);
			DateTime visibleEnd = current.Date + TimeSpans.FromMinutes(RealEndTime);

			// This is the same wrap-around shift as in the previous-cell case. Without it, times
			// after midnight would be measured against the wrong day's window.
			if (!(visibleStart <= current && current <= visibleEnd))
			{
				// We are in the night part of yesterday's span
				visibleStart -= TimeSpans.Day;
				visibleEnd -= TimeSpans.Day;
			}

			// The span length need not be a multiple of CellTime, so the last cell can be shorter.
			// Example: 08:00 to 17:00 is 540 min; with 25-minute cells the last cell is 540 % 25 =
			// 15 min. From 16:45 the target 17:10 is past the end, so the result is 17:00 - 16:45
			// - 15 min = 0 and the selection stays on the last cell.
			if (target >= visibleEnd)
			{
				// the length of the last cell, which may be shorter than the others
				TimeSpan smallSpanLeftInDay = new TimeSpan(TimeSpans.FromMinutes(RealEndTime-StartTime).Ticks % cellTime.Ticks);
                // A zero remainder means the span divides evenly, so the last cell has the full
                // CellTime length.
                if (smallSpanLeftInDay == TimeSpan.Zero)
                {
                    smallSpanLeftInDay = CellTime;
                }
				result = visibleEnd - current - smallSpanLeftInDay; // move to the start of the last cell
			}

			return result;
		}

		/// <summary>
		/// Returns how far the selection should move for a navigation key. Orientation decides
		/// which arrow keys move across dates and which move across cells. With no dates there is
		/// nowhere to move, so the result is zero.
		/// </summary>
		internal override TimeSpan GetKeyOffset(DateTime current, Keys key, bool allowTurn, Rectangle contents, RightToLeft rtl)
		{
			if (_dates.Count == 0)
			{
				return TimeSpan.Zero;
			}

			TimeSpan cellTime = CellTime;

			switch (key)
			{
				// In vertical layout, dates run along the horizontal axis, so Left and Right step
				// between dates. In horizontal layout they step between cells.
				case Keys.Left:
					if (IsVertical)
					{
						return GetKeyOffsetPrev(current);
					}
					else
					{
						return GetKeyOffsetPrevCell(current);
					}

				case Keys.Right:
					if (IsVertical)
					{
						return GetKeyOffsetNext(current);
					}
					else
					{
						return GetKeyOffsetNextCell(current);
					}

				// In vertical layout, cells run top to bottom, so Up and Down step between cells.
				// In horizontal layout they step between dates.
				case Keys.Up:
					if (IsVertical)
					{
						return GetKeyOffsetPrevCell(current);
					}
					else
					{
						return GetKeyOffsetPrev(current);
					}

				case Keys.Down:
					if (IsVertical)
					{
						return GetKeyOffsetNextCell(current);
					}
					else
					{
						return GetKeyOffsetNext(current);
					}

					// previous visible page
				case Keys.PageUp:
					// Page keys only act in vertical layout. In horizontal layout they fall
					// through to a zero offset.
					if (IsVertical)
					{
						int sizeOfCell = GetCellSize(contents.Height);
						// The cell count is negated so the page moves backward. Example: height
						// 400, cell size 20, CellTime 30 min gives -20 cells, which is -10 h
						// before clamping. GetCellSize never returns less than 1 when zooming, so
						// the division has a nonzero divisor in that mode.
						int cellsPerPage = -contents.Height / sizeOfCell;

						TimeSpan result = new TimeSpan(cellTime.Ticks * cellsPerPage);

						// Check bounds

						DateTime localTarget = current + result;
						DateTime visibleStart = current.Date + TimeSpans.FromMinutes(StartTime);
						DateTime visibleEnd = current.Date + TimeSpans.FromMinutes(RealEndTime);

						if (!(visibleStart <= current && current <= visibleEnd))
						{
							// We are in the day part of a yesterday's span
							visibleStart -= TimeSpans.Day;
							visibleEnd -= TimeSpans.Day;
						}

						// A page up that would pass the span start stops at the first visible cell
						// and does not move to another day.
						if (localTarget < visibleStart)
						{
							result = visibleStart - current;
						}

						return result;
					}
					break;

					// next visible page
				case Keys.PageDown:
					if (IsVertical)
					{
						int sizeOfCell = GetCellSize(contents.Height);
						// Example: height 400, cell size 20, CellTime 30 min gives 20 cells, which
						// is +10 h before clamping to the last cell of the span.
						int cellsPerPage = contents.Height / sizeOfCell;

						TimeSpan result = new TimeSpan(cellTime.Ticks * cellsPerPage);

						// Check bounds
						DateTime localTarget = current + result;
						DateTime visibleStart = current.Date + TimeSpans.FromMinutes(StartTime);
						DateTime visibleEnd = current.Date + TimeSpans.FromMinutes(RealEndTime);

						if (!(visibleStart <= current && current <= visibleEnd))
						{
							// We are in the day part of a yesterday's span
							visibleStart -= TimeSpans.Day;
							visibleEnd -= TimeSpans.Day;
						}

						// The same last-cell rule as a single step applies here. A page down that
						// reaches the span end lands on the start of the final, possibly shorter,
						// cell.
						if (localTarget >= visibleEnd)
						{
							// the length of the last cell, which may be shorter than the others
							TimeSpan smallSpanLeftInDay = new TimeSpan(TimeSpans.FromMinutes(RealEndTime - StartTime).Ticks % cellTime.Ticks);
							if (smallSpanLeftInDay == TimeSpan.Zero)
							{
								smallSpanLeftInDay = CellTime;
							}
							result = visibleEnd - current - smallSpanLeftInDay; // move to the start of the last cell
						}

						return result;
					}
					break;
			}

			return TimeSpan.Zero;
		}
	}
}
