using MindFusion.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Defines common behavior for cells in a calendar.
	/// </summary>
	internal abstract class Cell : ICell
	{
		/// <summary>
		/// Constructs an instance of the Cell class.
		/// </summary>
		/// <param name="calendar">The calendar that owns this cell.</param>
		/// <param name="parent">The parent cell.</param>
		protected Cell(Calendar calendar, ICell parent)
		{
			_calendar = calendar;
			_parent = parent;
			this.scroll = new Point(0, 0);
		}

		private Calendar _calendar;
		protected Calendar Calendar 
		{
			get { return _calendar; }
		}

		#region ICell Members

		/// <summary>
		/// Gets the bounding rectangle of the cell.
		/// </summary>
		public virtual Rectangle Bounds
		{
			get { return _bounds; }
			set
			{ 
				_bounds = value; 
				// The client rectangle is the same size as the bounds but at the origin, because
				// children are laid out in this cell's own coordinates; it is rebuilt before
				// UpdateBounds so overrides see the new size.
				_client = new Rectangle(0, 0, _bounds.Width, _bounds.Height);
				UpdateBounds();
			}
		}

		/// <summary>
		/// Gets the child cells of this cell.
		/// </summary>
		public virtual System.Collections.Generic.IList<ICell> Children
		{
			get { return EmptyList.Instance(); }
		}

		private Rectangle _client;
		/// <summary>
		/// Gets bounding rectangle of the actual content displayed in
		/// a cell, excluding any frame drawn around the cell.
		/// </summary>
		public virtual Rectangle ClientBounds
		{
			get { return _client; }
		}

		public abstract Rectangle ContentsBounds
		{
			get;
		}

		public abstract Rectangle HeaderBounds
		{
			get;
		}

		/// <summary>
		/// Gets the number of rows in this cell. Useful when the cell contains
		/// other visual cells.
		/// </summary>
		/// <remarks>
		/// This property returns 1 for cells that are visualized directly.
		/// </remarks>
		public virtual int RowCount
		{
			get { return 1; }
		}

		/// <summary>
		/// Gets the number of columns in this cell. Useful when the cell contains
		/// other visual cells.
		/// </summary>
		/// <remarks>
		/// This property returns 1 for cells that are visualized directly.
		/// </remarks>
		public virtual int ColumnCount
		{
			get { return 1; }
		}

		public virtual int VisibleRowCount
		{
			get { return 1; }
		}

		public virtual int VisibleColumnCount
		{
			get { return 1; }
		}

		public abstract void UpdateBounds();

		/// <summary>
		/// Draws the content of the cell inside the given drawing context.
		/// </summary>
		/// <param name="context">The drawing context to draw into.</param>
		/// <remarks>
		/// On entering this method the origin of the graphics device of
		/// the drawing context is equal to the cell's top left corner and 
		/// clipping is equal to the cell's bounds. When implementing this method 
		/// avoid drawing outside the boundaries of the cell where possible.
		/// </remarks>
		public virtual void Draw(DrawContext context)
		{
			// Leaf cells draw themselves in overrides; without children there is nothing to
			// composite.
			if (Children.Count == 0) return;

			GraphicsEx graphics = context.Target;

			// The scroll offset held by the graphics on entry is reapplied before each child and
			// restored at the end, so each child is drawn at scroll plus its own offset and the
			// caller gets its transform back.
			int curScrollH, curScrollV;
			curScrollH = graphics.Scroll.X;
			curScrollV = graphics.Scroll.Y;

			// The visible range is cached in fields for IsVisible, so it must be refreshed before
			// any loop over children that calls IsVisible.
			_firstVisibleDateTemp = GetFirstVisibleDate();
			_lastVisibleDateTemp = GetLastVisibleDate();

			foreach (ICell cell in Children)
			{
				if (IsVisible(cell))
				{
					// The transform is reset per child rather than accumulated; otherwise each
					// child's offset would add to the previous child's.
					graphics.ResetTransform();
					graphics.TranslateTransform(curScrollH, curScrollV);
					graphics.TranslateTransform(cell.Bounds.X, cell.Bounds.Y);
					cell.Draw(BuildContext(cell, context));
				}
			}

			graphics.ResetTransform();
			graphics.TranslateTransform(curScrollH, curScrollV);
		}

		/// <summary>
		/// A child counts as visible only if its range strictly overlaps the cached visible range;
		/// a child whose last date equals the first visible date, or whose first date equals the
		/// last visible date, is skipped.
		/// </summary>
		public virtual bool IsVisible(ICell child)
		{
			if (child.GetLastDate() <= _firstVisibleDateTemp ||
				child.GetFirstDate() >= _lastVisibleDateTemp)
				return false;

			return true;
		}

		/// <summary>
		/// Provides an opportunity to modify the drawing context 
		/// passed to child cells.
		/// </summary>
		/// <param name="child">The child that will receive the new context.</param>
		/// <param name="context">The original drawing context of the parent.</param>
		/// <returns>The new drawing context for the child.</returns>
		protected virtual DrawContext BuildContext(ICell child, DrawContext context)
		{
			return context;
		}

		/// <summary>
		/// Calculates the bounding rectangle of a calendar element that occurs multiple times.
		/// </summary>
		/// <param name="element">The item or type of element to get the rectangle of.</param>
		/// <param name="index">The rectangle index of the element (see GetElementRectCount).</param>
		/// <returns>The bounding rectangle of the element.</returns>
		/// <remarks>
		/// Sample implementation for non-interactive containers.
		/// </remarks>
		public virtual Rectangle GetElementRectangle(CalendarElement element, int index)
		{
			// The first non-empty rectangle from a visible child wins; later children are not
			// consulted.
			_firstVisibleDateTemp = GetFirstVisibleDate();
			_lastVisibleDateTemp = GetLastVisibleDate();
			foreach (ICell cell in Children)
			{
				if (IsVisible(cell))
				{
					Rectangle rect = cell.GetElementRectangle(element, index);
					if (!rect.Equals(Rectangle.Empty)) return rect;
				}
			}

			return Rectangle.Empty;
		}

		/// <summary>
		/// Returns information about the points and items that are at the specified
		/// position in the calendar.
		/// </summary>
		/// <param name="point">The point to perform hit-test.</param>
		/// <param name="info">The object that stores the result of the hit-test operation.</param>
		/// <remarks>
		/// Default implementation perform simple delegation of the test to the 
		/// children of the cell.
		/// </remarks>
		public virtual void HitTest(Point point, HitTestInfo info)
		{
			_firstVisibleDateTemp = GetFirstVisibleDate();
			_lastVisibleDateTemp = GetLastVisibleDate();
			foreach (ICell child in Children)
			{
				if (IsVisible(child))
				{
					// The point is shifted into the child's coordinates for the call and shifted
					// back afterwards, because the same point value is reused for the next
					// sibling.
					point.X -= child.Bounds.X;
					point.Y -= child.Bounds.Y;

					child.HitTest(point, info);

					point.X += child.Bounds.X;
					point.Y += child.Bounds.Y;

					// A child can end the search through ShouldStop; later siblings are then not
					// tested.
					if (info.ShouldStop) break;
				}
			}

			// Item bounds are lifted to global coordinates at each level on the way out, so every
			// ancestor applies ToGlobal again.
			if (info.Item != null)
			{
				info.ItemBounds = ToGlobal(this, info.ItemBounds);
				info.ItemBoundsNoBands = ToGlobal(this, info.ItemBoundsNoBands);
			}

			// Bounds are translated only for header hits; other hit results leave Bounds as the
			// child set them.
			if (((info.Result & HitTestResults.Header) > 0) || 
				((info.Result & HitTestResults.SelectionHeader) > 0))
			{
				info.Bounds = ToGlobal(this, info.Bounds);
			}
		}

		/// <summary>
		/// Adds visible items drawn by this instance to given collection.
		/// </summary>
		/// <param name="result">The collection to receive the visible items.</param>
		public virtual void GetVisibleItems(ItemCollection result)
		{
			_firstVisibleDateTemp = GetFirstVisibleDate();
			_lastVisibleDateTemp = GetLastVisibleDate();
			foreach (ICell cell in Children)
			{
				if (IsVisible(cell))
				{
					cell.GetVisibleItems(result);
				}
			}
		}

		/// <summary>
		/// Returns the bounding rectangle of specified item in this
		/// cell and all its children.
		/// </summary>
		/// <param name="item">The item to query for bounds.</param>
		/// <returns>The requested bounding rectangle.</returns>
		public virtual Rectangle GetItemRectangle(Item item)
		{
			// The visible range is refreshed here because IsVisible reads the cached fields and
			// this may be called outside drawing.
			_firstVisibleDateTemp = GetFirstVisibleDate();
			_lastVisibleDateTemp = GetLastVisibleDate();
			foreach (ICell cell in Children)
			{
				if (IsVisible(cell))
				{
					Rectangle rect = cell.GetItemRectangle(item);
					if (!rect.Equals(Rectangle.Empty)) return rect;
				}
			}

			return Rectangle.Empty;
		}


		/// <summary>
		/// Recalculates the layout of items in this cell and its children.
		/// </summary>
		/// <param name="start">The first date to recalculate.</param>
		/// <param name="end">The last date to recalculate.</param>
		/// <remarks>
		/// Default implementation perform simple delegation of the operation to the 
		/// children of the cell.
		/// </remarks>
		public virtual void UpdateItemLanes(DateTime? start, DateTime? end)
		{
			// Lanes are updated for every child, visible or not; the range is still refreshed so
			// overrides reading the cached fields see current values.
			_firstVisibleDateTemp = GetFirstVisibleDate();
			_lastVisibleDateTemp = GetLastVisibleDate();
			foreach (ICell child in Children)
			{
				child.UpdateItemLanes(start, end);
			}
		}

		/// <summary>
		/// Gets the date style to use when the given date is drawn.
		/// </summary>
		/// <returns>The overlay style.</returns>
		/// <remarks>
		/// The default implementation returns null - no overlay style.
		/// </remarks>
		protected virtual Style GetOverlayStyle(DateTime date)
		{
			return null;
		}

		/// <summary>
		/// Updates the date range boundaries and recreates the cells if necessary.
		/// </summary>
		/// <remarks>
		/// The default implementation does nothing.
		/// </remarks>
		protected void UpdateChildren()
		{
			// Called with false so overrides can tell a plain update from one caused by scrolling.
			UpdateChildren(false);
		}

		protected virtual void UpdateChildren(bool fromScroll)
		{
		}


		#endregion

		#region ICell Members


		/// <summary>
		/// Gets the first owned date or first date in range for composite cells.
		/// </summary>
		/// <remarks>The first date that this cell represent.</remarks>
		public abstract DateTime GetFirstDate();

		/// <summary>
		/// Gets the last owned date or last date in range for composite cells.
		/// </summary>
		public abstract DateTime GetLastDate();

		public abstract DateTime GetFirstVisibleDate();
		public abstract DateTime GetLastVisibleDate();

		public virtual DateTime GetFirstEndDate()
		{
			return GetFirstDate();
		}

		public virtual DateTime GetLastStartDate()
		{
			return GetLastDate();
		}

		/// <summary>
		/// Reconstructs the layout of this cell and all its descendants.
		/// </summary>
		/// <remarks>
		/// The default implementation does nothing.
		/// </remarks>
		public virtual void Rebuild()
		{
		}

		/// <summary>
		/// Applies the specified visitor to this cell.
		/// </summary>
		/// <param name="visitor">The visitor to apply.</param>
		public abstract void Accept(ICellVisitor visitor);

		/// <summary>
		/// Provides implementation of simple visitor pattern for cell hierarchies.
		/// </summary>
		/// <returns>True to continue to the next sibling or parent, false to stop.</returns>
		/// <remarks>
		/// The method applies the visitor to the root, then calls the method on all children cells.
		/// </remarks>
		public bool VisitHierarchy(ICellVisitor visitor)
		{
			// The return values of child calls are ignored, so a false from a subtree does not
			// stop the walk; this method always returns true.
			Accept(visitor);
			foreach (ICell cell in Children)
			{
				cell.VisitHierarchy(visitor);
			}

			return true;
		}

		/// <summary>
		/// Tests whether the cell's date range contains the specified date.
		/// </summary>
		/// <param name="date">The date to test for.</param>
		/// <returns>True if the date is contained by cell's date range, false otherwise.</returns>
		public virtual bool Contains(DateTime date)
		{
			// Only the date part of the argument is compared, so any time of day on the last date
			// still counts as contained.
			return GetFirstDate() <= date.Date && date.Date <= GetLastDate();
		}

		/// <summary>
		/// Scrolls the cell, if the date range is larger than the actual owned date range.
		/// </summary>
		/// <param name="date">The date to make visible.</param>
		/// <returns>True if any scrolling occured, false otherwise.</returns>
		/// <remarks>
		/// Default implementation does nothing and returns false.
		/// </remarks>
		public virtual bool EnsureVisible(DateTime date, Resource param, Item item)
		{
			return false;
		}

		/// <summary>
		/// Overrides the visible range defined by owner, by specified row and column counts.
		/// </summary>
		/// <param name="rows">The number of rows to be displayed. -1 shows all available rows.</param>
		/// <param name="columns">The number of columns to be displayed. -1 shows all available columns.</param>
		/// <remarks>
		/// The overriden range is calculated from the moment of the call and it stays constant 
		/// until changing the visible cells by scrolling or changing date range size. The method
		/// can be used in footer area of the calendar to override the visible range 
		/// in the headers area. Default implementation does nothing.
		/// </remarks>
		public virtual void OverrideVisibleRange(int rows, int columns)
		{
		}

		#endregion

		/// <summary>
		/// Translates given rectangle from cell's coordinate space to global
		/// (the caller will likely be the control) coordinate space.
		/// </summary>
		/// <param name="cell">The cell to perform translation with.</param>
		/// <param name="rectangle">The rectangle to translate.</param>
		public static Rectangle ToGlobal(ICell cell, Rectangle rectangle)
		{
			// The root cell has no parent and defines the global space, so recursion ends there
			// without offsetting by the root's own bounds.
			if (cell.Parent == null)
				return rectangle;

			Rectangle bounds = cell.Bounds;
			rectangle.Offset(bounds.X, cell.Bounds.Y);
			return ToGlobal(cell.Parent, rectangle);
		}

		#region ICell Members


		/// <summary>
		/// Gets the parent of the cell.
		/// </summary>
		public virtual ICell Parent
		{
			get { return _parent; }
		}
		ICell _parent;

		#endregion

		private Rectangle _bounds;

		#region ICell Members


		private Point scroll;
		/// <summary>
		/// Gets or sets the amount by which child cells are scrolled within this cell.
		/// </summary>
		public Point ScrollPosition
		{
			get { return scroll; }
			set
			{
				// Children are rebuilt only when the position really changes, so setting the same
				// value is cheap.
				if (!scroll.Equals(value))
				{
					scroll = value;
					UpdateChildren(true);
				}
			}
		}

		#endregion

		#region ICell Members


		/// <summary>
		/// Gets the orientation of cells displayed by this cell.
		/// </summary>
		public virtual Orientation Orientation
		{
			get { return Orientation.Horizontal; }
		}


		#endregion

		/// <summary>
		/// Scratch values written by Draw, HitTest, GetVisibleItems, GetItemRectangle,
		/// GetElementRectangle and UpdateItemLanes and read by IsVisible; they are valid only
		/// after one of those has run.
		/// </summary>
		DateTime _firstVisibleDateTemp;
		DateTime _lastVisibleDateTemp;
	}
}
