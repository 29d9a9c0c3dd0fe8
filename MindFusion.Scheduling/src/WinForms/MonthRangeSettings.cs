using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms
{
    /// <summary>
    /// Layout settings for the month range view. Each value-typed property keeps a sentinel meaning
    /// "unset". While unset, the getter returns the current theme's MonthRangeSettings value, or a
    /// built-in default when there is no calendar.
    /// </summary>
    public sealed class MonthRangeSettings : ViewSettings
    {
        #region Initialization

        private Style _style;
        private int _monthsPerRow;
        private int _visibleRows;
        private int _numberOfMonths;
        private int _contentsMargin;
        private int _margin;
        private int _monthSpacing;
        private MonthRangeHeaderStyles _headerStyle;
        private int _headerHeight;
        private int _headerSpacing;
        private string _titleFormat;
        private string _titleSeparator;
        private int _scrollInterval;

        internal MonthRangeSettings(Calendar calendar)
            : base(calendar)
        {
            // -1 marks a property as unset. The setters accept it so the Reset methods can clear a
            // value through the property and still raise a change notification.
            _monthsPerRow = -1;
            _visibleRows = -1;
            _numberOfMonths = -1;
            _contentsMargin = -1;
            _margin = -1;
            _monthSpacing = -1;
            _headerStyle = MonthRangeHeaderStyles.Unspecified;
            _headerHeight = -1;
            // HeaderSpacing uses -2 as its unset marker because -1 is a valid explicit spacing.
            _headerSpacing = -2;
            _titleFormat = null;
            _titleSeparator = null;
            _scrollInterval = -1;

            // Without a calendar there is no theme to follow. The style stands alone, and the
            // getters return their built-in defaults.
            if (calendar != null)
            {
                // The style is built from the theme's month range style. Subscribing to
                // ThemeChanged lets the cascade be re-pointed when the theme is swapped.
                _style = new Style(calendar.GetTheme().MonthRangeSettings.Style);
                _style.Changed += OnStyleChanged;
                calendar.ThemeChanged += OnThemeChanged;
            }
            else _style = new Style();
        }

        #endregion // Initialization

        #region Serialization

        /// <summary>
        /// True when any property holds an explicit value or the style has something to persist. If
        /// this is false the whole settings object can be left out.
        /// </summary>
        internal bool ShouldSerialize()
        {
            return ShouldSerializeContentsMargin() ||
                ShouldSerializeHeaderHeight() ||
                ShouldSerializeHeaderSpacing() ||
                ShouldSerializeHeaderStyle() ||
                ShouldSerializeMargin() ||
                ShouldSerializeMonthSpacing() ||
                ShouldSerializeMonthsPerRow() ||
                ShouldSerializeNumberOfMonths() ||
                ShouldSerializeScrollInterval() ||
                ShouldSerializeStyle() ||
                ShouldSerializeTitleFormat() ||
                ShouldSerializeTitleSeparator() ||
                ShouldSerializeVisibleRows();
        }

        /// <summary>
        /// Each reset goes through a setter or Style.Reset, so resetting several set properties can
        /// raise several change notifications.
        /// </summary>
        internal void Reset()
        {
            ResetContentsMargin();
            ResetHeaderHeight();
            ResetHeaderSpacing();
            ResetHeaderStyle();
            ResetMargin();
            ResetMonthSpacing();
            ResetMonthsPerRow();
            ResetNumberOfMonths();
            ResetScrollInterval();
            ResetStyle();
            ResetTitleFormat();
            ResetTitleSeparator();
            ResetVisibleRows();
        }

        #endregion // Serialization

        #region Event handlers

        /// <summary>
        /// Any style attribute change triggers a Rebound of every cell type, not only year cells.
        /// </summary>
        private void OnStyleChanged(object sender, EventArgs e)
        {
            OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.All);
        }

        /// <summary>
        /// Re-points the style's cascade to the new theme, so attributes the style does not set
        /// follow the new theme.
        /// </summary>
        private void OnThemeChanged(object sender, EventArgs e)
        {
            if (Calendar != null)
            {
                _style.SetCascadeStyle(Calendar.GetTheme().MonthRangeSettings.Style);
            }
        }

        #endregion // Event handlers

        #region Public properties

        /// <summary>
        /// Gets or sets the style attributes of the view.
        /// </summary>
        /// <value>
        /// The style attributes of the view.
        /// </value>
        /// <exception cref="ArgumentNullException">
        /// Trying to set null value.
        /// </exception>
        public override Style Style
        {
            get { return _style; }
            set
            {
                if (value == null)
                {
                    object[] args = { "Style" };
                    throw new ArgumentNullException("value", Resources.GetString("ExNullArgument", args));
                }
                // Detach the outgoing style first. Otherwise it would keep raising this view's
                // change notification and keep following the theme after it is replaced.
                _style.Changed -= OnStyleChanged;
                _style.SetCascadeStyle(null);

                _style = value;

                // The incoming style inherits from the theme only when this view belongs to a
                // calendar.
                if (Calendar != null)
                {
                    _style.SetCascadeStyle(Calendar.GetTheme().MonthRangeSettings.Style);
                }

                _style.Changed += OnStyleChanged;

                // This runs on every assignment, including when the same instance is assigned
                // again.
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
        /// Gets or sets the number of months per row.
        /// </summary>
        /// <value>
        /// The number of month per row, from 1 to 12.
        /// </value>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Number of months is less than 1 or greater than 12.
        /// </exception>
        public int MonthsPerRow
        {
            get
            {
                // Lookup order: explicit value, then theme, then default. With no calendar the
                // defaults give a 2 by 2 grid of 4 months, matching the NumberOfMonths default of
                // 4.
                if (_monthsPerRow != -1) return _monthsPerRow;
                if (Calendar != null) return Calendar.GetTheme().MonthRangeSettings.MonthsPerRow;
                return 2;
            }
            set
            {
                // -1 passes validation so the property can be returned to the unset state. Any
                // other value must lie in 1 to 12.
                if (value != -1 && (value < 1 || value > 12))
                {
                    object[] args = { value, "MonthsPerRow", 1, 12 };
                    Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExOutOfRange", args));
                }

                // Assigning the current value returns early, so no notification is raised.
                if (_monthsPerRow == value) return;

                _monthsPerRow = value;
                // Layout-only change: the view is re-laid out with a Rebound, not rebuilt.
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Year);
            }
        }

        private bool ShouldSerializeMonthsPerRow()
        {
            return _monthsPerRow != -1;
        }

        private void ResetMonthsPerRow()
        {
            // Assigning through the property, rather than the field, raises the change
            // notification when a value was set.
            MonthsPerRow = -1;
        }
        
        /// <summary>
        /// Gets or sets the number of visible rows.
        /// </summary>
        /// <value>
        /// The number of visible rows. There must be at least one visible row.
        /// </value>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Number of visible rows is below 1.
        /// </exception>
        public int VisibleRows
        {
            get
            {
                if (_visibleRows != -1) return _visibleRows;
                if (Calendar != null) return Calendar.GetTheme().MonthRangeSettings.VisibleRows;
                return 2;
            }
            set
            {
                if (value != -1 && value < 1)
                {
                    object[] args = { value, "VisibleRows", 1 };
                    Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
                }

                if (_visibleRows == value) return;

                _visibleRows = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Year);
            }
        }

        private bool ShouldSerializeVisibleRows()
        {
            return _visibleRows != -1;
        }

        private void ResetVisibleRows()
        {
            VisibleRows = -1;
        }

        /// <summary>
        /// Gets or sets the number of months.
        /// </summary>
        /// <value>
        /// The number of months. There must be at least one month.
        /// </value>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Number of months is less than 1.
        /// </exception>
        public int NumberOfMonths
        {
            get
            {
                if (_numberOfMonths != -1) return _numberOfMonths;
                if (Calendar != null) return Calendar.GetTheme().MonthRangeSettings.NumberOfMonths;
                return 4;
            }
            set
            {
                if (value != -1 && value < 1)
                {
                    object[] args = { value, "NumberOfMonths", 1 };
                    Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
                }

                if (_numberOfMonths == value) return;

                _numberOfMonths = value;
                // Changing the month count uses Rebuild rather than Rebound, unlike the other
                // numeric settings.
                OnInternalSettingsChanged(UpdateType.Rebuild, CellTypes.Year);
            }
        }

        private bool ShouldSerializeNumberOfMonths()
        {
            return _numberOfMonths != -1;
        }

        private void ResetNumberOfMonths()
        {
            NumberOfMonths = -1;
        }

        /// <summary>
        /// Gets or sets the margin around the days.
        /// </summary>
        /// <value>
        /// The size of the contents margin, in pixels.
        /// </value>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Contents margin is below zero.
        /// </exception>
        public int ContentsMargin
        {
            get
            {
                if (_contentsMargin != -1) return _contentsMargin;
                if (Calendar != null) return Calendar.GetTheme().MonthRangeSettings.ContentsMargin;
                return 0;
            }
            set
            {
                if (value != -1 && value < 0)
                {
                    object[] args = { value, "ContentsMargin", 0 };
                    Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
                }

                if (_contentsMargin == value) return;

                _contentsMargin = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Year);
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
        /// Gets or sets the margin that surrounds the calendar.
        /// </summary>
        /// <value>
        /// The size of the margin, in pixels.
        /// </value>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Margin is below zero.
        /// </exception>
        public int Margin
        {
            get
            {
                if (_margin != -1) return _margin;
                if (Calendar != null) return Calendar.GetTheme().MonthRangeSettings.Margin;
                return 1;
            }
            set
            {
                if (value != -1 && value < 0)
                {
                    object[] args = { value, "Margin", 0 };
                    Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
                }

                if (_margin == value) return;

                _margin = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Year);
            }
        }

        private bool ShouldSerializeMargin()
        {
            return _margin != -1;
        }

        private void ResetMargin()
        {
            Margin = -1;
        }

        /// <summary>
        /// Gets or sets the side of empty space between two months.
        /// </summary>
        /// <value>
        /// The side of the empty spaces between the month, in pixels.
        /// </value>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Month spacing is below zero.
        /// </exception>
        public int MonthSpacing
        {
            get
            {
                if (_monthSpacing != -1) return _monthSpacing;
                if (Calendar != null) return Calendar.GetTheme().MonthRangeSettings.MonthSpacing;
                return 0;
            }
            set
            {
                if (value != -1 && value < 0)
                {
                    object[] args = { value, "MonthSpacing", 0 };
                    Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
                }

                if (_monthSpacing == value) return;

                _monthSpacing = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Year);
            }
        }

        private bool ShouldSerializeMonthSpacing()
        {
            return _monthSpacing != -1;
        }

        private void ResetMonthSpacing()
        {
            MonthSpacing = -1;
        }

        /// <summary>
        /// Gets or sets the header style.
        /// </summary>
        /// <value>
        /// The header style. No value, one or both of the values defined
        /// by the <see cref="MonthRangeHeaderStyles"/> enum may be specified.
        /// </value>
        public MonthRangeHeaderStyles HeaderStyle
        {
            get
            {
                // Unspecified is the unset marker. Any other value, including a combination of
                // flags, is stored without validation.
                if (_headerStyle != MonthRangeHeaderStyles.Unspecified) return _headerStyle;
                if (Calendar != null) return Calendar.GetTheme().MonthRangeSettings.HeaderStyle;
                // The default header shows both the scroll buttons and the title.
                return MonthRangeHeaderStyles.Buttons | MonthRangeHeaderStyles.Title;
            }
            set
            {
                if (_headerStyle == value) return;

                _headerStyle = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Year);
            }
        }

        private bool ShouldSerializeHeaderStyle()
        {
            return _headerStyle != MonthRangeHeaderStyles.Unspecified;
        }

        private void ResetHeaderStyle()
        {
            HeaderStyle = MonthRangeHeaderStyles.Unspecified;
        }

        /// <summary>
        /// Gets or sets the height of the title header.
        /// </summary>
        /// <value>
        /// The height of the title header, in pixels.
        /// </value>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Header height is below zero.
        /// </exception>
        public int HeaderHeight
        {
            get
            {
                if (_headerHeight != -1) return _headerHeight;
                if (Calendar != null) return Calendar.GetTheme().MonthRangeSettings.HeaderHeight;
                return 24;
            }
            set
            {
                if (value != -1 && value < 0)
                {
                    object[] args = { value, "HeaderHeight", 0 };
                    Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
                }

                if (_headerHeight == value) return;

                _headerHeight = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Year);
            }
        }

        private bool ShouldSerializeHeaderHeight()
        {
            return _headerHeight != -1;
        }

        private void ResetHeaderHeight()
        {
            HeaderHeight = -1;
        }

        /// <summary>
        /// Gets or sets the spacing between the month headers.
        /// </summary>
        /// <value>
        /// The spacing between the month headers, in pixels.
        /// </value>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Header spacing is below -1.
        /// </exception>
        public int HeaderSpacing
        {
            get
            {
                // Only -2 means unset here, so an explicit -1 is returned as is.
                if (_headerSpacing != -2) return _headerSpacing;
                if (Calendar != null) return Calendar.GetTheme().MonthRangeSettings.HeaderSpacing;
                return 0;
            }
            set
            {
                // -1 is the lowest explicit value accepted. Anything below it, other than the -2
                // marker, is rejected.
                if (value != -2 && value < -1)
                {
                    object[] args = { value, "HeaderSpacing", -1 };
                    Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
                }

                if (_headerSpacing == value) return;

                _headerSpacing = value;
                OnInternalSettingsChanged(UpdateType.Rebound, CellTypes.Year);
            }
        }

        private bool ShouldSerializeHeaderSpacing()
        {
            return _headerSpacing != -2;
        }

        private void ResetHeaderSpacing()
        {
            HeaderSpacing = -2;
        }

        /// <summary>
        /// Gets or sets the format for the title text
        /// </summary>
        /// <value>
        /// A format string that can be used to format
        /// a <see cref="DateTime"/> value.
        /// </value>
        public string TitleFormat
        {
            get
            {
                if (_titleFormat != null) return _titleFormat;
                if (Calendar != null) return Calendar.GetTheme().MonthRangeSettings.TitleFormat;
                return "MMMM, yyyy";
            }
            set
            {
                if (value != null)
                {
                    try
                    {
                        // Formatting the current time with the new pattern makes an invalid
                        // pattern throw here. The stored format is then left unchanged.
                        DateTime.Now.ToString(value);
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }

                if (_titleFormat == value) return;

                _titleFormat = value;
                // Only the title text depends on this, so a Repaint is enough.
                OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Year);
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
        /// Gets or sets the separator used between the titles of the selected months.
        /// </summary>
        /// <value>
        /// The text placed between the month titles.
        /// </value>
        public string TitleSeparator
        {
            get
            {
                if (_titleSeparator != null) return _titleSeparator;
                if (Calendar != null) return Calendar.GetTheme().MonthRangeSettings.TitleSeparator;
                return " - ";
            }
            set
            {
                // Null returns the separator to the theme or default value.
                if (_titleSeparator == value) return;

                _titleSeparator = value;
                OnInternalSettingsChanged(UpdateType.Repaint, CellTypes.Year);
            }
        }

        private bool ShouldSerializeTitleSeparator()
        {
            return _titleSeparator != null;
        }

        private void ResetTitleSeparator()
        {
            TitleSeparator = null;
        }

        /// <summary>
        /// Gets or sets the number of months by which the view
        /// will scroll when a scroll button is pressed.
        /// </summary>
        /// <value>
        /// The number of months by which the view scrolls
        /// when a scroll button is pressed. This number must be positive.
        /// </value>
        /// <exception cref="ArgumentOutOfRangeException">
        /// Scroll interval is below 1.
        /// </exception>
        public int ScrollInterval
        {
            get
            {
                if (_scrollInterval != -1) return _scrollInterval;
                if (Calendar != null) return Calendar.GetTheme().MonthRangeSettings.ScrollInterval;
                // The default scroll step of 4 equals the default NumberOfMonths.
                return 4;
            }
            set
            {
                if (value != -1 && value < 1)
                {
                    object[] args = { value, "ScrollInterval", 1 };
                    Utilities.RaiseArgumentOutOfRangeException("value", Resources.GetString("ExBelowLowBound", args));
                }

                if (_scrollInterval == value) return;

                _scrollInterval = value;
                // UpdateType.None: the value only affects later scroll-button presses, so nothing
                // is laid out or repainted now.
                OnInternalSettingsChanged(UpdateType.None, CellTypes.Year);
            }
        }

        private bool ShouldSerializeScrollInterval()
        {
            return _scrollInterval != -1;
        }

        private void ResetScrollInterval()
        {
            ScrollInterval = -1;
        }

        #endregion // Public properties

        #region Internal members

        /// <summary>
        /// This view always reports horizontal layout, whatever the other settings are.
        /// </summary>
        internal override Orientation Layout
        {
            get { return Orientation.Horizontal; }
        }

        /// <summary>
        /// Left and Right move one day, and Up and Down move one week.
        /// </summary>
        internal override TimeSpan GetKeyOffset(DateTime current, Keys key, bool allowTurn, Rectangle contents, RightToLeft rtl)
        {
            switch (key)
            {
                case Keys.Left: return TimeSpans.MinusDay;
                case Keys.Right: return TimeSpans.Day;

                case Keys.Up: return TimeSpans.MinusWeek;
                case Keys.Down: return TimeSpans.Week;

                // Any other key yields a zero offset, meaning no move.
                default: return TimeSpan.Zero;
            }
        }

        #endregion // Internal members
    }
}
