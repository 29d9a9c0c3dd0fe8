using System;
using System.Text;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Defines item appearance within a Calendar control.
	/// </summary>
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class ItemSettings
	{
		internal ItemSettings(Calendar calendar)
		{
			_calendar = calendar;
			_size = -1;
			_spacing = -1;
			_padding = -1;
			_paddingLeft = -2;
			_paddingTop = -2;
			_paddingRight = -2;
			_paddingBottom = -2;
			_showMoreItemsCue = State.Unspecified;
			_showContinuationArrows = State.Unspecified;
			_capIncompleteSegments = State.Unspecified;
			_itemsVisible = State.Unspecified;
			_shadowStyle = ShadowStyle.Unspecified;
			_shadowColor = System.Drawing.Color.Empty;
			_shadowOffset = -1;
			_moveBandSize = -1;
			_resizeBandSize = -1;
			_headerSize = -1;
			_showRecurrenceIcons = State.Unspecified;
			_showRecurrenceExceptionIcons = State.Unspecified;
			_showReminderIcons = State.Unspecified;
			_enableDefaultRendering = State.Unspecified;

			if (_calendar != null)
			{
				// Each style is a new Style built from the theme's item style rather than the
				// theme instance itself, so edits here do not alter the theme. Changed is hooked
				// so that style edits surface as SettingsChanged.
				_style = new Style(_calendar.GetTheme().ItemSettings.Style);
				_style.Changed += new EventHandler(OnStyleChanged);

				_selectedItemStyle = new Style(_calendar.GetTheme().ItemSettings.SelectedItemStyle);
				_selectedItemStyle.Changed += new EventHandler(OnStyleChanged);

				// Theme changes only re-cascade the two styles; scalar properties read the theme
				// on each get, so they need no refresh.
				_calendar.ThemeChanged += new EventHandler(OnThemeChanged);
			}
			else
			{
				// Without a calendar the styles have no theme cascade, and the getters below
				// return their built-in defaults.
				_style = new Style();
				_selectedItemStyle = new Style();
			}
		}

		/// <summary>
		/// This returns true as soon as any property holds its own value or either style has
		/// serializable content. The check uses the stored fields, not the resolved getters, so
		/// values inherited from the theme never count.
		/// </summary>
		internal bool ShouldSerialize()
		{
			return ShouldSerializeCapIncompleteSegments() ||
				   ShouldSerializeEnableDefaultRendering() ||
				   ShouldSerializeHeaderSize() ||
				   ShouldSerializeItemsVisible() ||
				   ShouldSerializeMoveBandSize() ||
				   ShouldSerializePadding() ||
				   ShouldSerializePaddingLeft() ||
				   ShouldSerializePaddingTop() ||
				   ShouldSerializePaddingRight() ||
				   ShouldSerializePaddingBottom() ||
				   ShouldSerializeResizeBandSize() ||
				   ShouldSerializeSelectedItemStyle() ||
				   ShouldSerializeShadowColor() ||
				   ShouldSerializeShadowOffset() ||
				   ShouldSerializeShadowStyle() ||
				   ShouldSerializeShowContinuationArrows() ||
				   ShouldSerializeShowMoreItemsCue() ||
				   ShouldSerializeShowRecurrenceExceptionIcons() ||
				   ShouldSerializeShowRecurrenceIcons() ||
				   ShouldSerializeShowReminderIcons() ||
				   ShouldSerializeSize() ||
				   ShouldSerializeSpacing() ||
				   ShouldSerializeStyle();
		}

		/// <summary>
		/// Each scalar is reset through its public setter, so SettingsChanged is raised once for
		/// every property that actually changes. Styles are reset in place and may report through
		/// their Changed event.
		/// </summary>
		internal void Reset()
		{
			ResetCapIncompleteSegments();
			ResetEnableDefaultRendering();
			ResetHeaderSize();
			ResetItemsVisible();
			ResetMoveBandSize();
			ResetPadding();
			ResetPaddingLeft();
			ResetPaddingTop();
			ResetPaddingRight();
			ResetPaddingBottom();
			ResetResizeBandSize();
			ResetSelectedItemStyle();
			ResetShadowColor();
			ResetShadowOffset();
			ResetShadowStyle();
			ResetShowContinuationArrows();
			ResetShowMoreItemsCue();
			ResetShowRecurrenceExceptionIcons();
			ResetShowRecurrenceIcons();
			ResetShowReminderIcons();
			ResetSize();
			ResetSpacing();
			ResetStyle();
		}

		private void OnStyleChanged(object sender, EventArgs e)
		{
			
			this.OnSettingsChanged(EventArgs.Empty);
		}

		/// <summary>
		/// No SettingsChanged is raised here directly; a notification only arrives if
		/// SetCascadeStyle causes the style's Changed event.
		/// </summary>
		private void OnThemeChanged(object sender, EventArgs e)
		{
			// It is important to verify if the calendar is not null. Although this
			// method will be called only from events of the parent calendar, the
			// calendar reference may change when the item settings are transferred
			// from another calendar.
			if (_calendar != null)
			{
				this._style.SetCascadeStyle(_calendar.GetTheme().ItemSettings.Style);
				this._selectedItemStyle.SetCascadeStyle(_calendar.GetTheme().ItemSettings.SelectedItemStyle);
			}
		}

		/// <summary>
		///  Indicates that ItemSettings properties changed.
		/// </summary>
		public event EventHandler SettingsChanged;

		/// <summary>
		/// Raises the SettingsChanged event.
		/// </summary>
		/// <param name="e">Arguments of the event.</param>
		protected virtual void OnSettingsChanged(EventArgs e)
		{
			// The handler is invoked only when there are subscribers; with none, a change is
			// silently dropped.
			if (SettingsChanged!=null)
				SettingsChanged(this, e);
		}

		/// <summary>
		/// This shrinks the rectangle by the resolved paddings on each side. Width and height are
		/// clamped at zero so an item narrower than its padding never gets a negative size. For
		/// example, with X=10, Width=10 and left/right padding 4 and 8, the result is X=14 and
		/// Width=0, not -2. The position is still shifted even when the size is clamped.
		/// </summary>
		internal System.Drawing.Rectangle ApplyPadding(System.Drawing.Rectangle source)
		{
			int leftPadding = RealPaddingLeft;
			int topPadding = RealPaddingTop;
			int rightPadding = RealPaddingRight;
			int bottomPadding = RealPaddingBottom;

			source.X += leftPadding;
			source.Width -= leftPadding + rightPadding;
			if (source.Width < 0)
				source.Width = 0;

			source.Y += topPadding;
			source.Height -= topPadding + bottomPadding;
			if (source.Height < 0)
				source.Height = 0;

			return source;
		}

		/// <summary>
		/// Gets or sets a Style object which defines the appearance of all items
		/// within the control.
		/// </summary>
		public Style Style
		{
			get { return _style; } 
			set  
			{
				if (value == null)
					throw new ArgumentNullException("value", 
						Resources.GetString("ExNullArgument", new object[] { "Style" }));

				// The old style is detached before it is replaced. It stops raising
				// SettingsChanged through this object and stops cascading from the theme, so a
				// caller who keeps it receives no later theme updates from here.
				_style.Changed -= new EventHandler(OnStyleChanged);
				_style.SetCascadeStyle(null);

				_style = value;

				// The new style cascades from the current theme's item style, so any values it
				// leaves unset come from the theme. Without a calendar it stays uncascaded.
				if (_calendar != null)
					_style.SetCascadeStyle(_calendar.GetTheme().ItemSettings.Style);

				_style.Changed += new EventHandler(OnStyleChanged);
				// SettingsChanged is raised even if the same instance is assigned again; there is
				// no equality check here.
				OnSettingsChanged(EventArgs.Empty);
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
		/// Gets or sets a Style object used to paint selected items.
		/// </summary>
		public Style SelectedItemStyle
		{
			get { return _selectedItemStyle; }
			set 
			{
				if (value == null)
					throw new ArgumentNullException("value", 
						Resources.GetString("ExNullArgument", new object[] { "SelectedItemStyle" }));

				// This follows the same detach, cascade and attach order as the Style setter, so
				// only the current selected style reports changes.
				_selectedItemStyle.Changed -= new EventHandler(OnStyleChanged);
				_selectedItemStyle.SetCascadeStyle(null);

				_selectedItemStyle = value;

				if (_calendar != null)
					_selectedItemStyle.SetCascadeStyle(_calendar.GetTheme().ItemSettings.SelectedItemStyle);

				_selectedItemStyle.Changed += new EventHandler(OnStyleChanged);
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeSelectedItemStyle()
		{
			return _selectedItemStyle.ShouldSerialize();
		}

		private void ResetSelectedItemStyle()
		{
			_selectedItemStyle.Reset();
		}

		/// <summary>
		/// Gets or sets item height.
		/// </summary>
		public int Size
		{
			// The lookup order is stored value, then the active theme, then 16 when there is no
			// calendar.
			get 
			{ 
				if (_size != -1) 
					return _size;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.Size;

				return 16;
			} 
			set 
			{
				// -1 is the "unset" marker and passes through so that ResetSize can clear the
				// value; any other negative value is rejected. Zero is allowed.
				if (value != -1 && value < 0)
					Utilities.RaiseArgumentOutOfRangeException("value", 
						Resources.GetString("ExBelowLowBound", 
						new object[] { value, "Size", 0 }));

				// Assigning the current value raises no SettingsChanged, so redundant sets do not
				// trigger a redraw.
				if (_size == value)
					return;

				_size = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeSize()
		{
			return (_size != -1);
		}

		private void ResetSize()
		{
			Size = -1;
		}

		/// <summary>
		/// Gets or sets space between adjacent items.
		/// </summary>
		public int Spacing
		{
			get 
			{ 
				if (_spacing != -1) 
					return _spacing;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.Spacing;

				return 2;
			} 
			set 
			{
				// Zero spacing is allowed; -1 resets the value to the theme or default of 2.
				if (value != -1 && value < 0)
					Utilities.RaiseArgumentOutOfRangeException("value", 
						Resources.GetString("ExBelowLowBound", 
						new object[] { value, "Spacing", 0 }));

				if (_spacing == value)
					return;

				_spacing = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeSpacing()
		{
			return (_spacing != -1);
		}

		private void ResetSpacing()
		{
			Spacing = -1;
		}

		/// <summary>
		/// Gets or sets distance between item border and item content.
		/// </summary>
		/// <remarks>
		/// If left, top, right or bottom padding are not set, their values
		/// defaults to Padding.
		/// </remarks>
		public int Padding
		{
			// This is the base padding used by any side whose resolved value is -1. It defaults to
			// 2 without a calendar.
			get 
			{ 
				if (_padding != -1) 
					return _padding;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.Padding;

				return 2;
			} 
			set 
			{
				if (value != -1 && value < 0)
					Utilities.RaiseArgumentOutOfRangeException("value", 
						Resources.GetString("ExBelowLowBound", 
						new object[] { value, "Padding", 0 }));

				if (_padding == value)
					return;

				_padding = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializePadding()
		{
			return (_padding != -1);
		}

		private void ResetPadding()
		{
			Padding = -1;
		}

		/// <summary>
		/// Gets or sets distance between left item border and item content.
		/// </summary>
		/// <remarks>
		/// If left padding is not set, the value of the Padding property is used.
		/// </remarks>
		public int PaddingLeft
		{
			get 
			{ 
				// Side paddings use -2 as "unset" because -1 is a real value here: it means "use
				// Padding". The getter's fallback chain is own value, then theme value, then -1.
				if (_paddingLeft != -2) 
					return _paddingLeft;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.PaddingLeft;

				// With no calendar, an unset side returns -1, so RealPaddingLeft falls back to
				// Padding.
				return -1;
			} 
			set 
			{
				// -2 clears the side, -1 makes it follow Padding, and 0 or more is an explicit
				// width. Anything below -2, and -2 itself only as a reset marker, is handled here;
				// values under -1 other than -2 throw.
				if (value != -2 && value < -1)
					Utilities.RaiseArgumentOutOfRangeException("value", 
						Resources.GetString("ExBelowLowBound", 
						new object[] { value, "PaddingLeft", -1 }));

				if (_paddingLeft == value)
					return;

				_paddingLeft = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializePaddingLeft()
		{
			return (_paddingLeft != -2);
		}

		private void ResetPaddingLeft()
		{
			PaddingLeft = -2;
		}

		/// <summary>
		/// Gets or sets distance between top item border and item content.
		/// </summary>
		/// <remarks>
		/// If top padding is not set, the value of the Padding property is used.
		/// </remarks>
		public int PaddingTop
		{
			get 
			{ 
				if (_paddingTop != -2) 
					return _paddingTop;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.PaddingTop;

				return -1;
			} 
			set 
			{
				if (value != -2 && value < -1)
					Utilities.RaiseArgumentOutOfRangeException("value", 
						Resources.GetString("ExBelowLowBound", 
						new object[] { value, "PaddingTop", -1 }));

				if (_paddingTop == value)
					return;

				_paddingTop = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializePaddingTop()
		{
			return (_paddingTop != -2);
		}

		private void ResetPaddingTop()
		{
			PaddingTop = -2;
		}

		/// <summary>
		/// Gets or sets distance between right item border and item content.
		/// </summary>
		/// <remarks>
		/// If right padding is not set, the value of the Padding property is used.
		/// </remarks>
		public int PaddingRight
		{
			get 
			{ 
				if (_paddingRight != -2) 
					return _paddingRight;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.PaddingRight;

				return -1;
			} 
			set 
			{
				if (value != -2 && value < -1)
					Utilities.RaiseArgumentOutOfRangeException("value", 
						Resources.GetString("ExBelowLowBound", 
						new object[] { value, "PaddingRight", -1 }));

				if (_paddingRight == value)
					return;

				_paddingRight = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializePaddingRight()
		{
			return (_paddingRight != -2);
		}

		private void ResetPaddingRight()
		{
			PaddingRight = -2;
		}

		/// <summary>
		/// Gets or sets distance between bottom item border and item content.
		/// </summary>
		/// <remarks>
		/// If bottom padding is not set, the value of the Padding property is used.
		/// </remarks>
		public int PaddingBottom
		{
			get 
			{ 
				if (_paddingBottom != -2) 
					return _paddingBottom;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.PaddingBottom;

				return -1;
			} 
			set 
			{
				if (value != -2 && value < -1)
					Utilities.RaiseArgumentOutOfRangeException("value", 
						Resources.GetString("ExBelowLowBound", 
						new object[] { value, "PaddingBottom", -1 }));

				if (_paddingBottom == value)
					return;

				_paddingBottom = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializePaddingBottom()
		{
			return (_paddingBottom != -2);
		}

		private void ResetPaddingBottom()
		{
			PaddingBottom = -2;
		}

		/// <summary>
		/// This resolves the effective left padding. If PaddingLeft is -1, whether stored here,
		/// taken from the theme or given as the built-in default, Padding is used instead. For
		/// example, with PaddingLeft unset, no calendar and Padding 5, the result is 5. With
		/// PaddingLeft 0, the result is 0 no matter what Padding is.
		/// </summary>
		internal int RealPaddingLeft
		{
			get
			{
				if (PaddingLeft != -1)
					return PaddingLeft;
				return Padding;
			}
		}

		internal int RealPaddingTop
		{
			get
			{
				if (PaddingTop != -1)
					return PaddingTop;
				return Padding;
			}
		}

		internal int RealPaddingRight
		{
			get
			{
				if (PaddingRight != -1)
					return PaddingRight;
				return Padding;
			}
		}

		internal int RealPaddingBottom
		{
			get
			{
				if (PaddingBottom != -1)
					return PaddingBottom;
				return Padding;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the control should display a special
		/// cue to indicate that there are items that cannot be displayed due to lack of
		/// screen estate.
		/// </summary>
		public State ShowMoreItemsCue
		{
			get 
			{ 
				if (_showMoreItemsCue != State.Unspecified) 
					return _showMoreItemsCue;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.ShowMoreItemsCue;

				return State.Enabled;
			} 
			set 
			{
				// State.Unspecified is the "unset" marker. Assigning it reverts to the theme
				// value, or to Enabled without a calendar. An unchanged value returns early
				// without a notification.
				if (_showMoreItemsCue == value)
					return;

				_showMoreItemsCue = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeShowMoreItemsCue()
		{
			return (_showMoreItemsCue != State.Unspecified);
		}

		private void ResetShowMoreItemsCue()
		{
			ShowMoreItemsCue = State.Unspecified;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the items with time span different
		/// than zero contain indicators for continuation to previous or next day.
		/// </summary>
		public State ShowContinuationArrows
		{
			get 
			{ 
				if (_showContinuationArrows != State.Unspecified)
					return _showContinuationArrows;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.ShowContinuationArrows;

				return State.Enabled;
			} 
			set 
			{
				if (_showContinuationArrows == value)
					return;

				_showContinuationArrows = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeShowContinuationArrows()
		{
			return (_showContinuationArrows != State.Unspecified);
		}

		private void ResetShowContinuationArrows()
		{
			ShowContinuationArrows = State.Unspecified;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the control displays which part of
		/// larger items are not visible.
		/// </summary>
		public State CapIncompleteSegments
		{
			get
			{
				if (_capIncompleteSegments != State.Unspecified)
					return _capIncompleteSegments;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.CapIncompleteSegments;

				// This is the only State property whose built-in default is Disabled.
				return State.Disabled;
			}
			set
			{
				if (_capIncompleteSegments == value)
					return;

				_capIncompleteSegments = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeCapIncompleteSegments()
		{
			return (_capIncompleteSegments != State.Unspecified);
		}

		private void ResetCapIncompleteSegments()
		{
			CapIncompleteSegments = State.Unspecified;
		}

		/// <summary>
		/// Gets or sets a value indicating whether items are visible within a Calendar control.
		/// </summary>
		public State ItemsVisible
		{
			get 
			{ 
				if (_itemsVisible != State.Unspecified)
					return _itemsVisible;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.ItemsVisible;

				return State.Enabled;
			}
			set 
			{
				if (_itemsVisible == value)
					return;

				_itemsVisible = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeItemsVisible()
		{
			return (_itemsVisible != State.Unspecified);
		}

		private void ResetItemsVisible()
		{
			ItemsVisible = State.Unspecified;
		}

		/// <summary>
		/// Gets or sets the shadow style of items within the Calendar control.
		/// </summary>
		public ShadowStyle ShadowStyle
		{
			get 
			{ 
				// ShadowStyle.Unspecified means unset. Without a calendar the shadow defaults to
				// None.
				if (_shadowStyle != ShadowStyle.Unspecified) 
					return _shadowStyle;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.ShadowStyle;

				return ShadowStyle.None;
			}
			set 
			{ 
				if (_shadowStyle == value)
					return;

				_shadowStyle = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeShadowStyle()
		{
			return (_shadowStyle != ShadowStyle.Unspecified);
		}

		private void ResetShadowStyle()
		{
			this.ShadowStyle = ShadowStyle.Unspecified;
		}

		/// <summary>
		/// Gets or sets the shadow color within the Calendar control.
		/// </summary>
		public System.Drawing.Color ShadowColor
		{
			get 
			{
				// Color.Empty is the "unset" marker, so assigning Color.Empty reverts to the theme
				// or default. The fallback is opaque black.
				if (!_shadowColor.Equals(System.Drawing.Color.Empty)) 
					return _shadowColor;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.ShadowColor;

				return System.Drawing.Color.FromArgb(0, 0, 0);
			}
			set 
			{ 
				if (_shadowColor.Equals(value))
					return;

				_shadowColor = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeShadowColor()
		{
			return !_shadowColor.Equals(System.Drawing.Color.Empty);
		}

		private void ResetShadowColor()
		{
			ShadowColor = System.Drawing.Color.Empty;
		}

		/// <summary>
		/// Gets or sets offset of item shadow from item bounds in pixels.
		/// </summary>
		public int ShadowOffset
		{
			get 
			{ 
				if (_shadowOffset != -1) 
					return _shadowOffset;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.ShadowOffset;

				return 3;
			}
			set 
			{
				if (value != -1)
				{
					// Unlike the other sizes, the offset has both bounds. 1 to 5 inclusive is
					// accepted, -1 resets, and 0 is rejected. This setter throws directly instead
					// of going through Utilities.
					if (value < 1 || value > 5)
						throw new ArgumentOutOfRangeException("value", 
							Resources.GetString("ExOutOfRange", 
							new object[] { value, "ShadowOffset", 1, 5 }));
				}

				if (_shadowOffset == value)
					return;

				_shadowOffset = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeShadowOffset()
		{
			return (_shadowOffset != -1);
		}

		private void ResetShadowOffset()
		{
			ShadowOffset = -1;
		}

		/// <summary>
		/// Gets or sets width of the click area around the content of each item
		/// that allows moving the item to another location by drag-and-drop.
		/// </summary>
		public int MoveBandSize
		{
			// The lookup order is stored value, then theme, then 3. Zero is accepted and -1 clears
			// the value.
			get 
			{ 
				if (_moveBandSize != -1) 
					return _moveBandSize;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.MoveBandSize;

				return 3;
			} 
			set 
			{
				if (value != -1 && value < 0)
					Utilities.RaiseArgumentOutOfRangeException("value", 
						Resources.GetString("ExBelowLowBound", 
						new object[] { value, "MoveBandSize", 0 }));

				if (_moveBandSize == value)
					return;

				_moveBandSize = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeMoveBandSize()
		{
			return (_moveBandSize != -1);
		}

		private void ResetMoveBandSize()
		{
			MoveBandSize = -1;
		}

		/// <summary>
		/// Gets or sets width of the resizing band within items.
		/// </summary>
		public int ResizeBandSize
		{
			get 
			{ 
				if (_resizeBandSize != -1) 
					return _resizeBandSize;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.ResizeBandSize;

				return 3;
			} 
			set 
			{
				if (value != -1 && value < 0)
					Utilities.RaiseArgumentOutOfRangeException("value", 
						Resources.GetString("ExBelowLowBound", 
						new object[] { value, "ResizeBandSize", 0 }));

				if (_resizeBandSize == value)
					return;

				_resizeBandSize = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeResizeBandSize()
		{
			return (_resizeBandSize != -1);
		}

		private void ResetResizeBandSize()
		{
			ResizeBandSize = -1;
		}

		/// <summary>
		/// Gets or sets the height of item headers.
		/// </summary>
		public int HeaderSize
		{
			// The lookup order is stored value, then theme, then 20 pixels. Zero is accepted and
			// -1 clears the value.
			get 
			{ 
				if (_headerSize != -1) 
					return _headerSize;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.HeaderSize;

				return 20;
			} 
			set 
			{
				if (value != -1 && value < 0)
					Utilities.RaiseArgumentOutOfRangeException("value", 
						Resources.GetString("ExBelowLowBound", 
						new object[] { value, "HeaderSize", 0 }));

				if (_headerSize == value)
					return;

				_headerSize = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeHeaderSize()
		{
			return (_headerSize != -1);
		}

		private void ResetHeaderSize()
		{
			HeaderSize = -1;
		}

		/// <summary>
		/// Gets or sets a value indicating whether recurrence icons are visible within items.
		/// </summary>
		public State ShowRecurrenceIcons
		{
			get 
			{ 
				if (_showRecurrenceIcons != State.Unspecified)
					return _showRecurrenceIcons;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.ShowRecurrenceIcons;

				return State.Enabled;
			}
			set 
			{
				if (_showRecurrenceIcons == value)
					return;

				_showRecurrenceIcons = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeShowRecurrenceIcons()
		{
			return (_showRecurrenceIcons != State.Unspecified);
		}

		private void ResetShowRecurrenceIcons()
		{
			ShowRecurrenceIcons = State.Unspecified;
		}

		/// <summary>
		/// Gets or sets a value indicating whether recurrence exception icons are visible within items.
		/// </summary>
		public State ShowRecurrenceExceptionIcons
		{
			get 
			{ 
				if (_showRecurrenceExceptionIcons != State.Unspecified)
					return _showRecurrenceExceptionIcons;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.ShowRecurrenceExceptionIcons;

				return State.Enabled;
			}
			set 
			{
				if (_showRecurrenceExceptionIcons == value)
					return;

				_showRecurrenceExceptionIcons = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeShowRecurrenceExceptionIcons()
		{
			return (_showRecurrenceExceptionIcons != State.Unspecified);
		}

		private void ResetShowRecurrenceExceptionIcons()
		{
			ShowRecurrenceExceptionIcons = State.Unspecified;
		}

		/// <summary>
		/// Gets or sets a value indicating whether reminder icons are visible within items.
		/// </summary>
		public State ShowReminderIcons
		{
			get 
			{ 
				if (_showReminderIcons != State.Unspecified)
					return _showReminderIcons;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.ShowReminderIcons;

				return State.Enabled;
			}
			set 
			{
				if (_showReminderIcons == value)
					return;

				_showReminderIcons = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeShowReminderIcons()
		{
			return (_showReminderIcons != State.Unspecified);
		}

		private void ResetShowReminderIcons()
		{
			ShowReminderIcons = State.Unspecified;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the control should use its default rendering of items.
		/// </summary>
		public State EnableDefaultRendering
		{
			get 
			{ 
				if (_enableDefaultRendering != State.Unspecified)
					return _enableDefaultRendering;

				if (_calendar != null)
					return _calendar.GetTheme().ItemSettings.EnableDefaultRendering;

				return State.Enabled;
			}
			set 
			{
				if (_enableDefaultRendering == value)
					return;

				_enableDefaultRendering = value;
				OnSettingsChanged(EventArgs.Empty);
			}
		}

		private bool ShouldSerializeEnableDefaultRendering()
		{
			return (_enableDefaultRendering != State.Unspecified);
		}

		private void ResetEnableDefaultRendering()
		{
			EnableDefaultRendering = State.Unspecified;
		}

		private Calendar _calendar;
		private Style _style;
		private Style _selectedItemStyle;
		private int _size;
		private int _spacing;
		private int _padding;
		private int _paddingLeft;
		private int _paddingTop;
		private int _paddingRight;
		private int _paddingBottom;
		private State _showMoreItemsCue;
		private State _showContinuationArrows;
		private State _capIncompleteSegments;
		private State _itemsVisible;
		private ShadowStyle _shadowStyle;
		private System.Drawing.Color _shadowColor;
		private int _shadowOffset;
		private int _moveBandSize;
		private int _resizeBandSize;
		private int _headerSize;
		private State _showRecurrenceIcons;
		private State _showRecurrenceExceptionIcons;
		private State _showReminderIcons;
		private State _enableDefaultRendering;
	}
}
