using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Xml;

namespace MindFusion.Scheduling.Compact
{
	[Description("Calendar and Scheduling component for the .NET Framework.")]
	[DefaultProperty("CurrentView")]
	[DefaultEvent("DateClick")]
	public partial class Calendar : Control
    {
		[Category("Layout")]
		[Description("The current scroll position.")]
		public Point ScrollPosition
		{
            // A write-only property with an empty body, so the assigned point is discarded and
            // nothing can read it back.
            set { }
        }
		
		[Category("Appearance")]
		[Description("The type of the calendar view.")]
		public CalendarView CurrentView
		{	
            set
            {
            }
		}
			

		[Category("Appearance")]
		[Description("The image list associated with the calendar.")]
		public ImageList ImageList
		{
            set
            {
            }
        }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Schedule Schedule
		{
            set
            {
            }
        }


		/// <summary>
		/// The current scroll position in a List view whose EnableVirtualItemSpace 
		/// property is set to Enabled.
		/// </summary>
		[Description("The current scroll position in a List view whose EnableVirtualItemSpace " +
			"property is set to Enabled.")]
		[Category("Layout")]
		[DefaultValue(0)]
        public int ItemScroll
		{
            set
            {
            }
        }

		[Category("Layout")]
		[DefaultValue(0)]
		[Description("The current vertical scroll position.")]
		public int VScrollPos
		{			
			set 
			{
			}
		}

		[Category("Layout")]
		[DefaultValue(1)]
		[Description("The small step for the vertical scroll bar.")]
		public int VScrollerSmallChange
		{
            set
            {
            }
		}

		[Category("Layout")]
		[DefaultValue(0)]
		[Description("The current horizontal scroll position.")]
		public int HScrollPos
		{
            set
            {
            }
		}

		[Category("Layout")]
		[DefaultValue(1)]
		[Description("The small step for the horizontal scroll bar.")]
		public int HScrollerSmallChange
		{
            set
            {
            }
		}

		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Provides visualization settings for the MonthRange view.")]
		public MonthRangeSettings MonthRangeSettings
		{
            // A getter-only auto-property with no initializer stays null unless the class sets it
            // elsewhere. The Content serialization setting still makes the designer try to walk
            // into it.
            get;
		}

		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Provides visualization settings for the MonthRange and the SingleMonth views.")]
		public MonthSettings MonthSettings
		{
            get;
		}

		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Provides visualization settings for the List view.")]
		public ListViewSettings ListViewSettings
		{
            get;
		}

		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Provides visualization settings for the WeekRange view.")]
		public WeekRangeSettings WeekRangeSettings
		{
            get;
		}

		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Provides visualization settings for the Timetable view.")]
		public TimetableSettings TimetableSettings
		{
            get;
		}

		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Provides visualization settings for the Resource view.")]
		public ResourceViewSettings ResourceViewSettings
		{
            get;
		}

		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("Settings used to visualize calendar items.")]
		public ItemSettings ItemSettings
		{
            get;
		}

		[Description("The date currently displayed in the calendar.")]
		public DateTime Date
		{	
			// Write-only and discarded. Because there is no getter, the designer cannot read a
			// current value to serialize.
			set 
			{
			}
		}

		[Description("The last date displayed in the calendar.")]
		public DateTime EndDate
		{
            set
            {
            }
		}

		[Description("The current selection in the calendar.")]
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Selection Selection
		{		
			// A getter-only property with Content serialization. It is null unless assigned in a
			// constructor, so designer serialization of it depends on that.
			get;
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ItemSelection ItemSelection
		{			
			// Hidden from the designer and from serialization, so it exists only at run time.
			get;
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Styles")]
		[Description("Collection with the currently defined day formats.")]
		public DateStyleCollection DayStyles
		{	
			// Collections marked Content are serialized item by item into the designer file rather
			// than replaced, so the instance itself has to exist before InitializeComponent adds
			// to it.
			get;
		}

		[Description("Collection with the currently defined month formats.")]
		[Category("Styles")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DateStyleCollection MonthStyles
		{
            get;
        }

		[Description("Collection with the currently defined formats for days of the week.")]
		[Category("Styles")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DayOfWeekStyleCollection DayOfWeekStyles
		{
            get;
        }

		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Specifies whether users are allowed to edit items interactively.")]
		public bool AllowInplaceEdit
		{
			set
			{
            }
		}


		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Specifies whether users are allowed to create items interactively.")]
		public bool AllowInplaceCreate
		{
            set
            {
            }
        }


		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Specifies whether the control scrolls automatically its contents when users " +
			"drag items near the edge of the client rectangle.")]
		public bool AllowAutoScroll
		{
            set
            {
            }
        }


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTimeFormatInfo DateTimeFormat
		{
            // Hidden from the designer and not serialized, so it can only be assigned from code at
            // run time.
            set
            {
            }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Globalization.CultureInfo Culture
		{
            set
            {
			}
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Type InteractiveItemType
		{
            // Expects a Type, but no check on the type is made here. Assignments have no effect
            // because the value is not stored.
            set
            {
            }
		}

		
		[Description("Specifies which UI elements of the calendar should be custom drawn.")]
		public CustomDrawElements CustomDraw
		{
			set
			{
            }
        }
	
		[Description("The offset of the buttons, displayed in the MonthRange and " +
			"SingleMonth views' headers.")]
		[DefaultValue(2)]
		public int ButtonOffset
		{
            set
            {
            }
        }


		[Description("The size of the navigation buttons, displayed in the views' " +
			"headers.")]
		[DefaultValue(0)]
		public int ButtonSize
		{
            set
            {
            }
        }


		[Category("Appearance")]
		[Description("The theme applied to the calendar control UI elements.")]
		public ThemeType Theme
		{
			set 
			{
            }
		}

		[Description("The first weekend day in the calendar.")]
		[DefaultValue(DayOfWeek.Saturday)]
		public System.DayOfWeek FirstWeekendDay
		{
			set 
			{
				// This setter stores no value and only invalidates, so setting it triggers a
				// repaint with the same weekend as before. The attribute default of Saturday is
				// only what the designer shows.
				this.Invalidate();
			}
		}

		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Specifies whether the in-place editing of an item is delayed a second or two " +
			"when the item is clicked.")]
		public bool DelayInplaceEdit
		{
			set 
			{
			}
		}

		[Category("Data")]
		[Description("The contacts whose schedule to display in the control when GroupType is set to GroupByContacts.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ContactCollection Contacts
		{
            // The grouping collections take effect only with the matching GroupType value. The
            // getter never replaces the instance, so designer-added items go into the same
            // collection.
            get;
		}

		[Category("Data")]
		[Description("The resources whose schedule to display in the control when GroupType is set to GroupByResources.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ResourceCollection Resources
		{
			get;
		}

		[Category("Data")]
		[Description("The locations whose schedule to display in the control when GroupType is set to GroupByLocations.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LocationCollection Locations
		{
            get;
		}

		[Category("Data")]
		[Description("The tasks whose schedule to display in the control when GroupType is set to GroupByTasks.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TaskCollection Tasks
		{
            get;
		}

		
		/// <summary>
		/// Specifies a grouping criteria for the Timetable, WeekRange, List and Resource views.
		/// </summary>
		[Description("Specifies a grouping criteria for the Timetable, WeekRange, List and Resource views.")]
		public GroupType GroupType
		{	
			set 
			{
			}
		}

		[DefaultValue("F M L")]
		[Description("Specifies how to format and display contact names in the timetable header.")]
		public string ContactNameFormat
		{
			
			set 
			{
				// Invalidates on every assignment even though the format string is never kept. The
				// designer default "F M L" exists only in the attribute.
				Invalidate();
			}
		}

		/// <summary>
		/// Measured in minutes according to the description. The default 0 implies no lower bound.
		/// </summary>
		[DefaultValue(0)]
		[Description("The minimal length allowed for interactively created items, specified " +
			"in minutes.")]
		public int MinItemLength
		{
            set
            {
            }
		}

		[Category("Behavior")]
		[DefaultValue(true)]
		[Description("Specifies whether the selected cells should be automatically " +
			"brought into view.")]
		public bool EnsureVisibleSelection
		{
			set
			{
			}
		}

		[Category("Behavior")]
		[Description("Indicates whether items are created merely by dragging in the control.")]
		[DefaultValue(false)]
		public bool EnableDragCreate
		{
            set
            {
            }
        }

		[Category("Appearance")]
		[Description("The color key to use when drawing images.")]
		public Color ColorKey
		{			
			set 
			{
			}
		}

		
		[Description("Indicates whether items are automatically in-place edited when they are modified.")]
		[Category("Behavior")]
		[DefaultValue(false)]
		public bool StartEditAfterModify 
		{	
			set 
			{
			}
		}

		[Category("Layout")]
		[Description("Specifies whether the horizontal scroller should always be visible, always " +
			"hidden or visible only when it is needed.")]
		public State HScrollerVisible
		{
			set
			{
			}
		}

		[Category("Layout")]
		[Description("Specifies whether the vertical scroller should always be visible, always " +
			"hidden or visible only when it is needed.")]
		public State VScrollerVisible
		{
            set
            {
            }
        }

		[Description("The current time.")]
		public DateTime CurrentTime
		{
            set
            {
            }
		}

		
		[Description("Indicates whether to update the position of items dragged over areas which do not allow items.")]
		[DefaultValue(true)]
		public bool DragItemsOnDisabledAreas
		{
            set
            {
            }
        }

		[Category("Layout")]
		[Description("Specifies the way items are processed when modified interactively.")]
		public ItemModificationStyle ItemModificationStyle
		{
            set
            {
            }
        }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string Text
		{			
			set 
			{					
				// Raises TextChanged on every assignment, even when the value is unchanged, and
				// stores nothing. Because OnTextChanged is an empty virtual and the TextChanged
				// accessors ignore handlers, only an override of OnTextChanged sees the call.
				OnTextChanged(new EventArgs());
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new Font Font
		{	
			set 
			{
                // Hides the inherited Font with new, so code that goes through a Control reference
                // reaches the base property and skips this invalidate.
                Invalidate();
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new Color ForeColor
		{			
			set
			{
                // Hides the inherited ForeColor with new, so setting it through a Control
                // reference skips this invalidate and reaches the base property.
                Invalidate();
			}			
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new Color BackColor
		{			
			set
			{
                // Hides the inherited BackColor with new, so setting it through a Control
                // reference skips this invalidate and reaches the base property.
                Invalidate();
			}
		}

		/// <summary>
		/// Text changes reach subclasses only through this override point, because the public event
		/// keeps no handlers.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		protected virtual void OnTextChanged(EventArgs a)
		{
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new event EventHandler TextChanged
		{
			// The accessor discards the handler, so subscribing to TextChanged has no effect and
			// the Text setter notifies no subscriber.
			add { }
			remove { }
		}

		[Description("Raised when the user selects another date using the month or year " +
			"navigation controls on the calendar header area.")]
		protected virtual void OnVisibleDateChanged(DateChangedEventArgs a)
		{
		}

		[Description("Raised when the user selects another date using the month or year " +
			"navigation controls on the calendar header area.")]
		public event EventHandler<DateChangedEventArgs> VisibleDateChanged
		{
			// The add and remove accessors ignore the delegate, so handlers are never stored and
			// never called. The same holds for every custom event in this class.
			add { }
			remove { }
		}

		[Description("Occurs when a scrollbar value has changed.")]
		public event EventHandler Scroll
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when the user clicks a date cell in the calendar.
		/// </summary>
		[Description("Occurs when the user clicks a date cell in the calendar.")]
		protected virtual void OnDateClick(ResourceDateEventArgs a)
		{
		}

		[Description("Occurs when the user clicks a date cell in the calendar.")]
		public event EventHandler<ResourceDateEventArgs> DateClick
		{
			add { }
			remove { }
		}


		/// <summary>
		/// Has no Description attribute, unlike most other click raisers in this class.
		/// </summary>
		protected virtual void OnMonthCellClick(DateEventArgs a)
		{
		}

		/// <summary>
		/// Has no Description attribute, so the designer shows no help text for this event.
		/// </summary>
		public event EventHandler<DateEventArgs> MonthCellClick
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when a hidden items icon is clicked.
		/// </summary>
		[Description("Occurs when a hidden items icon is clicked.")]
		protected virtual void OnHiddenItemClick(DateEventArgs a)
		{
		}

		[Description("Occurs when a hidden items icon is clicked.")]
		public event EventHandler<DateEventArgs> HiddenItemClick
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when the user clicks a schedule item.
		/// </summary>
		[Description("Occurs when the user clicks a schedule item.")]
		protected virtual void OnItemClick(ItemMouseEventArgs a)
		{
		}

		[Description("Occurs when the user clicks a schedule item.")]
		public event EventHandler<ItemMouseEventArgs> ItemClick
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when the user is about to delete a schedule item.
		/// </summary>
		[Description("Occurs when the user is about to delete a schedule item.")]
		protected virtual void OnItemDeleting(ItemConfirmEventArgs a)
		{
		}

		[Description("Occurs when the user is about to delete a schedule item.")]
		public event EventHandler<ItemConfirmEventArgs> ItemDeleting
		{
			add { }
			remove { }
		}


		/// <summary>
		/// Occurs when the user is about to delete a recurring item.
		/// </summary>
		[Description("Occurs when the user is about to delete a recurring item.")]
		protected virtual void OnRecurringItemDeleting(RecurringItemConfirmEventArgs a)
		{
		}

		[Description("Occurs when the user is about to delete a recurring item.")]
		public event EventHandler<RecurringItemConfirmEventArgs> RecurringItemDeleting
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when the user deletes a schedule item.
		/// </summary>
		[Description("Occurs when the user deletes a schedule item.")]
		protected virtual void OnItemDeleted(ItemEventArgs a)
		{
		}

		[Description("Occurs when the user deletes a schedule item.")]
		public event EventHandler<ItemEventArgs> ItemDeleted
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when in-place editing of item's text is about to begin.
		/// </summary>
		[Description("Occurs when in-place editing of item's text is about to begin.")]
		protected virtual void OnItemInplaceEditStarting(ItemConfirmEventArgs a)
		{
		}

		[Description("Occurs when in-place editing of item's text is about to begin.")]
		public event EventHandler<ItemConfirmEventArgs> ItemInplaceEditStarting
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when in-place editing of item's text is about to be accepted.
		/// </summary>
		[Description("Occurs when in-place editing of item's text is about to be accepted.")]
		protected virtual void OnItemInplaceEditEnding(ItemEditConfirmEventArgs a)
		{
		}

		[Description("Occurs when in-place editing of item's text is about to be accepted.")]
		public event EventHandler<ItemEditConfirmEventArgs> ItemInplaceEditEnding
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when item's text is in-place edited.
		/// </summary>
		[Description("Occurs when item's text is in-place edited.")]
		protected virtual void OnItemInplaceEdited(ItemEventArgs a)
		{
		}

		[Description("Occurs when item's text is in-place edited.")]
		public event EventHandler<ItemEventArgs> ItemInplaceEdited
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when the user is about to create a new schedule item.
		/// </summary>
		[Description("Occurs when the user is about to create a new schedule item.")]
		protected virtual void OnItemCreating(ItemConfirmEventArgs a)
		{
		}

		[Description("Occurs when the user is about to create a new schedule item.")]
		public event EventHandler<ItemConfirmEventArgs> ItemCreating
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when a schedule item is created by the user.
		/// </summary>
		[Description("Occurs when a schedule item is created by the user.")]
		protected virtual void OnItemCreated(ItemEventArgs a)
		{
		}

		[Description("Occurs when a schedule item is created by the user.")]
		public event EventHandler<ItemEventArgs> ItemCreated
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when the user moves or resizes a schedule item, which would change
		/// the item's scheduled start or end date and time.
		/// </summary>
		[Description("Occurs when the user moves or resizes a schedule item, which " +
			"would change the item's scheduled start or end date and time.")]
		protected virtual void OnItemModifying(ItemModifyConfirmEventArgs a)
		{
		}

		[Description("Occurs when the user moves or resizes a schedule item, which " +
			"would change the item's scheduled start or end date and time.")]
		public event EventHandler<ItemModifyConfirmEventArgs> ItemModifying
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when a schedule item is moved or resized by the user.
		/// </summary>
		[Description("Occurs when a schedule item is moved or resized by the user.")]
		protected virtual void OnItemModified(ItemModifiedEventArgs a)
		{
		}

		[Description("Occurs when a schedule item is moved or resized by the user.")]
		public event EventHandler<ItemModifiedEventArgs> ItemModified
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when an item modification is canceled by the user.
		/// </summary>
		[Description("Occurs when an item modification is canceled by the user.")]
		protected virtual void OnItemModificationCanceled(ItemEventArgs a)
		{
		}

		[Description("Occurs when an item modification is canceled by the user.")]
		public event EventHandler<ItemEventArgs> ItemModificationCanceled
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when the header of a Month view is clicked.
		/// </summary>
		[Description("Occurs when the header of a Month view is clicked.")]
		protected virtual void OnMonthHeaderClick(DateEventArgs a)
		{
		}

		[Description("Occurs when the header of a Month view is clicked.")]
		public event EventHandler<DateEventArgs> MonthHeaderClick
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when a cell in the week header is clicked.
		/// </summary>
		[Description("Occurs when a cell in the week header is clicked.")]
		protected virtual void OnMonthWeekHeaderClick(DateEventArgs a)
		{
		}

		[Description("Occurs when a cell in the week header is clicked.")]
		public event EventHandler<DateEventArgs> MonthWeekHeaderClick
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when the header of a MonthRange view is clicked.
		/// </summary>
		[Description("Occurs when the header of a MonthRange view is clicked.")]
		protected virtual void OnMonthRangeHeaderClick(DateEventArgs a)
		{
		}

		[Description("Occurs when the header of a MonthRange view is clicked.")]
		public event EventHandler<DateEventArgs> MonthRangeHeaderClick
		{
			add { }
			remove { }
		}


		/// <summary>
		/// Has no Description attribute, unlike the other header-click raisers.
		/// </summary>
		protected virtual void OnListViewHeaderClick(DateEventArgs a)
		{
		}

		/// <summary>
		/// Has no Description attribute, so the designer shows no help text for this event.
		/// </summary>
		public event EventHandler<DateEventArgs> ListViewHeaderClick
		{
			add { }
			remove { }
		}


		/// <summary>
		/// Occurs when the header of a WeekRange view is clicked.
		/// </summary>
		[Description("Occurs when the header of a WeekRange view is clicked.")]
		protected virtual void OnWeekRangeHeaderClick(DateEventArgs a)
		{
		}

		[Description("Occurs when the header of a WeekRange view is clicked.")]
		public event EventHandler<DateEventArgs> WeekRangeHeaderClick
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when the header of a Timetable column is clicked.
		/// </summary>
		[Description("Occurs when the header of a Timetable column is clicked.")]
		protected virtual void OnTimetableColumnHeaderClick(DateEventArgs a)
		{
		}

		[Description("Occurs when the header of a Timetable column is clicked.")]
		public event EventHandler<DateEventArgs> TimetableColumnHeaderClick
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs to allow custom drawing of calendar UI elements.
		/// </summary>
		[Description("Occurs to allow custom drawing of calendar UI elements.")]
		protected virtual void OnDraw(DrawEventArgs a)
		{			
		}

		[Description("Occurs to allow custom drawing of calendar UI elements.")]
		public event EventHandler<DrawEventArgs> Draw
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when the top timeline of a Resource view is clicked.
		/// </summary>
		[Description("Occurs when the top timeline of a Resource view is clicked.")]
		protected virtual void OnResourceViewTopTimelineClick(DateEventArgs a)
		{
		}

		[Description("Occurs when the top timeline of a Resource view is clicked.")]
		public event EventHandler<DateEventArgs> ResourceViewTopTimelineClick
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when the middle timeline of a Resource view is clicked.
		/// </summary>
		[Description("Occurs when the middle timeline of a Resource view is clicked.")]
		protected virtual void OnResourceViewMiddleTimelineClick(DateEventArgs a)
		{
		}

		[Description("Occurs when the middle timeline of a Resource view is clicked.")]
		public event EventHandler<DateEventArgs> ResourceViewMiddleTimelineClick
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when the bottom timeline of a Resource view is clicked.
		/// </summary>
		[Description("Occurs when the bottom timeline of a Resource view is clicked.")]
		protected virtual void OnResourceViewBottomTimelineClick(DateEventArgs a)
		{
		}

		[Description("Occurs when the bottom timeline of a Resource view is clicked.")]
		public event EventHandler<DateEventArgs> ResourceViewBottomTimelineClick
		{            
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when the header of a Resource view row is clicked.
		/// </summary>
		[Description("Occurs when the header of a Resource view row is clicked.")]
		protected virtual void OnResourceViewRowHeaderClick(ResourceDateEventArgs a)
		{
		}

		[Description("Occurs when the header of a Resource view row is clicked.")]
		public event EventHandler<ResourceDateEventArgs> ResourceViewRowHeaderClick
		{
			add { }
			remove { }
		}

        
		/// <summary>
		/// Occurs when an item is selected or deselected.
		/// </summary>
		[Description("Occurs when an item is selected or deselected.")]
		public event EventHandler<ItemSelectionEventArgs> ItemSelectionChanged
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when an item is about to be selected.
		/// </summary>
		[Description("Occurs when an item is about to be selected.")]
		protected virtual void OnItemSelecting(ItemConfirmEventArgs a)
		{
		}

		[Description("Occurs when an item is about to be selected.")]
		public event EventHandler<ItemConfirmEventArgs> ItemSelecting
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when an item is about to be deselected.
		/// </summary>
		[Description("Occurs when an item is about to be deselected.")]
		protected virtual void OnItemDeselecting(ItemConfirmEventArgs a)
		{
		}


		[Description("Occurs when an item is about to be deselected.")]
		public event EventHandler<ItemConfirmEventArgs> ItemDeselecting
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when the control has been scrolled horizontally.
		/// </summary>
		[Description("Occurs when the control has been scrolled horizontally.")]
		public event EventHandler HScroll
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when the control has been scrolled vertically.
		/// </summary>
		[Description("Occurs when the control has been scrolled vertically.")]
		public event EventHandler VScroll
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Occurs when the lane index of an item within a List view has changed.
		/// </summary>
		[Description("Occurs when the lane index of an item within a List view has changed.")]
		protected virtual void OnItemListLaneChanged(ItemListLaneChangedEventArgs a)
		{
		}

		[Description("Occurs when the lane index of an item within a List view has changed.")]
		public event EventHandler<ItemListLaneChangedEventArgs> ItemListLaneChanged
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Has no Description attribute, unlike the neighbouring raisers, so the designer shows no
		/// help text for it.
		/// </summary>
		protected virtual void OnItemsModified(ItemsEventArgs a)
		{
		}

		/// <summary>
		/// Has no Description attribute, so the designer event list shows no help text for it.
		/// </summary>
		public event EventHandler<ItemsEventArgs> ItemsModified
		{
			add { }
			remove { }
		}

		/// <summary>
		/// Raises the HScroll event.
		/// </summary>
		/// <param name="a">An <b>EventArgs</b> that contains the event data.</param>
		protected virtual void OnHScroll(EventArgs a)
		{
		}

		/// <summary>
		/// Raises the VScroll event.
		/// </summary>
		/// <param name="a">An <see cref="EventArgs"/> that contains the event data.</param>
		protected virtual void OnVScroll(EventArgs a)
		{
		}

		/// <summary>
		/// Sets the list lane index of item a to b.
		/// </summary>
		public void SetItemListLane(Item a, int b)
		{
		}

		/// <summary>
		/// Starts text editing for the given item. No null check or AllowInplaceEdit check is made
		/// here.
		/// </summary>
		public void StartInplaceEdit(Item a)
		{
		}

		/// <summary>
		/// Writes the current schedule to a file in the specified path.
		/// </summary>
		public void SaveTo(string a)
		{
		}

		/// <summary>
		/// Saves view specific settings to an XML fragment.
		/// </summary>
		/// <param name="a">The <see cref="XmlDocument"/> where the settings XML fragment should be added.</param>
		/// <param name="b">The type of view whose settings to save.</param>
		public void SaveViewSettings(XmlDocument a, string b)
		{
		}

		/// <summary>
		/// Loads view specific settings from an XML fragment.
		/// </summary>
		/// <param name="a">The <see cref="XmlDocument"/> from which the view settings will be loaded.</param>
		/// <param name="b">The kind of view settings to load.</param>
		public void LoadViewSettings(XmlDocument a, string b)
		{
        }

		/// <summary>
		/// Reads a schedule from a file in the specified path and adds
		/// the data from the file to the current schedule of the control.
		/// </summary>
		public void LoadFrom(string a)
		{
        }

		/// <summary>
		/// Recreates the views cache entries for the calendar items in the control.
		/// </summary>
		public void ResetItemViewState()
		{
		}

		/// <summary>
		/// Updates the layout of the control without causing it to repaint.
		/// </summary>
		public void UpdateLayout()
		{
		}

		/// <summary>
		/// Raises the Scroll event.
		/// </summary>
		/// <param name="a">An <b>EventArgs</b> that contains the event data.</param>
		protected virtual void OnScroll(EventArgs a)
		{
        }

		/// <summary>
		/// The public ItemSelectionChanged event keeps no handlers, so only an override of this
		/// method is notified.
		/// </summary>
		protected virtual void OnItemSelectionChanged(ItemSelectionEventArgs a)
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
        }


		/// <summary>
		/// Signals to BeginInit and EndInit methods that initialization
		/// is under way.
		/// </summary>
		public void BeginInit()
		{
			// A nesting depth rather than a flag, so BeginInit/EndInit pairs may nest and
			// initialization is over only when the count returns to zero. Each call here must be
			// matched by one EndInit call.
			this.initializingCounter += 1;
		}

		/// <summary>
		/// Signals to BeginInit and EndInit methods that initialization
		/// is over.
		/// </summary>
		public void EndInit()
		{
			// Nothing stops the count from going below zero, so an EndInit call without a matching
			// BeginInit leaves the counter negative and throws off every later pair.
			this.initializingCounter -= 1;
		}

		/// <summary>
		/// Applies the calendar theme to the calendar views' settings.
		/// </summary>
		public void ApplyTheme(Theme a)
		{
			// Equivalent to calling the two-argument overload with false. The flag is passed
			// straight to Theme.Apply, so its meaning is set by the theme and not by this control.
			ApplyTheme(a, false);
		}

		/// <summary>
		/// Applies the calendar theme to the calendar views' settings.
		/// </summary>
		public void ApplyTheme(Theme a, bool b)
		{
            // The theme receives the whole control and applies itself. A null theme throws
            // NullReferenceException here, since nothing checks it first.
            a.Apply(this, b);
		}

		#region Control stuff
		/// <summary>
		/// Paints the calendar.
		/// </summary>
		/// <param name="a">Paint event arguments.</param>
		protected override void OnPaint(PaintEventArgs a)
		{
		}

		/// <summary>
		/// Overridden with an empty body, so the base background painting never runs. Anything
		/// under the control area is left unerased until OnPaint draws.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs a)
		{
		}

		/// <summary>
		/// Does not call the base method, so the LostFocus event is not raised.
		/// </summary>
		protected override void OnLostFocus(EventArgs a)
		{
        }

        /// <summary>
        /// Does not call the base method, so the Resize event is not raised.
        /// </summary>
        protected override void OnResize(EventArgs a)
        {
        }

		/// <summary>
		/// These overrides do not call the base method, so the matching public mouse and key events
		/// of Control are not raised for this control.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs a)
		{
        }


		protected override void OnMouseMove(MouseEventArgs a)
		{
        }

		protected override void OnMouseUp(MouseEventArgs a)
		{
		}

		protected override void OnKeyPress(KeyPressEventArgs a)
		{
        }


		#endregion

		#region Public methods
		/// <summary>
		/// Scrolls the current view to display an item at calendar.
		/// </summary>
		public void EnsureVisible(Item a)
		{
		}

		/// <summary>
		/// Scrolls the current view to display the date specified.
		/// </summary>
		/// <param name="a">The date to ensure visibility of.</param>
		public void EnsureVisible(DateTime a)
		{
			// Passing null as the resource means no resource column or row is specified, so the
			// date is located without one.
			this.EnsureVisible(a, null);
		}

		/// <summary>
		/// Scrolls the current view to display the date specified.
		/// </summary>
		/// <param name="a">The date to ensure visibility of.</param>
		/// <param name="b">The resource at whose column of timetable 
		/// or row of resource view the date will be cared.</param>
		public void EnsureVisible(DateTime a, Resource b)
		{
		}

		/// <summary>
		/// Resets a drag operation.
		/// </summary>
		public void ResetDrag()
		{
		}

		/// <summary>
		/// Suspends the current drag operation. 
		/// </summary>
		public void SuspendDrag()
		{
		}

		/// <summary>
		/// Resumes the most recent drag operation.
		/// </summary>
		/// <seealso cref="SuspendDrag"/>
		public void ResumeDrag()
		{
		}
		
		/// <summary>
		/// Expands the row owned by a given resource in the current Resource view.
		/// </summary>
		/// <param name="a">The resource whose row to expand.</param>
		/// <remarks><seealso cref="CollapseResourceRow"/> method.</remarks>
		public void ExpandResourceRow(Resource a)
		{
        }

		/// <summary>
		/// Collapses the row owned by a given resource in the current Resource view.
		/// </summary>
		/// <param name="a">The resource whose row to collapse.</param>
		/// <remarks><seealso cref="ExpandResourceRow"/> method.</remarks>
		public void CollapseResourceRow(Resource a)
		{
		}

		#endregion
	}
}
