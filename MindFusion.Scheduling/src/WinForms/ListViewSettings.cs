namespace MindFusion.Scheduling.WinForms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using MindFusion.Drawing;

    /// <summary>
    /// Provides access to all style and behavior settings that control
    /// the appearance and behavior of the ListView control.
    /// </summary>
    /// <remarks>
    /// An instance of this class can be accessed through the ListViewSettings 
    /// property of the ListView class.
    /// </remarks>
    public sealed class ListViewSettings : ViewSettings
    {
        /// <summary>
        /// Every field starts at a sentinel (-1, null or Unspecified), which means "not set
        /// locally". The getters then fall back to the calendar theme, and after that to a
        /// hard-coded default.
        /// </summary>
        private CellSettings _cellSettings;
        private Style _style;
        private Style _groupHeaderStyle;
        private TimeUnit _cellUnits;
        private int _numberOfCells;
        private int _visibleCells;
        private ListViewHeaderStyles _headerStyle;
        private int _headerSize;
        private int _subHeaderSize;
        private int _contentsMargin;
        private Orientation _orientation;
        private Orientation _itemOrientation;
        private Brush _oddWeeksBrush;
        private Brush _evenWeeksBrush;
        private int _cellSpacing;
        private string _titleFormat;
        private string _subTitleFormat;
        private int _visibleColumns;
        private State _showGroupHeader;
        private int _groupHeaderSize;
        private State _enableSnapping;
        private State _freeDrag;
        private State _enableVirtualItemSpace;
        private int _totalLaneCount;
        private State _showNavigationButtons;
        private int _scrollStep;
        private int _subHeaderDivisions;
        private TimeUnit _snapUnit;
        private State _enableMilestoneMode;

        /// <summary>
        /// A null calendar is accepted. In that case both styles get no theme cascade, and every
        /// getter returns its built-in default.
        /// </summary>
        internal ListViewSettings(Calendar calendar)
            : base(calendar)
        {
            // The cell settings' own change notifications are forwarded through
            // OnCellSettingsChanged, so the view reacts to them like any other setting.
            _cellSettings = new CellSettings(calendar, CellSettingsType.List);
            _cellSettings.InternalSettingsChanged +=
                new EventHandler<SettingsChangedEventArgs>(OnCellSettingsChanged);

            // -1, null and Unspecified are reserved to mean "inherit". The setters that validate
            // their input still let -1 through so that the Reset methods can restore inheritance.
            _cellUnits = TimeUnit.Unspecified;
            _numberOfCells = -1;
            _visibleCells = -1;

            _headerStyle = ListViewHeaderStyles.Unspecified;
            _headerSize = -1;
            _subHeaderSize = -1;
            _contentsMargin = -1;

            _orientation = Orientation.Unspecified;
            _itemOrientation = Orientation.Unspecified;

            _oddWeeksBrush = null;
            _evenWeeksBrush = null;
            
            _cellSpacing = -1;
            _titleFormat = null;
            _subTitleFormat = null;

            _visibleColumns = -1;

            _showGroupHeader = State.Unspecified;
            _groupHeaderSize = -1;

            _enableSnapping = State.Unspecified;
            _freeDrag = State.Unspecified;
            _enableVirtualItemSpace = State.Unspecified;
            _totalLaneCount = -1;
            _showNavigationButtons = State.Unspecified;
            _scrollStep = -1;
            _subHeaderDivisions = -1;
            _snapUnit = TimeUnit.Unspecified;
            _enableMilestoneMode = State.Unspecified;

            if (calendar != null)
            {
                // The local styles are new objects built from the theme styles, so editing them
                // does not alter the shared theme. SetCascadeStyle later re-links them to a
                // replacement theme.
                _style = new Style(calendar.GetTheme().ListViewSettings.Style);
                _style.Changed += new EventHandler(OnStyleChanged);

                _groupHeaderStyle =
                    new Style(calendar.GetTheme().ListViewSettings.GroupHeaderStyle);
                _groupHeaderStyle.Changed += new EventHandler(OnStyleChanged);

                // This subscription means the calendar holds a reference to this object for as
                // long as the calendar lives.
                calendar.ThemeChanged += new EventHandler(OnThemeChanged);
            }
            else
            {
                _style = new Style();
                _groupHeaderStyle = new Style();
            }
        }
        
        /// <summary>
        /// Returns true as soon as any single setting differs from its inherited value. This is
        /// what decides whether the whole settings object is written out.
        /// </summary>
        internal bool ShouldSerialize()
        {
            return
                ShouldSerializeContentsMargin() ||
                ShouldSerializeCellSettings() ||
                ShouldSerializeCellSpacing() ||
                ShouldSerializeCellUnits() ||
                ShouldSerializeEnableMilestoneMode() ||
                ShouldSerializeEnableSnapping() ||
                ShouldSerializeEnableVirtualItemSpace() ||
                ShouldSerializeEvenWeeksBrush() ||
                ShouldSerializeFreeDrag() ||
                ShouldSerializeGroupHeaderSize() ||
                ShouldSerializeGroupHeaderStyle() ||
                ShouldSerializeHeaderSize() ||
                ShouldSerializeHeaderStyle() ||
                ShouldSerializeNumberOfCells() ||
                ShouldSerializeOddWeeksBrush() ||
                ShouldSerializeOrientation() ||
                ShouldSerializeItemOrientation() ||
                ShouldSerializeScrollStep() ||
                ShouldSerializeShowGroupHeader() ||
                ShouldSerializeShowNavigationButtons() ||
                ShouldSerializeSnapUnit() ||
                ShouldSerializeStyle() ||
                ShouldSerializeSubHeaderDivisions() ||
                ShouldSerializeSubHeaderSize() ||
                ShouldSerializeSubTitleFormat() ||
                ShouldSerializeTitleFormat() ||
                ShouldSerializeTotalLaneCount() ||
                ShouldSerializeVisibleColumns() ||
                ShouldSerializeVisibleCells();
        }

        /// <summary>
        /// Each Reset method assigns the sentinel through the public setter. Every reset can
        /// therefore raise its own change notification, one per property that actually changes.
        /// </summary>
        internal void Reset()
        {
            ResetContentsMargin();
            ResetCellSettings();
            ResetCellSpacing();
            ResetCellUnits();
            ResetEnableMilestoneMode();
            ResetEnableSnapping();
            ResetEnableVirtualItemSpace();
            ResetEvenWeeksBrush();
            ResetFreeDrag();
            ResetGroupHeaderSize();
            ResetGroupHeaderStyle();
            ResetHeaderSize();
            ResetHeaderStyle();
            ResetNumberOfCells();
            ResetOddWeeksBrush();
            ResetOrientation();
            ResetItemOrientation();
            ResetScrollStep();
            ResetShowGroupHeader();
            ResetShowNavigationButtons();
            ResetSnapUnit();
            ResetStyle();
            ResetSubHeaderSize();
            ResetSubHeaderDivisions();
            ResetSubTitleFormat();
            ResetTitleFormat();
            ResetTotalLaneCount();
            ResetVisibleColumns();
            ResetVisibleCells();
        }

        /// <summary>
        /// Any style edit, including a change on the group header style, triggers a Rebound of all
        /// cell types, not just the list.
        /// </summary>
        private void OnStyleChanged(object sender, EventArgs e)
        {
            OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.All);
        }

        /// <summary>
        /// Only the cascade links are refreshed here. The scalar getters read the current theme on
        /// every call, so they pick up the new theme with no extra work.
        /// </summary>
        private void OnThemeChanged(object sender, EventArgs e)
        {
            if (Calendar != null)
            {
                // These calls point the existing style objects at the new theme's styles, so the
                // local overrides are kept.
                _style.SetCascadeStyle(Calendar.GetTheme().ListViewSettings.Style);
                _groupHeaderStyle.SetCascadeStyle(
                    Calendar.GetTheme().ListViewSettings.GroupHeaderStyle);
            }
        }

        private void OnCellSettingsChanged(object sender, SettingsChangedEventArgs e)
        {
            OnInternalSettingsChanged(e.UpdateType, e.CellTypes);
        }

        /// <summary>
        /// Gets an object that defines additional view-wide settings.
        /// </summary>
        [Description("CellSettings")]
        [Category("Behavior")]
        public CellSettings CellSettings
        {
            get { return _cellSettings; }
        }

        private bool ShouldSerializeCellSettings()
        {
            return _cellSettings.ShouldSerialize();
        }

        private void ResetCellSettings()
        {
            _cellSettings.Reset();
        }

        /// <summary>
        /// Gets or sets a system style applied to all cells in the view.
        /// </summary>
        /// <remarks>
        /// This property is usually set through the CalendarTheme 
        /// and you should specify it only if you want to change the visual 
        /// appearance for the particular view without affecting the others. 
        /// </remarks>
        /// <exception cref="T:System.ArgumentNullException">
        /// value is null.
        /// </exception>
        [Description("Style")]
        [Category("Appearance")]
        public override Style Style
        {
            get { return _style; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value",
                        Resources.GetString("ExNullArgument", "Style"));

                // The old style is unhooked and detached from the theme before it is replaced. If
                // this step were skipped, edits to the old object would still cause rebounds.
                _style.Changed -= new System.EventHandler(OnStyleChanged);
                _style.SetCascadeStyle(null);
                _style = value;

                // The style assigned by the caller is re-linked to the theme, so any values it
                // leaves unset fall back to the theme.
                if (Calendar != null)
                    _style.SetCascadeStyle(Calendar.GetTheme().ListViewSettings.Style);

                _style.Changed += new EventHandler(OnStyleChanged);
                // There is no equality check here. Assigning the same instance still raises a
                // change and a full Rebound.
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.All);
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

        /// <summary>
        /// Gets or sets a system style applied to the group header rectangle.
        /// </summary>
        /// <remarks>
        /// This property is usually set through the CalendarTheme 
        /// and you should specify it only if you want to change the visual 
        /// appearance for the particular view without affecting the others. 
        /// </remarks>
        /// <exception cref="T:System.ArgumentNullException">
        /// value is null.
        /// </exception>
        [Description("GroupHeaderStyle")]
        [Category("Appearance")]
        public Style GroupHeaderStyle
        {
            get { return _groupHeaderStyle; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value",
                        Resources.GetString("ExNullArgument", "GroupHeaderStyle"));

                // This uses the same detach, re-link and notify order as the Style setter, applied
                // to the group header style.
                _groupHeaderStyle.Changed -= new System.EventHandler(OnStyleChanged);
                _groupHeaderStyle.SetCascadeStyle(null);
                _groupHeaderStyle = value;

                if (Calendar != null)
                    _groupHeaderStyle.SetCascadeStyle(
                        Calendar.GetTheme().ListViewSettings.GroupHeaderStyle);

                _groupHeaderStyle.Changed += new EventHandler(OnStyleChanged);
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.All);
            }
        }

        private bool ShouldSerializeGroupHeaderStyle()
        {
            return _groupHeaderStyle.ShouldSerialize();
        }

        private void ResetGroupHeaderStyle()
        {
            _groupHeaderStyle.Reset();
        }

        /// <summary>
        /// Gets or sets the grouping of timetable cells.
        /// </summary>
        /// <remarks>
        /// This property is usually set through the CalendarTheme 
        /// and you should specify it only if you want to change the visual 
        /// appearance for the particular view without affecting the others. 
        /// </remarks>
        [TypeConverter(typeof(TimeUnitConverter))]
        [Description("CellUnits")]
        [Category("Behavior")]
        public TimeUnit CellUnits
        {
            // Resolution order is the local value, then the theme value, then Day.
            get
            {
                if (_cellUnits != TimeUnit.Unspecified)
                    return _cellUnits;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.CellUnits;

                return TimeUnit.Day;
            }
            // CellUnits changes the time span each cell covers, so it needs a Rebuild rather than
            // a Rebound.
            set
            {
                if (_cellUnits == value)
                    return;

                _cellUnits = value;
                OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.List);
            }
        }

        private bool ShouldSerializeCellUnits()
        {
            return _cellUnits != TimeUnit.Unspecified;
        }

        private void ResetCellUnits()
        {
            CellUnits = TimeUnit.Unspecified;
        }

        /// <summary>
        /// Gets or sets the number of timetable cells to display. 
        /// </summary>
        /// <remarks>
        /// This setting represents the overall capacity of the view. If, for 
        /// instance, you see 7 cells and you set the value of this property 
        /// to 14, then you will see 14 timetable cells. This parameter specifies 
        /// only the maximum number of timetable cells to display, the actual 
        /// visible cells are controlled by the public VisibleCells property.
        /// </remarks>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// Value is less than 1 and not equal to -1.
        /// </exception>
        [Description("NumberOfCells")]
        [Category("Behavior")]
        public int NumberOfCells
        {
            get
            {
                if (_numberOfCells != -1)
                    return _numberOfCells;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.NumberOfCells;

                return 14;
            }
            // -1 restores inheritance. Zero and other negative values raise an exception. This
            // setter has no equality check, so it rebuilds even when the value is the same.
            set
            {
                if (value != -1 && value < 1)
                    Utilities.RaiseArgumentOutOfRangeException("value",
                        Resources.GetString("ExBelowLowBound", value, "NumberOfCells", 1));

                _numberOfCells = value;
                OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.List);
            }
        }

        private bool ShouldSerializeNumberOfCells()
        {
            return _numberOfCells != -1;
        }

        private void ResetNumberOfCells()
        {
            NumberOfCells = -1;
        }

        /// <summary>
        /// Gets or sets the number of timetable cells visible at a time.
        /// </summary>
        /// <remarks>
        /// The control attempts to show all cells within the boundaries of its 
        /// container. Specify here what should be the number of cells if possible. 
        /// </remarks>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// Value is less than 1 and not equal to -1.
        /// </exception>
        [Description("VisibleCells")]
        [Category("Behavior")]
        public int VisibleCells
        {
            // The default is 7 cells. The number actually shown is further capped by NumberOfCells
            // in RealVisibleCells.
            get
            {
                if (_visibleCells != -1)
                    return _visibleCells;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.VisibleCells;

                return 7;
            }
            set
            {
                if (value != -1 && value < 1)
                    Utilities.RaiseArgumentOutOfRangeException("value",
                        Resources.GetString("ExBelowLowBound", value, "VisibleCells", 1));

                if (_visibleCells == value)
                    return;

                _visibleCells = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.List);
            }
        }

        private bool ShouldSerializeVisibleCells()
        {
            return _visibleCells != -1;
        }

        private void ResetVisibleCells()
        {
            VisibleCells = -1;
        }

        // Do not use the name 'ActualVisibleCells' to avoid conflict 
        // with Windows Foundation classes!
        internal int RealVisibleCells
        {
            // Example: with VisibleCells 7 and NumberOfCells 5, the result is 5. The cap uses the
            // resolved values, not the raw fields.
            get { return Math.Min(VisibleCells, NumberOfCells); }
        }

        /// <summary>
        /// Gets or sets the header style of the vew.
        /// </summary>
        [TypeConverter(typeof(ListViewHeaderStylesConverter))]
        [Description("HeaderStyle")]
        [Category("Appearance")]
        public ListViewHeaderStyles HeaderStyle
        {
            // When neither a local value nor a theme value exists, the title and a subheader per
            // cell are both shown.
            get
            {
                if (_headerStyle != ListViewHeaderStyles.Unspecified)
                    return _headerStyle;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.HeaderStyle;

                return
                    ListViewHeaderStyles.Title |
                    ListViewHeaderStyles.SubheaderPerCell;
            }
            set
            {
                if (_headerStyle == value)
                    return;

                _headerStyle = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.List);
            }
        }

        private bool ShouldSerializeHeaderStyle()
        {
            return _headerStyle != ListViewHeaderStyles.Unspecified;
        }

        private void ResetHeaderStyle()
        {
            HeaderStyle = ListViewHeaderStyles.Unspecified;
        }

        /// <summary>
        /// Gets or sets the height of the header area.
        /// </summary>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// Value is less than 0 and not equal to -1.
        /// </exception>
        [Description("HeaderSize")]
        [Category("Appearance")]
        public int HeaderSize
        {
            get
            {
                if (_headerSize != -1)
                    return _headerSize;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.HeaderSize;

                return 60;
            }
            set
            {
                // Zero is allowed, and it can hide the header area. -1 restores inheritance.
                if (value != -1 && value < 0)
                    Utilities.RaiseArgumentOutOfRangeException("value",
                        Resources.GetString("ExBelowLowBound", value, "HeaderSize", 0));

                if (_headerSize == value)
                    return;

                _headerSize = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.List);
            }
        }

        private bool ShouldSerializeHeaderSize()
        {
            return _headerSize != -1;
        }

        private void ResetHeaderSize()
        {
            HeaderSize = -1;
        }

        /// <summary>
        /// Gets or sets the height of the subheader area.
        /// </summary>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// Value is less than 0 and not equal to -1.
        /// </exception>
        [Description("SubHeaderSize")]
        [Category("Appearance")]
        public int SubHeaderSize
        {
            get
            {
                if (_subHeaderSize != -1)
                    return _subHeaderSize;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.SubHeaderSize;

                return 24;
            }
            set
            {
                if (value != -1 && value < 0)
                    Utilities.RaiseArgumentOutOfRangeException("value",
                        Resources.GetString("ExBelowLowBound", value, "SubHeaderSize", 0));

                if (_subHeaderSize == value)
                    return;

                _subHeaderSize = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.List);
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

        /// <summary>
        /// Gets or sets the distance of the contents area 
        /// from the borders of the controls's boundaries.
        /// </summary>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// Value is less than 0 and not equal to -1.
        /// </exception>
        [Description("ContentsMargin")]
        [Category("Appearance")]
        public int ContentsMargin
        {
            get
            {
                if (_contentsMargin != -1)
                    return _contentsMargin;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.ContentsMargin;

                return 1;
            }
            set
            {
                if (value != -1 && value < 0)
                    Utilities.RaiseArgumentOutOfRangeException("value",
                        Resources.GetString("ExBelowLowBound", value, "ContentsMargin", 0));

                if (_contentsMargin == value)
                    return;

                _contentsMargin = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.List);
            }
        }

        private bool ShouldSerializeContentsMargin()
        {
            return _contentsMargin != -1;
        }

        private void ResetContentsMargin()
        {
            ContentsMargin = -1;
        }

        /// <summary>
        /// Gets or sets the layout of the view.
        /// </summary>
        [Description("Orientation")]
        [Category("Behavior")]
        public Orientation Orientation
        {
            get
            {
                if (_orientation != Orientation.Unspecified)
                    return _orientation;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.Orientation;

                return Orientation.Vertical;
            }
            set
            {
                if (_orientation == value)
                    return;

                _orientation = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.List);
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

        /// <summary>
        /// Gets or sets the lane orientation.
        /// </summary>
        [Description("ItemOrientation")]
        [Category("Behavior")]
        public Orientation ItemOrientation
        {
            // When no local value is set, the item orientation follows the view Orientation rather
            // than the theme. It can still come from the theme indirectly through Orientation.
            get
            {
                if (_itemOrientation != Orientation.Unspecified)
                    return _itemOrientation;

                return Orientation;
            }
            // Lane orientation changes the item layout, so a Rebuild is requested, while
            // Orientation itself only needs a Rebound.
            set
            {
                if (_itemOrientation == value)
                    return;

                _itemOrientation = value;
                OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.List);
            }
        }

        private bool ShouldSerializeItemOrientation()
        {
            return _itemOrientation != Orientation.Unspecified;
        }

        private void ResetItemOrientation()
        {
            ItemOrientation = Orientation.Unspecified;
        }

        /// <summary>
        /// Gets or sets the background brush used for calendar weeks and weekends.
        /// </summary>
        /// <remarks>
        /// This property actually sets the background of the cells and the item area. 
        /// Items themselves should have assigned a brush. 
        /// </remarks>
        [Description("OddWeeksBrush")]
        [Category("Appearance")]
        public Brush OddWeeksBrush
        {
            // This can return null when neither a local value nor the theme supplies a brush.
            // Callers must handle a missing brush.
            get
            {
                if (_oddWeeksBrush != null)
                    return _oddWeeksBrush;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.OddWeeksBrush;

                return null;
            }
            // Null clears the local brush and returns to the theme's brush. The comparison is by
            // reference.
            set
            {
                if (_oddWeeksBrush == value)
                    return;

                _oddWeeksBrush = value;
                OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.List);
            }
        }

        private bool ShouldSerializeOddWeeksBrush()
        {
            return _oddWeeksBrush != null;
        }

        private void ResetOddWeeksBrush()
        {
            OddWeeksBrush = null;
        }

        /// <summary>
        /// Gets or sets the background brush used for calendar weeks and weekends.
        /// </summary>
        /// <remarks>
        /// This property actually sets the background of the cells and the item area. 
        /// Items themselves should have assigned a brush. 
        /// </remarks>
        [Description("EvenWeeksBrush")]
        [Category("Appearance")]
        public Brush EvenWeeksBrush
        {
            // This follows the same null fallback as OddWeeksBrush.
            get
            {
                if (_evenWeeksBrush != null)
                    return _evenWeeksBrush;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.EvenWeeksBrush;

                return null;
            }
            set
            {
                if (_evenWeeksBrush == value)
                    return;

                _evenWeeksBrush = value;
                OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.List);
            }
        }

        private bool ShouldSerializeEvenWeeksBrush()
        {
            return _evenWeeksBrush != null;
        }

        private void ResetEvenWeeksBrush()
        {
            EvenWeeksBrush = null;
        }

        /// <summary>
        /// Gets or sets the width of the gap between consecutive timetable cells.
        /// </summary>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// Value is less than 0 and not equal to -1.
        /// </exception>
        [Description("CellSpacing")]
        [Category("Appearance")]
        public int CellSpacing
        {
            get
            {
                if (_cellSpacing != -1)
                    return _cellSpacing;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.CellSpacing;

                return 1;
            }
            set
            {
                if (value != -1 && value < 0)
                    Utilities.RaiseArgumentOutOfRangeException("value",
                        Resources.GetString("ExBelowLowBound", value, "CellSpacing", 0));

                if (_cellSpacing == value)
                    return;

                _cellSpacing = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.List);
            }
        }

        private bool ShouldSerializeCellSpacing()
        {
            return _cellSpacing != -1;
        }

        private void ResetCellSpacing()
        {
            CellSpacing = -1;
        }

        /// <summary>
        /// Gets or sets the format to format the cell titles.
        /// </summary>
        /// <remarks>
        /// If specified, the string should contain a valid DateTime formatting 
        /// information.
        /// </remarks>
        /// <exception cref="T:System.FormatException">
        /// Value cannot be used as a DateTime format.
        /// </exception>
        [Description("TitleFormat")]
        [Category("Behavior")]
        public string TitleFormat
        {
            get
            {
                if (_titleFormat != null)
                    return _titleFormat;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.TitleFormat;

                // The default title uses two lines: the day name, then the day and month.
                return "ddd,\ndd MMM";
            }
            // The format is checked by formatting the current time. An invalid pattern throws
            // here, before the field changes, and the catch rethrows the exception as it is.
            set
            {
                if (value != null)
                {
                    try
                    {
                        DateTime.Now.ToString(value);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

                if (_titleFormat == value)
                    return;

                _titleFormat = value;
                OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.List);
            }
        }

        private bool ShouldSerializeTitleFormat()
        {
            return _titleFormat != null;
        }

        private void ResetTitleFormat()
        {
            TitleFormat = null;
        }

        /// <summary>
        /// Gets or sets the format to format the subheader cell titles.
        /// </summary>
        /// <remarks>
        /// If specified, the string should contain a valid DateTime formatting 
        /// information.
        /// </remarks>
        /// <exception cref="T:System.FormatException">
        /// Value cannot be used as a DateTime format.
        /// </exception>
        [Description("SubTitleFormat")]
        [Category("Behavior")]
        public string SubTitleFormat
        {
            get
            {
                if (_subTitleFormat != null)
                    return _subTitleFormat;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.SubTitleFormat;

                return "ddd";
            }
            // The subtitle format is checked the same way as TitleFormat. Null bypasses the check
            // and restores inheritance.
            set
            {
                if (value != null)
                {
                    try
                    {
                        DateTime.Now.ToString(value);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

                if (_subTitleFormat == value)
                    return;

                _subTitleFormat = value;
                OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.List);
            }
        }

        private bool ShouldSerializeSubTitleFormat()
        {
            return _subTitleFormat != null;
        }

        private void ResetSubTitleFormat()
        {
            SubTitleFormat = null;
        }

        /// <summary>
        /// Gets or sets the number of columns displayed at a time. 
        /// </summary>
        /// <remarks>
        /// If there are more columns stricuted in contained items, then 
        /// horizontal scroll bar will appear, if necessary.
        /// </remarks>
        [Description("VisibleColumns")]
        [Category("Behavior")]
        public int VisibleColumns
        {
            get
            {
                if (_visibleColumns != -1)
                    return _visibleColumns;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.VisibleColumns;

                return 1;
            }
            // No range check is done here. Any value other than -1 is stored as an explicit
            // override.
            set
            {
                if (_visibleColumns == value)
                    return;

                _visibleColumns = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.List);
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

        /// <summary>
        /// Gets or sets the visibility state of the group header.
        /// </summary>
        [Description("ShowGroupHeader")]
        [Category("Behavior")]
        public State ShowGroupHeader
        {
            get
            {
                if (_showGroupHeader != State.Unspecified)
                    return _showGroupHeader;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.ShowGroupHeader;

                return State.Disabled;
            }
            set
            {
                if (_showGroupHeader == value)
                    return;

                _showGroupHeader = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.List);
            }
        }

        private bool ShouldSerializeShowGroupHeader()
        {
            return _showGroupHeader != State.Unspecified;
        }

        private void ResetShowGroupHeader()
        {
            ShowGroupHeader = State.Unspecified;
        }

        /// <summary>
        /// Gets or sets the height of the group header, if it is shown.
        /// </summary>
        [Description("GroupHeaderSize")]
        [Category("Appearance")]
        public int GroupHeaderSize
        {
            get
            {
                if (_groupHeaderSize != -1)
                    return _groupHeaderSize;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.GroupHeaderSize;

                return 0;
            }
            // This setter has no validation either. Only -1 restores inheritance.
            set
            {
                if (_groupHeaderSize == value)
                    return;

                _groupHeaderSize = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.List);
            }
        }

        private bool ShouldSerializeGroupHeaderSize()
        {
            return _groupHeaderSize != -1;
        }

        private void ResetGroupHeaderSize()
        {
            GroupHeaderSize = -1;
        }

        /// <summary>
        /// Gets or sets item snapping behavior for user drag operation.
        /// </summary>
        [Description("EnableSnapping")]
        [Category("Behavior")]
        public State EnableSnapping
        {
            get
            {
                if (_enableSnapping != State.Unspecified)
                    return _enableSnapping;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.EnableSnapping;

                return State.Enabled;
            }
            set
            {
                if (_enableSnapping == value)
                    return;

                _enableSnapping = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.List);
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

        /// <summary>
        /// Milestone mode turns snapping off regardless of EnableSnapping. Only a locally set
        /// Enabled triggers this, not one coming from the theme.
        /// </summary>
        internal bool RealEnableSnapping
        {
            get
            {
                if (_enableMilestoneMode == State.Enabled)
                    return false;

                return EnableSnapping == State.Enabled;
            }
        }

        /// <summary>
        /// Gets or sets whether items can be dragged outside 
        /// the boundaries of the control.
        /// </summary>
        /// <remarks>
        /// If this setting is enabled, items land when they are 
        /// released to drop over the calendar. If users drop the 
        /// item somewhere out of the control, it is positioned accoring 
        /// to the DropOverCalendar event.
        /// </remarks>
        [Description("FreeDrag")]
        [Category("Behavior")]
        public State FreeDrag
        {
            get
            {
                if (_freeDrag != State.Unspecified)
                    return _freeDrag;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.FreeDrag;

                return State.Disabled;
            }
            set
            {
                if (_freeDrag == value)
                    return;

                _freeDrag = value;
                // Only a repaint is requested, because free drag affects interaction rather than
                // layout.
                OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.List);
            }
        }

        private bool ShouldSerializeFreeDrag()
        {
            return _freeDrag != State.Unspecified;
        }

        private void ResetFreeDrag()
        {
            FreeDrag = State.Unspecified;
        }

        /// <summary>
        /// Gets or sets whether the lanes will adjust their height to suit all their contents.
        /// </summary>
        [Description("EnableVirtualItemSpace")]
        [Category("Behavior")]
        public State EnableVirtualItemSpace
        {
            get
            {
                if (_enableVirtualItemSpace != State.Unspecified)
                    return _enableVirtualItemSpace;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.EnableVirtualItemSpace;

                return State.Disabled;
            }
            set
            {
                if (_enableVirtualItemSpace == value)
                    return;

                _enableVirtualItemSpace = value;
                OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.List);
            }
        }

        private bool ShouldSerializeEnableVirtualItemSpace()
        {
            return _enableVirtualItemSpace != State.Unspecified;
        }

        private void ResetEnableVirtualItemSpace()
        {
            EnableVirtualItemSpace = State.Unspecified;
        }

        /// <summary>
        /// Gets or sets the exact number of lanes.
        /// </summary>
        [Description("TotalLaneCount")]
        [Category("Behavior")]
        public int TotalLaneCount
        {
            get
            {
                if (_totalLaneCount != -1)
                    return _totalLaneCount;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.TotalLaneCount;

                return 0;
            }
            // Changing the lane count re-lays out the items, so a Rebuild is requested. No range
            // check is applied.
            set
            {
                if (_totalLaneCount == value)
                    return;

                _totalLaneCount = value;
                OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.List);
            }
        }

        private bool ShouldSerializeTotalLaneCount()
        {
            return _totalLaneCount != -1;
        }

        private void ResetTotalLaneCount()
        {
            TotalLaneCount = -1;
        }

        /// <summary>
        /// Gets or sets the visibility of scroll buttons.
        /// </summary>
        [Description("ShowNavigationButtons")]
        [Category("Behavior")]
        public State ShowNavigationButtons
        {
            get
            {
                if (_showNavigationButtons != State.Unspecified)
                    return _showNavigationButtons;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.ShowNavigationButtons;

                return State.Disabled;
            }
            set
            {
                if (_showNavigationButtons == value)
                    return;

                _showNavigationButtons = value;
                // This change and ScrollStep target the Timetable cell type rather than List.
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

        /// <summary>
        /// Gets or sets the number of time slots to scroll when pressing the navigation buttons.
        /// </summary>
        /// <remarks>
        /// If you set it to &lt; 1, it will scroll exactly the number of time slots of the view. 
        /// Otherwise smooth scroll is performed.
        /// </remarks>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// Value is less than 0 and not equal to -1.
        /// </exception>
        [Description("ScrollStep")]
        [Category("Behavior")]
        public int ScrollStep
        {
            get
            {
                if (_scrollStep != -1)
                    return _scrollStep;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.ScrollStep;

                return 1;
            }
            set
            {
                if (value != -1 && value < 0)
                    Utilities.RaiseArgumentOutOfRangeException("value",
                        Resources.GetString("ExBelowLowBound", value, "ScrollStep", 0));

                if (_scrollStep == value)
                    return;

                _scrollStep = value;
                // UpdateType.None is used because the step only matters on the next navigation and
                // requires no visual refresh.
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

        /// <summary>
        /// Gets or sets the number of subheader cells that timetable cell is divided to.
        /// </summary>
        /// <remarks>
        /// This setting applies only if the ListViewHeaderStyles.SubheaderPerDivision 
        /// flag is specified in the HeaderStyle inclusion list.
        /// </remarks>
        /// <exception cref="T:System.ArgumentOutOfRangeException">
        /// Value is less than 1 and not equal to -1.
        /// </exception>
        [Description("SubHeaderDivisions")]
        [Category("Appearance")]
        public int SubHeaderDivisions
        {
            get
            {
                if (_subHeaderDivisions != -1)
                    return _subHeaderDivisions;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.SubHeaderDivisions;

                return 1;
            }
            // -1 means inherit. Otherwise at least one division is required.
            set
            {
                if (value != -1 && value < 1)
                    Utilities.RaiseArgumentOutOfRangeException("value",
                        Resources.GetString("ExBelowLowBound", value, "SubHeaderDivisions", 1));

                if (_subHeaderDivisions == value)
                    return;

                _subHeaderDivisions = value;
                OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Timetable);
            }
        }

        private bool ShouldSerializeSubHeaderDivisions()
        {
            return _subHeaderDivisions != -1;
        }

        private void ResetSubHeaderDivisions()
        {
            SubHeaderDivisions = -1;
        }

        /// <summary>
        /// Gets or sets the unit to which item movement is snapped when 
        /// item snapping is enabled.
        /// </summary>
        [TypeConverter(typeof(TimeUnitConverter))]
        [Description("SnapUnit")]
        [Category("Behavior")]
        public TimeUnit SnapUnit
        {
            get
            {
                if (_snapUnit != TimeUnit.Unspecified)
                    return _snapUnit;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.SnapUnit;

                return TimeUnit.Second;
            }
            set
            {
                if (_snapUnit == value)
                    return;

                _snapUnit = value;
                // The snap unit is read only during dragging, so nothing is redrawn.
                OnInternalSettingsChanged(UpdateType.None, CellTypes.List);
            }
        }

        private bool ShouldSerializeSnapUnit()
        {
            return _snapUnit != TimeUnit.Unspecified;
        }

        private void ResetSnapUnit()
        {
            SnapUnit = TimeUnit.Unspecified;
        }

        /// <summary>
        /// Gets or sets the milestone view mode.
        /// </summary>
        [Description("EnableMilestoneMode")]
        [Category("Behavior")]
        public State EnableMilestoneMode
        {
            get
            {
                if (_enableMilestoneMode != State.Unspecified)
                    return _enableMilestoneMode;

                if (Calendar != null)
                    return Calendar.GetTheme().ListViewSettings.EnableMilestoneMode;

                return State.Disabled;
            }
            set
            {
                if (_enableMilestoneMode == value)
                    return;

                _enableMilestoneMode = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.List);
            }
        }

        private bool ShouldSerializeEnableMilestoneMode()
        {
            return _enableMilestoneMode != State.Unspecified;
        }

        private void ResetEnableMilestoneMode()
        {
            EnableMilestoneMode = State.Unspecified;
        }

        internal bool IsHorizontal
        {
            get { return Orientation == Orientation.Horizontal; }
        }

        internal bool IsVertical
        {
            get { return Orientation == Orientation.Vertical; }
        }

        internal override Orientation Layout
        {
            get { return Orientation; }
        }

        /// <summary>
        /// Returns how far the current date should move for a key. Arrow keys count only along the
        /// view's orientation, and keys that do not apply return TimeSpan.Zero.
        /// </summary>
        internal override TimeSpan GetKeyOffset(
            DateTime current, Keys key, bool allowTurn, System.Drawing.Rectangle contents, RightToLeft rtl)
        {
            switch (key)
            {
                case Keys.Left:
                    // Advance works in calendar units, so the difference depends on the date. For
                    // example, one Month unit from January 31 is not a fixed span.
                    if (IsHorizontal)
                        return Utilities.Advance(current, -1, CellUnits) - current;

                    break;
                case Keys.Up:
                    if (IsVertical)
                        return Utilities.Advance(current, -1, CellUnits) - current;

                    break;
                case Keys.Right:
                    if (IsHorizontal)
                        return Utilities.Advance(current, 1, CellUnits) - current;

                    break;
                case Keys.Down:
                    if (IsVertical)
                        return Utilities.Advance(current, 1, CellUnits) - current;

                    break;
                // Page Up and Page Down move by VisibleCells rather than RealVisibleCells. So with
                // 7 visible cells and Day units, the date moves by 7 days.
                case Keys.Prior:
                    return Utilities.Advance(current, -VisibleCells, CellUnits) - current;
                case Keys.Next:
                    return Utilities.Advance(current, VisibleCells, CellUnits) - current;
            }

            return TimeSpan.Zero;
        }
    }
}
