namespace MindFusion.Scheduling.WinForms
{
    using System;

    /// <summary>
    /// Represents a style that can be applied to any day of the week.
    /// </summary>
    public class DayOfWeekStyle
    {
        private System.DayOfWeek _day;
        private Style _style;
        private int _priority;
        private bool _allowSelect;
        private bool _allowItems;

        /// <summary>
        /// Initializes a new instance of the DayOfWeekStyle class.
        /// </summary>
        public DayOfWeekStyle()
        {
            // Defaults: Sunday, an empty style, and both selection and items allowed. The priority
            // is left at 0.
            _day = System.DayOfWeek.Sunday;
            _style = new Style();
            _allowSelect = true;
            _allowItems = true;
        }

        /// <summary>
        /// Gets or sets the day of the week to which this style applies.
        /// </summary>
        public System.DayOfWeek DayOfWeek
        {
            get { return _day; }
            set { _day = value; }
        }

        /// <summary>
        /// Gets or sets the style object describing the effects of the style.
        /// </summary>
        /// <exception cref="T:System.ArgumentNullException">
        /// value is null.
        /// </exception>
        public Style Style
        {
            get { return _style; }
            // Null is rejected, so ShouldSerializeStyle and ResetStyle can always dereference the
            // style.
            set
            {
                if (value == null)
                    throw new ArgumentNullException("value",
                        Resources.GetString("ExNullArgument", "Style"));

                // This setter does not raise a change notification, unlike the settings styles.
                _style = value;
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
        /// Gets or sets the priority of the style over other styles.
        /// </summary>
        /// <remarks>
        /// Values less than 0 specify that the style has lower priority than all styles 
        /// with higher priorities. Values higher than 0 specify that the style has higher 
        /// priority than the styles with priorities lower than 0.
        /// </remarks>
        public int Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        /// <summary>
        /// Gets or sets whether view elements to which the style applies 
        /// can be selected by the mouse.
        /// </summary>
        public bool AllowSelect
        {
            get { return _allowSelect; }
            set { _allowSelect = value; }
        }

        /// <summary>
        /// Gets or sets whether non-resizable items that overlap view 
        /// cells to which the style applies should draw their contents. 
        /// </summary>
        public bool AllowItems
        {
            get { return _allowItems; }
            set { _allowItems = value; }
        }
    }
}
