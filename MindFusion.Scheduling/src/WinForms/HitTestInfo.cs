using System;
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Contains information that describes the location of an item in the
	/// active Calendar view.
	/// </summary>
	internal class HitTestInfo
	{
		/// <summary>
		/// Initializes a new instance of the HitTestInfo class.
		/// </summary>
		public HitTestInfo()
			:this(true)
		{
		}

		/// <summary>
		/// Initializes a new instance of the HitTestInfo class.
		/// </summary>
		/// <param name="testItems">Indicates whether the hit test operation should also test for view items.</param>
		public HitTestInfo(bool testItems)
		{
			// DateTime.MinValue marks a date the hit test has not set.
			_date = DateTime.MinValue;
			_endDate = DateTime.MinValue;
			_exactDate = DateTime.MinValue;
			_item = null;
			_result = HitTestResults.None;
			_bounds = Rectangle.Empty;
			_itemBounds = Rectangle.Empty;
			_itemBoundsNoBands = Rectangle.Empty;
			_contact = null;
			_resource = null;
			_location = null;
			_task = null;
			// Starts empty rather than null, so readers can use Text without a null check.
			_text = "";
			// -1 means no index has been recorded yet.
			_index = -1;
			// Starts at -1, which the setter below can never assign again once a lane is stored.
			_listLane = -1;
			_shouldStop = false;
			// Fixed at construction; TestItems has no setter.
			_testItems = testItems;
		}

		/// <summary>
		/// Gets or sets a value represeting the type of Calendar object hit by
		/// the corresponding hit test operation.
		/// </summary>
		public HitTestResults Result
		{
			get
			{
				return _result;
			}
			set
			{
				_result = value;
			}
		}
		private HitTestResults _result;

		/// <summary>
		/// Gets or sets the date corresponding to the hit test X coordinate.
		/// </summary>
		public DateTime Date
		{
			get
			{
				return _date;
			}
			set
			{
				_date = value;
			}
		}
		private DateTime _date;

		/// <summary>
		/// Gets or sets the end date of time unit, hit by a hit test, if result is HitTestResult.TimeUnit.
		/// </summary>
		public DateTime EndDate
		{
			get
			{
				return _endDate;
			}
			set
			{
				_endDate = value;
			}
		}
		private DateTime _endDate;

		/// <summary>
		/// Gets or sets the exact date for which current HitTest has been called.
		/// This property is set when 
		/// Calendar::View not in (ViewType.MonthView, ViewType.TimelineView, or ViewType.TimeTableView).
		/// </summary>
		public DateTime ExactDate
		{
			get
			{
				return _exactDate;
			}
			set
			{
				_exactDate = value;
			}
		}
		private DateTime _exactDate;

		/// <summary>
		/// Gets or sets the item in the Calendar control that was hit by a hit test.
		/// </summary>
		public Item Item
		{
			get
			{
				return _item;
			}
			set
			{
				_item = value;
			}
		}
		private Item _item;

		/// <summary>
		/// Gets or sets the bounding rectangle of a view object hit by a hit test.
		/// </summary>
		public Rectangle Bounds
		{
			get
			{
				return _bounds;
			}
			set
			{
				_bounds = value;
			}
		}
		private Rectangle _bounds;

		/// <summary>
		/// Gets or sets the full item bounds, if the result is Result = HitTestResult.ItemText
		/// or HitTestResult.ItemIcon.
		/// </summary>
		/// <remarks>
		/// In month view, it is the collated bounds of all the lane items for a given item.
		/// </remarks>
		public Rectangle ItemBounds
		{
			get
			{
				return _itemBounds;
			}
			set
			{
				_itemBounds = value;
			}
		}
		private Rectangle _itemBounds;

		/// <summary>
		/// Gets or sets the full item bounds of the item without bands, nor the icon if the result is Result = HitTestResult.ItemText
		/// or HitTestResult.ItemIcon.
		/// </summary>
		/// <remarks>
		/// In month view, it is the collated bounds of all the lane items for a given item.
		/// </remarks>
		public Rectangle ItemBoundsNoBands
		{
			get
			{
				return _itemBoundsNoBands;
			}
			set
			{
				_itemBoundsNoBands = value;
			}
		}
		private Rectangle _itemBoundsNoBands;

		/// <summary>
		/// Gets or sets the contact in the Calendar control that was hit by a hit test.
		/// </summary>
		public Contact Contact
		{
			get
			{
				return _contact;
			}
			set
			{
				_contact = value;
			}
		}
		private Contact _contact;

		/// <summary>
		/// Gets or sets the resource in the Calendar control that was hit by a hit test.
		/// </summary>
		public Resource Resource
		{
			get
			{
				return _resource;
			}
			set
			{
				_resource = value;
			}
		}
		private Resource _resource;

		/// <summary>
		/// Gets or sets the primary resource of the resource view row that was hit, when the row
		/// belongs to a secondary grouping; otherwise null.
		/// </summary>
		public Resource ParentResource
		{
			get { return _parentResource; }
			set { _parentResource = value; }
		}
		private Resource _parentResource;

		/// <summary>
		/// Gets or sets the location in the Calendar control that was hit by a hit test.
		/// </summary>
		public Location Location
		{
			get
			{
				return _location;
			}
			set
			{
				_location = value;
			}
		}
		private Location _location;

		/// <summary>
		/// Gets or sets the task in the Calendar control that was hit by a hit test.
		/// </summary>
		public Task Task
		{
			get
			{
				return _task;
			}
			set
			{
				_task = value;
			}
		}
		private Task _task;

		/// <summary>
		/// Gets or sets the text associated with a tooltip hit test result.
		/// </summary>
		public string Text
		{
			get
			{
				return _text;
			}
			set
			{
				_text = value;
			}
		}
		private string _text;

		/// <summary>
		/// Gets or sets a value used internally by the Calendar view classes.
		/// </summary>
		public int Index
		{
			get
			{
				return _index;
			}
			set
			{
				_index = value;
			}
		}
		private int _index;

		/// <summary>
		/// Indicates whether the hit testing procedure should return immediately
		/// without continuing with other controls.
		/// </summary>
		public bool ShouldStop
		{
			get
			{
				return _shouldStop;
			}
			set
			{
				_shouldStop = value;
			}
		}
		private bool _shouldStop;

		/// <summary>
		/// Gets a value indicating whether the hit test operation should also test for view items.
		/// </summary>
		public bool TestItems
		{
			get
			{
				return _testItems;
			}
		}
		private bool _testItems;

		///<remarks>
		///Used by List view only.
		///Keeps the lane index in the view, which the item hit-tested lies under.
		///</remarks>
		public int ListLane
		{
			get { return _listLane; }
			set 
			{ 
				// Negative lane indices are ignored rather than stored, so the previous lane is
				// kept.
				if (value < 0) 
				{ return; }
				_listLane = value; 
			}
		}
		private int _listLane;
	}
}
