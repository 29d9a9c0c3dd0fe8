/*
 * Carries what is needed to draw one calendar item: the calendar, the item, the graphics surface,
 * its bounds, its style and layout flags. It also offers helpers that draw the default rendering
 * or small status icons. DrawDefault hands the whole context to a DefaultItemViewer built over a
 * Painter. The icon helpers take a destination rectangle by reference, draw an icon at its leading
 * edge and move the rectangle past it. Calling them one after another therefore lines icons up and
 * leaves the remainder for other content. The internal constructor sets every field, and only
 * Graphics can be replaced afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms
{
	public class ItemDrawContext
	{
		internal ItemDrawContext(Calendar calendar, Item item,
			MindFusion.Drawing.GraphicsEx graphics, Rectangle bounds,
			Style style, bool allDayEvent, bool horizontal,
			bool startsHere, bool endsHere, bool milestone, bool pointed,
			MindFusion.Drawing.Brush fillBrush)
		{
			this._calendar = calendar;
			this._item = item;
			this._graphics = graphics;
			this._bounds = bounds;
			this._style = style;
			this._allDayEvent = allDayEvent;
			this._horizontal = horizontal;
			this._startsHere = startsHere;
			this._endsHere = endsHere;
			this._isMilestone = milestone;
			this._pointed = pointed;
			this._fillBrush = fillBrush;
		}

		/// <summary>
		/// Draws the item as the calendar draws it by default.
		/// </summary>
		public void DrawDefault()
		{
			// A new painter and viewer are made on each call from the calendar's current image
			// list and color key. The viewer takes everything else from this context.
			new DefaultItemViewer(new Painter(_graphics, _calendar.ImageList, _calendar.ColorKey)).Draw(this);
		}

		/// <summary>
		/// Updates destination rectangle and draws recurrence icon of the item.
		/// </summary>
		public bool DrawRecurrenceIcon(ref Rectangle destination, bool useSettings)
		{
			Image recOccIcon = _calendar.Images["Recurrence"] as Bitmap; 
			Image recExcIcon = _calendar.Images["RecurrenceException"] as Bitmap;
			ItemSettings settings = _calendar.ItemSettings;
			// With useSettings false the icon is painted whatever EnableDefaultRendering says;
			// with it true, painting follows that setting. Space is reserved below either way once
			// the icon applies.
			bool draw = useSettings ?
				settings.EnableDefaultRendering == State.Enabled : true;
			Image recIcon = null;

			if (_item.RecurrenceState == RecurrenceState.Occurrence ||
				_item.RecurrenceState == RecurrenceState.Exception)
			{
				bool drawIcon = false;
				// Occurrences and exceptions use separate images and separate Show settings, and
				// useSettings false turns the icon on for both.
				switch (_item.RecurrenceState)
				{
					case RecurrenceState.Occurrence:
						recIcon = recOccIcon;
						if (settings.ShowRecurrenceIcons == State.Enabled || !useSettings)
							drawIcon = true;
						break;
					case RecurrenceState.Exception:
						recIcon = recExcIcon;
						if (settings.ShowRecurrenceExceptionIcons == State.Enabled || !useSettings)
							drawIcon = true;
						break;
				}

				if (drawIcon)
				{
					if (IsHorizontal)
					{
                        // In a right-to-left horizontal layout nothing is painted and the
                        // rectangle is left unchanged.
                        if (!_calendar.IsRightToLeft)
                        {
                            if (draw)
                            {
                                _graphics.DrawImage(recIcon,
                                destination.Left + 2,
                                destination.Top + destination.Height / 2 - recIcon.Height / 2, Calendar.InternalColorKey);
                            }

                            // For example, destination X 10 and width 100 with a 16-pixel icon
                            // become X 28 and width 82, which leaves a 2-pixel gap. This shift
                            // happens even when draw is false, so the layout stays the same
                            // whether or not icons are painted.
                            destination.X += recIcon.Width + 2;
                            destination.Width -= recIcon.Width + 2;
                        }
                    }
					else
					{
						if (draw)
						{
							// Vertical items get the icon centered across the width, 2 pixels
							// below the top. For example, Left 0, width 40 and a 16-pixel icon
							// give x 12.
							_graphics.DrawImage(recIcon,
								destination.Left + destination.Width / 2 - recIcon.Width / 2,
								destination.Top + 2, Calendar.InternalColorKey);
						}

						destination.Y += recIcon.Height + 2;
						destination.Height -= recIcon.Height + 2;
					}
				}

				// Returns true only when an icon applied and painting was enabled, and false for
				// items that are neither occurrences nor exceptions.
				if (drawIcon)
					return draw;

				return false;
			}

			return false;
		}

		/// <summary>
		/// Uses the same layout as DrawRecurrenceIcon but for items that have a reminder, and draws
		/// the "Bell" image. Returns false when the item has no reminder.
		/// </summary>
		public bool DrawReminderIcon(ref Rectangle destination, bool useSettings)
		{
			ItemSettings settings = _calendar.ItemSettings;
			bool draw = useSettings ?
				settings.EnableDefaultRendering == State.Enabled : true;

			if (_item.Reminder != null)
			{
				Image reminderIcon = _calendar.Images["Bell"] as Bitmap;

				// ShowReminderIcons is checked here even when useSettings is false.
				if (settings.ShowReminderIcons == State.Enabled)
				{
					if (IsHorizontal)
					{
                        if (!_calendar.IsRightToLeft)
                        {
                            if (draw)
                            {
                                _graphics.DrawImage(reminderIcon,
                                destination.Left + 2,
                                    destination.Top + destination.Height / 2 - reminderIcon.Height / 2, Calendar.InternalColorKey);
                            }

                            destination.X += reminderIcon.Width + 2;
                            destination.Width -= reminderIcon.Width + 2;
                        }
                    }
					else
					{
						if (draw)
						{
							_graphics.DrawImage(reminderIcon,
								destination.Left + destination.Width / 2 - reminderIcon.Width / 2,
								destination.Top + 2, Calendar.InternalColorKey);
						}

						destination.Y += reminderIcon.Height + 2;
						destination.Height -= reminderIcon.Height + 2;
					}
				}

				// The result is draw alone, independent of ShowReminderIcons and of layout
				// direction.
				return draw;
			}
			else return false;
		}
		
		private Calendar _calendar;
		private Item _item;
		private MindFusion.Drawing.GraphicsEx _graphics;
		private Rectangle _bounds;
		private Style _style;
		private bool _allDayEvent;
		private bool _horizontal;
		private bool _startsHere;
		private bool _endsHere;
		private bool _isMilestone;
		private bool _pointed;
		private MindFusion.Drawing.Brush _fillBrush;

		public Calendar Calendar
		{
			get { return _calendar; }
		}

		public Item Item
		{
			get { return _item; }
		}

		/// <summary>
		/// Graphics is the only settable member, and DrawDefault and the icon helpers paint on
		/// whatever surface it holds at call time.
		/// </summary>
		public MindFusion.Drawing.GraphicsEx Graphics
		{
			get { return _graphics; }
			set { _graphics = value; }
		}

		public Rectangle Bounds
		{
			get { return _bounds; }
		}

		public Style Style
		{
			get { return _style; }
		}

		public bool IsAllDayEvent
		{
			get { return _allDayEvent; }
		}

		public bool IsHorizontal
		{
			get { return _horizontal; }
		}

		public bool StartsHere
		{
			get { return _startsHere; }
		}

		public bool EndsHere
		{
			get { return _endsHere; }
		}

		public bool IsMilestone
		{
			get { return _isMilestone; }
		}

		public bool Pointed
		{
			get { return _pointed; }
		}

		internal MindFusion.Drawing.Brush FillBrush
		{
			get { return _fillBrush; }
		}
	}
}
