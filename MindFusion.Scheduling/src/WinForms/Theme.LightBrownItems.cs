/*
 * Builds the light-brown predefined theme. InitializeTheme_LightBrown creates the shared static
 * Theme, and then each helper writes one group of settings into its private fields. The item
 * helper fills an ItemSettings with band sizes, padding, shadows, cue flags and two parallel
 * styles, one for items and one for selected items. The selection helper sets the selection flags
 * and the style for selected elements. Virtual getters hand out the stored objects afterwards, and
 * header brushes take their color from the nested SystemColors class, which holds system colors
 * captured as plain ARGB values.
 */
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Represents a collection of predefined appearance styles.
	/// </summary>
	public partial class Theme
	{
		/// <summary>
		/// Writes into _lightBrown, so it must run after InitializeTheme_LightBrown has assigned
		/// that field.
		/// </summary>
		static void InitializeTheme_LightBrown_ItemSettings()
		{
			// A fresh ItemSettings is created, and every value below is set explicitly on it.
			_lightBrown._itemSettings = new ItemSettings(null);
			_lightBrown._itemSettings.CapIncompleteSegments = State.Disabled;
			_lightBrown._itemSettings.EnableDefaultRendering = State.Enabled;
			_lightBrown._itemSettings.HeaderSize = 16;
			_lightBrown._itemSettings.ItemsVisible = State.Enabled;
			// MoveBandSize and ResizeBandSize size the duration strip and the resize bands used by
			// the resource item processor; it raises resize bands to 5 pixels in hit tests.
			_lightBrown._itemSettings.MoveBandSize = 3;
			_lightBrown._itemSettings.Padding = 2;
			// The per-side paddings are set separately from Padding and are kept exactly as
			// written.
			_lightBrown._itemSettings.PaddingLeft = -1;
			_lightBrown._itemSettings.PaddingTop = -1;
			_lightBrown._itemSettings.PaddingRight = -1;
			_lightBrown._itemSettings.PaddingBottom = -1;
			_lightBrown._itemSettings.ResizeBandSize = 3;
			// The selected-item style repeats the same property set as the normal style below, so
			// each visual property of an item has a matching selected value.
			_lightBrown._itemSettings.SelectedItemStyle.Font = new Font(_defaultFontName, 8, FontStyle.Regular);
			_lightBrown._itemSettings.SelectedItemStyle.TextColor = Color.Black;
			_lightBrown._itemSettings.SelectedItemStyle.TextShadowStyle = ShadowStyle.None;
			_lightBrown._itemSettings.SelectedItemStyle.TextShadowColor = Color.Black;
			_lightBrown._itemSettings.SelectedItemStyle.TextShadowOffset = 1;
			_lightBrown._itemSettings.SelectedItemStyle.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBrown._itemSettings.SelectedItemStyle.TextLeftMargin = 0;
			_lightBrown._itemSettings.SelectedItemStyle.TextTopMargin = 0;
			_lightBrown._itemSettings.SelectedItemStyle.TextRightMargin = 0;
			_lightBrown._itemSettings.SelectedItemStyle.TextBottomMargin = 0;
			// All four borders and LineColor share one color, so the outline and the resource
			// adornments drawn with LineColor look the same.
			_lightBrown._itemSettings.SelectedItemStyle.BorderTopColor = Color.FromArgb(4, 161, 0);
			_lightBrown._itemSettings.SelectedItemStyle.BorderTopWidth = 1;
			_lightBrown._itemSettings.SelectedItemStyle.BorderLeftColor = Color.FromArgb(4, 161, 0);
			_lightBrown._itemSettings.SelectedItemStyle.BorderLeftWidth = 1;
			_lightBrown._itemSettings.SelectedItemStyle.BorderBottomColor = Color.FromArgb(4, 161, 0);
			_lightBrown._itemSettings.SelectedItemStyle.BorderBottomWidth = 1;
			_lightBrown._itemSettings.SelectedItemStyle.BorderRightColor = Color.FromArgb(4, 161, 0);
			_lightBrown._itemSettings.SelectedItemStyle.BorderRightWidth = 1;
			_lightBrown._itemSettings.SelectedItemStyle.LineColor = Color.FromArgb(4, 161, 0);
			// FillColor is also the fill of the resource duration bar and resize bands, while
			// Brush is a separate paint object for the item body.
			_lightBrown._itemSettings.SelectedItemStyle.FillColor = Color.FromArgb(73, 201, 69);
			_lightBrown._itemSettings.SelectedItemStyle.Brush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(121, 254, 118));
			_lightBrown._itemSettings.SelectedItemStyle.HeaderFont = new Font(_defaultFontName, 8, FontStyle.Bold);
			_lightBrown._itemSettings.SelectedItemStyle.HeaderTextColor = Color.FromArgb(3, 115, 0);
			_lightBrown._itemSettings.SelectedItemStyle.HeaderTextShadowStyle = ShadowStyle.None;
			_lightBrown._itemSettings.SelectedItemStyle.HeaderTextShadowColor = Color.Black;
			_lightBrown._itemSettings.SelectedItemStyle.HeaderTextShadowOffset = 1;
			_lightBrown._itemSettings.SelectedItemStyle.HeaderTextLeftMargin = 0;
			_lightBrown._itemSettings.SelectedItemStyle.HeaderTextTopMargin = 0;
			_lightBrown._itemSettings.SelectedItemStyle.HeaderTextRightMargin = 0;
			_lightBrown._itemSettings.SelectedItemStyle.HeaderTextBottomMargin = 0;
			_lightBrown._itemSettings.SelectedItemStyle.HeaderBorderTopColor = Color.Black;
			_lightBrown._itemSettings.SelectedItemStyle.HeaderBorderTopWidth = 0;
			_lightBrown._itemSettings.SelectedItemStyle.HeaderBorderLeftColor = Color.Black;
			_lightBrown._itemSettings.SelectedItemStyle.HeaderBorderLeftWidth = 0;
			_lightBrown._itemSettings.SelectedItemStyle.HeaderBorderBottomColor = Color.Black;
			_lightBrown._itemSettings.SelectedItemStyle.HeaderBorderBottomWidth = 0;
			_lightBrown._itemSettings.SelectedItemStyle.HeaderBorderRightColor = Color.Black;
			_lightBrown._itemSettings.SelectedItemStyle.HeaderBorderRightWidth = 0;
			_lightBrown._itemSettings.SelectedItemStyle.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			// SystemColors here resolves to the nested class below, not
			// System.Drawing.SystemColors, so the color is the value captured when that class
			// initialized.
			_lightBrown._itemSettings.SelectedItemStyle.HeaderBrush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);
			_lightBrown._itemSettings.SelectedItemStyle.Image = null;
			// Both styles set ImageIndex to the same value, and no Image is assigned.
			_lightBrown._itemSettings.SelectedItemStyle.ImageIndex = -2;
			_lightBrown._itemSettings.SelectedItemStyle.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
			// ShadowStyle is None, so the shadow color and offset set here are stored but only
			// matter once a shadow style is chosen.
			_lightBrown._itemSettings.ShadowColor = Color.FromArgb(0, 0, 0);
			_lightBrown._itemSettings.ShadowOffset = 3;
			_lightBrown._itemSettings.ShadowStyle = ShadowStyle.None;
			_lightBrown._itemSettings.ShowContinuationArrows = State.Enabled;
			_lightBrown._itemSettings.ShowMoreItemsCue = State.Enabled;
			_lightBrown._itemSettings.ShowRecurrenceExceptionIcons = State.Enabled;
			_lightBrown._itemSettings.ShowRecurrenceIcons = State.Enabled;
			_lightBrown._itemSettings.ShowReminderIcons = State.Enabled;
			// Size and Spacing are the generic item size and gap; in non-lane resource views the
			// processor uses Spacing less 2.
			_lightBrown._itemSettings.Size = 16;
			_lightBrown._itemSettings.Spacing = 2;
			// The normal item style uses the same fonts, margins and alignments as the selected
			// style and differs only in its colors.
			_lightBrown._itemSettings.Style.Font = new Font(_defaultFontName, 8, FontStyle.Regular);
			_lightBrown._itemSettings.Style.TextColor = Color.FromArgb(107, 105, 107);
			_lightBrown._itemSettings.Style.TextShadowStyle = ShadowStyle.None;
			_lightBrown._itemSettings.Style.TextShadowColor = Color.Black;
			_lightBrown._itemSettings.Style.TextShadowOffset = 1;
			_lightBrown._itemSettings.Style.TextAlignment = MindFusion.Drawing.TextAlignment.TopLeft;
			_lightBrown._itemSettings.Style.TextLeftMargin = 0;
			_lightBrown._itemSettings.Style.TextTopMargin = 0;
			_lightBrown._itemSettings.Style.TextRightMargin = 0;
			_lightBrown._itemSettings.Style.TextBottomMargin = 0;
			_lightBrown._itemSettings.Style.BorderTopColor = Color.FromArgb(162, 160, 0);
			_lightBrown._itemSettings.Style.BorderTopWidth = 1;
			_lightBrown._itemSettings.Style.BorderLeftColor = Color.FromArgb(162, 160, 0);
			_lightBrown._itemSettings.Style.BorderLeftWidth = 1;
			_lightBrown._itemSettings.Style.BorderBottomColor = Color.FromArgb(162, 160, 0);
			_lightBrown._itemSettings.Style.BorderBottomWidth = 1;
			_lightBrown._itemSettings.Style.BorderRightColor = Color.FromArgb(162, 160, 0);
			_lightBrown._itemSettings.Style.BorderRightWidth = 1;
			_lightBrown._itemSettings.Style.LineColor = Color.FromArgb(162, 160, 0);
			_lightBrown._itemSettings.Style.FillColor = Color.FromArgb(222, 220, 40);
			_lightBrown._itemSettings.Style.Brush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(255, 253, 96));
			_lightBrown._itemSettings.Style.HeaderFont = new Font(_defaultFontName, 8, FontStyle.Bold);
			_lightBrown._itemSettings.Style.HeaderTextColor = Color.FromArgb(133, 131, 0);
			_lightBrown._itemSettings.Style.HeaderTextShadowStyle = ShadowStyle.None;
			_lightBrown._itemSettings.Style.HeaderTextShadowColor = Color.Black;
			_lightBrown._itemSettings.Style.HeaderTextShadowOffset = 1;
			_lightBrown._itemSettings.Style.HeaderTextLeftMargin = 0;
			_lightBrown._itemSettings.Style.HeaderTextTopMargin = 0;
			_lightBrown._itemSettings.Style.HeaderTextRightMargin = 0;
			_lightBrown._itemSettings.Style.HeaderTextBottomMargin = 0;
			_lightBrown._itemSettings.Style.HeaderBorderTopColor = Color.Black;
			_lightBrown._itemSettings.Style.HeaderBorderTopWidth = 0;
			_lightBrown._itemSettings.Style.HeaderBorderLeftColor = Color.Black;
			_lightBrown._itemSettings.Style.HeaderBorderLeftWidth = 0;
			_lightBrown._itemSettings.Style.HeaderBorderBottomColor = Color.Black;
			_lightBrown._itemSettings.Style.HeaderBorderBottomWidth = 0;
			_lightBrown._itemSettings.Style.HeaderBorderRightColor = Color.Black;
			_lightBrown._itemSettings.Style.HeaderBorderRightWidth = 0;
			_lightBrown._itemSettings.Style.HeaderTextAlignment = MindFusion.Drawing.TextAlignment.MiddleCenter;
			// Built the same way as the selected header brush, from the captured window color.
			_lightBrown._itemSettings.Style.HeaderBrush = new MindFusion.Drawing.SolidBrush(SystemColors.Window);
			_lightBrown._itemSettings.Style.Image = null;
			_lightBrown._itemSettings.Style.ImageIndex = -2;
			_lightBrown._itemSettings.Style.ImageAlignment = MindFusion.Drawing.ImageAlignment.Center;
		}

		/// <summary>
		/// Fills the selection fields of _lightBrown; like the other helpers, it depends on that
		/// field already holding the new Theme.
		/// </summary>
		static void InitializeTheme_LightBrown_Selection()
		{
			_lightBrown._selectionStyle = SelectionStyle.None;
			_lightBrown._selectionEnabled = State.Enabled;
			// The selected-elements style sets only borders, fills and header colors, and leaves
			// every other property at what a new Style holds.
			_lightBrown._selectionSelectedElementsStyle = new Style();
			_lightBrown._selectionSelectedElementsStyle.BorderTopColor = Color.FromArgb(211, 185, 105);
			_lightBrown._selectionSelectedElementsStyle.BorderTopWidth = 1;
			_lightBrown._selectionSelectedElementsStyle.BorderLeftColor = Color.FromArgb(211, 185, 105);
			_lightBrown._selectionSelectedElementsStyle.BorderLeftWidth = 1;
			_lightBrown._selectionSelectedElementsStyle.BorderBottomColor = Color.FromArgb(211, 185, 105);
			_lightBrown._selectionSelectedElementsStyle.BorderBottomWidth = 1;
			_lightBrown._selectionSelectedElementsStyle.BorderRightColor = Color.FromArgb(211, 185, 105);
			_lightBrown._selectionSelectedElementsStyle.BorderRightWidth = 1;
			_lightBrown._selectionSelectedElementsStyle.Brush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(244, 222, 153));
			_lightBrown._selectionSelectedElementsStyle.FillColor = Color.FromArgb(244, 222, 153);
			_lightBrown._selectionSelectedElementsStyle.HeaderBrush = new MindFusion.Drawing.SolidBrush(Color.FromArgb(221, 196, 117));
			_lightBrown._selectionSelectedElementsStyle.HeaderTextColor = Color.Black;
			// Multiple selection is allowed and continuous selection is off.
			_lightBrown._selectionAllowMultiple = State.Enabled;
			_lightBrown._selectionContinuous = State.Disabled;
		}

		/// <summary>
		/// Each helper dereferences _lightBrown, so the field is assigned first; the item and
		/// selection helpers run last.
		/// </summary>
		static void InitializeTheme_LightBrown()
		{
			_lightBrown = new Theme();
			InitializeTheme_LightBrown_MonthSettings();
			InitializeTheme_LightBrown_MonthRangeSettings();
			InitializeTheme_LightBrown_MonthRangeSettings();
			InitializeTheme_LightBrown_ListViewSettings();
			InitializeTheme_LightBrown_WeekRangeSettings();
			InitializeTheme_LightBrown_TimetableSettings();
			InitializeTheme_LightBrown_ResourceViewSettings();
			InitializeTheme_LightBrown_ItemSettings();
			InitializeTheme_LightBrown_Selection();
		}

		/// <summary>
		/// Gets the <b>Classic Windows</b> theme.
		/// </summary>
		public static Theme Standard { get { return _standard; } }

		/// <summary>
		/// Gets the <b>Light blue</b> theme.
		/// </summary>
		public static Theme LightBlue { get { return _lightBlue; } }

		/// <summary>
		/// Gets the <b>Light brown</b> theme.
		/// </summary>
		public static Theme LightBrown { get { return _lightBrown; } }

		/// <summary>
		/// Virtual getters return the stored field objects, and a derived theme can override any of
		/// them.
		/// </summary>
		public virtual MonthSettings MonthSettings { get { return _monthSettings; } }
		public virtual MonthRangeSettings MonthRangeSettings { get { return _monthRangeSettings; } }
		public virtual ListViewSettings ListViewSettings { get { return _listViewSettings; } }
		public virtual WeekRangeSettings WeekRangeSettings { get { return _weekRangeSettings; } }
		public virtual TimetableSettings TimetableSettings { get { return _timetableSettings; } }
		public virtual ResourceViewSettings ResourceViewSettings { get { return _resourceViewSettings; } }
		public virtual ItemSettings ItemSettings { get { return _itemSettings; } }
		public virtual SelectionStyle SelectionStyle { get { return _selectionStyle; } }
		public virtual State SelectionEnabled { get { return _selectionEnabled; } }
		public virtual Style SelectionSelectedElementsStyle { get { return _selectionSelectedElementsStyle; } }
		public virtual State SelectionAllowMultiple { get { return _selectionAllowMultiple; } }
		public virtual State SelectionContinuous { get { return _selectionContinuous; } }

		/// <summary>
		/// Keeps a fixed copy of a set of system colors for use inside Theme, and its names hide
		/// System.Drawing.SystemColors within the class.
		/// </summary>
		sealed class SystemColors
		{
			/// <summary>
			/// Each value is read once, when the class initializes, and rebuilt from its ARGB
			/// number, so the copy is a plain color and later system color changes are not picked
			/// up.
			/// </summary>
			static Color _controlText = Color.FromArgb(System.Drawing.SystemColors.ControlText.ToArgb());
			static Color _controlLight = Color.FromArgb(System.Drawing.SystemColors.ControlLight.ToArgb());
			static Color _controlDark = Color.FromArgb(System.Drawing.SystemColors.ControlDark.ToArgb());
			static Color _windowFrame = Color.FromArgb(System.Drawing.SystemColors.WindowFrame.ToArgb());
			static Color _window = Color.FromArgb(System.Drawing.SystemColors.Window.ToArgb());
			static Color _grayText = Color.FromArgb(System.Drawing.SystemColors.GrayText.ToArgb());
			static Color _activeCaption = Color.FromArgb(System.Drawing.SystemColors.ActiveCaption.ToArgb());
			static Color _highlightText = Color.FromArgb(System.Drawing.SystemColors.HighlightText.ToArgb());
			static Color _activeCaptionText = Color.FromArgb(System.Drawing.SystemColors.ActiveCaptionText.ToArgb());
			static Color _highlight = Color.FromArgb(System.Drawing.SystemColors.Highlight.ToArgb());

			/// <summary>
			/// Read-only access to the captured values; nothing in the class writes them again.
			/// </summary>
			public static Color ControlText { get { return _controlText; } }
			public static Color ControlLight { get { return _controlLight; } }
			public static Color ControlDark { get { return _controlDark; } }
			public static Color WindowFrame { get { return _windowFrame; } }
			public static Color Window { get { return _window; } }
			public static Color GrayText { get { return _grayText; } }
			public static Color ActiveCaption { get { return _activeCaption; } }
			public static Color HighlightText { get { return _highlightText; } }
			public static Color ActiveCaptionText { get { return _activeCaptionText; } }
			public static Color Highlight { get { return _highlight; } }
		}
	}
}
