using System;
using System.Collections.Generic;
using System.Drawing;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Drag tool that moves or resizes items. The items change while the mouse moves, so the cells
	/// show them where they would land; Complete records the change for undo and raises the
	/// modified (or created) events, Cancel puts everything back.
	/// </summary>
	/// <remarks>
	/// Moves go by whole cell steps, measured from the cell of the first update (the anchor);
	/// a zero step moves by the exact time under the pointer. A move takes every selected item
	/// along; a resize changes only the item under the pointer.
	/// </remarks>
	internal sealed class ItemTool : ITool
	{
		public event EventHandler Canceled;
		public event EventHandler Completed;

		/// <param name="calendar">The calendar whose items are dragged.</param>
		/// <param name="item">The item under the pointer.</param>
		/// <param name="selectedItems">The selected items; a move takes them along.</param>
		/// <param name="action">What the drag does to the item.</param>
		/// <param name="point">The point where the drag began.</param>
		/// <param name="cellStep">The grid of the view; zero for exact times.</param>
		/// <param name="editOnClick">The item was selected before the press: a press released
		/// without a move starts the in-place edit.</param>
		/// <param name="created">The item was just created by drag-create: ItemModifying is not
		/// asked, Complete raises ItemCreated and Cancel removes the item again.</param>
		/// <param name="reserved3">False at every call site; not read.</param>
		/// <param name="flip">Dragging a resized edge past the other edge makes the item grow
		/// the other way from where the drag began, as a selection does.</param>
		/// <param name="reserved5">False at every call site; not read.</param>
		/// <param name="undo">Record the change with the schedule's undo manager.</param>
		public ItemTool(Calendar calendar, Item item, Item[] selectedItems, ItemToolAction action,
			Point point, TimeSpan cellStep, bool editOnClick, bool created, bool reserved3,
			bool flip, bool reserved5, bool undo)
		{
			_calendar = calendar;
			_item = item;
			_action = action;
			_point = point;
			_cellStep = cellStep;
			_editOnClick = editOnClick;
			_created = created;
			_flip = flip;
			_undo = undo;

			// The item under the pointer comes first. Other selected items join a move; an
			// occurrence selected earlier may be another instance of the same occurrence.
			_items.Add(item);
			if (action == ItemToolAction.Move || action == ItemToolAction.MoveOnly)
			{
				UniqueItem unique = new UniqueItem(item);
				foreach (Item selected in selectedItems)
					if (!unique.Equals(selected) && selected.AllowMove)
						_items.Add(selected);
			}

			// A created item is anchored on the edge being dragged, in the cell where the
			// drag began, so the first update already resizes it.
			if (created)
			{
				DateTime edge = action == ItemToolAction.ResizeStart ? item.StartTime : item.EndTime.AddTicks(-1);
				_anchor = new ToolInfo(edge, edge, edge, item.AllDayEvent, point, null, null, null, null,
					calendar.GetItemData(item).ListLane);
				_anchored = true;
			}

			foreach (Item i in _items)
			{
				_states.Add(i.SaveState());
				_lanes.Add(calendar.GetItemData(i).ListLane);
				_commands.Add(undo ? calendar.Schedule.StartItemChange(i) : null);
			}
		}

		#region ITool Members

		public void Update(ToolInfo info)
		{
			if (!_anchored)
			{
				_anchored = true;
				_anchor = info;
				_resource = _startResource = GroupResource(info);
				_secondary = _startSecondary = SecondaryResource(info);
				return;
			}

			bool resizeStart = _action == ItemToolAction.ResizeStart;
			bool resizeEnd = _action == ItemToolAction.ResizeEnd;
			bool move = !resizeStart && !resizeEnd;
			if (_action == ItemToolAction.None)
				return;

			// Within the all-day lane whole days count; elsewhere cells of the view's step.
			TimeSpan delta = (_anchor.AllDay && info.AllDay) ?
				info.Date - _anchor.Date : Snap(info) - Snap(_anchor);

			Resource resource = GroupResource(info);
			if (_action != ItemToolAction.Move || resource == null)
				resource = _resource;
			Resource secondary = SecondaryResource(info);
			if (_action != ItemToolAction.Move || secondary == null)
				secondary = _secondary;

			int laneDelta = 0;
			if (_calendar.CurrentView == CalendarView.List &&
				_calendar.ListViewSettings.FreeDrag == State.Enabled &&
				info.ListLane >= 0 && _anchor.ListLane >= 0)
				laneDelta = info.ListLane - _anchor.ListLane;

			int count = move ? _items.Count : 1;
			DateTime[] starts = new DateTime[count];
			DateTime[] ends = new DateTime[count];
			bool[] allDay = new bool[count];
			int[] lanes = new int[count];
			for (int i = 0; i < count; i++)
			{
				ItemState state = _states[i];
				DateTime start = state.StartTime;
				DateTime end = state.EndTime;
				allDay[i] = state.AllDayEvent;
				lanes[i] = _lanes[i] + laneDelta;

				if (move)
				{
					start += delta;
					end += delta;
					// Dropped into the all-day lane of a timetable, an item becomes a whole-day
					// event; dragged out of it, it takes one cell.
					if (info.AllDay && !_anchor.AllDay)
					{
						start = (info.Date + (state.StartTime.Date - _anchor.Date)).Date;
						end = start + TimeSpan.FromDays(Math.Max(1, Math.Ceiling((end - start).TotalDays)));
						allDay[i] = true;
					}
					else if (!info.AllDay && _anchor.AllDay)
					{
						start = Snap(info);
						end = start + (_cellStep > TimeSpan.Zero ? _cellStep : state.EndTime - state.StartTime);
						allDay[i] = false;
					}
				}
				else if (resizeStart)
				{
					start += delta;
					if (start >= end && _flip)
					{
						start = state.StartTime;
						end = state.EndTime + delta;
					}
				}
				else
				{
					end += delta;
					if (end <= start && _flip)
					{
						start = state.StartTime + delta;
						end = state.EndTime;
					}
				}

				// An empty or reversed item, or one on dead days where items may not be
				// dragged, is refused: the items stay where the last update put them.
				if (end < start || (end == start && state.EndTime != state.StartTime))
					return;
				if (!_calendar.DragItemsOnDisabledAreas && _calendar.IsZoneDead(start, end))
					return;

				if (!_created)
				{
					int lane = lanes[i];
					if (!_calendar.ConfirmItemModify(_items[i], ref start, ref end, ref lane,
						resource, resizeStart, resizeEnd))
						return;
					lanes[i] = lane;
				}
				starts[i] = start;
				ends[i] = end;
			}

			// The first real change opens one undo step, so the times, resources and any
			// recurrence exception made for a moved occurrence are undone together.
			if (!_changed && _undo)
				_calendar.Schedule.StartCompositeOperation();
			_changed = true;

			for (int i = 0; i < count; i++)
			{
				Item item = _items[i];
				// The later edge goes first so the item never runs backwards in between.
				if (ends[i] > item.EndTime)
				{
					item.EndTime = ends[i];
					item.StartTime = starts[i];
				}
				else
				{
					item.StartTime = starts[i];
					item.EndTime = ends[i];
				}
				if (item.AllDayEvent != allDay[i])
					item.AllDayEvent = allDay[i];

				if (resource != _resource)
					ReplaceResource(item, _resource, resource, _calendar.RealGroupType);
				if (secondary != _secondary)
					ReplaceResource(item, _secondary, secondary, _calendar.RealSecondaryGroupType);

				ItemAttachedData data = _calendar.GetItemData(item);
				if (data.ListLane != lanes[i])
				{
					int oldLane = data.ListLane;
					data.ListLane = lanes[i];
					_calendar.RaiseItemListLaneChanged(item, oldLane);
				}
			}
			_resource = resource;
			_secondary = secondary;

			_calendar.Invalidate();
		}

		public void Cancel()
		{
			if (_changed)
			{
				for (int i = 0; i < _items.Count; i++)
				{
					Item item = _items[i];
					bool exception = item.RecurrenceState == RecurrenceState.Exception &&
						_states[i].RecurrenceState == RecurrenceState.Occurrence;
					item.RestoreState(_states[i]);
					_calendar.GetItemData(item).ListLane = _lanes[i];
					if (exception)
						item.Recurrence.RemoveException(item);
				}
				if (_undo)
					_calendar.Schedule.CancelCompositeOperation();
			}

			if (_created)
			{
				_calendar.ItemSelection.Remove(_item);
				_calendar.Schedule.Items.Remove(_item);
			}
			else
			{
				foreach (Item item in _items)
					_calendar.RaiseItemModificationCanceled(item);
			}
			_calendar.Invalidate();

			if (Canceled != null)
				Canceled(this, EventArgs.Empty);
		}

		public void Complete(Point mouse)
		{
			if (_changed)
			{
				for (int i = 0; i < _items.Count; i++)
					_calendar.Schedule.EndItemChange(_commands[i]);
				if (_undo)
					_calendar.Schedule.CommitCompositeOperation();
			}

			if (_created)
			{
				_calendar.RaiseItemCreated(_item);
				_calendar.OnItemStructureChanged();
			}
			else if (_changed)
			{
				// ItemModified for each changed item, then one ItemsModified for all of them.
				_calendar.BeginTrackItems();
				for (int i = 0; i < _items.Count; i++)
				{
					ItemState state = _states[i];
					Item item = _items[i];
					if (state.StartTime == item.StartTime && state.EndTime == item.EndTime &&
						_resource == _startResource && _secondary == _startSecondary &&
						_lanes[i] == _calendar.GetItemData(item).ListLane)
						continue;

					ResourceCollection oldResources = new ResourceCollection();
					foreach (Contact c in state.Contacts)
						oldResources.Add(c);
					foreach (Resource r in state.Resources)
						oldResources.Add(r);
					if (state.Location != null)
						oldResources.Add(state.Location);
					if (state.Task != null)
						oldResources.Add(state.Task);

					_calendar.RaiseItemModified(item, state.StartTime, state.EndTime, oldResources,
						_action == ItemToolAction.ResizeStart, _action == ItemToolAction.ResizeEnd);
				}
				_calendar.EndTrackItems();
			}
			else if (_editOnClick && _calendar.AllowInplaceEdit)
			{
				_calendar.StartDelayedInplaceEdit(_point);
			}

			if (Completed != null)
				Completed(this, EventArgs.Empty);
		}

		public void Draw(GraphicsEx graphics)
		{
		}

		public bool RequiresRedraw
		{
			get { return false; }
		}

		#endregion

		public ItemToolAction Action
		{
			get { return _action; }
		}

		/// <summary>
		/// The start of the view's cell under the pointer, counted from midnight in steps of
		/// the cell step; the exact time when there is no step.
		/// </summary>
		private DateTime Snap(ToolInfo info)
		{
			DateTime date = info.ExactDate != DateTime.MinValue ? info.ExactDate : info.Date;
			if (_cellStep <= TimeSpan.Zero)
				return date;

			return new DateTime(date.Ticks - date.Ticks % _cellStep.Ticks);
		}

		/// <summary>
		/// The contact, resource, location or task of the row or column under the pointer, by
		/// the calendar's grouping; null when the view is not grouped.
		/// </summary>
		private Resource GroupResource(ToolInfo info)
		{
			// A row of a secondary grouping names its primary resource itself.
			if (info.ParentResource != null)
				return info.ParentResource;
			switch (_calendar.RealGroupType)
			{
				case GroupType.GroupByContacts: return info.Contact;
				case GroupType.GroupByResources: return info.Resource;
				case GroupType.GroupByLocations: return info.Location;
				case GroupType.GroupByTasks: return info.Task;
			}
			return null;
		}

		/// <summary>
		/// The resource of the row of a secondary grouping under the pointer; null elsewhere.
		/// </summary>
		private Resource SecondaryResource(ToolInfo info)
		{
			if (info.ParentResource == null)
				return null;
			switch (_calendar.RealSecondaryGroupType)
			{
				case GroupType.GroupByContacts: return info.Contact;
				case GroupType.GroupByResources: return info.Resource;
				case GroupType.GroupByLocations: return info.Location;
				case GroupType.GroupByTasks: return info.Task;
			}
			return null;
		}

		/// <summary>
		/// Moves an item from one group's row or column to another's.
		/// </summary>
		private void ReplaceResource(Item item, Resource from, Resource to, GroupType groupType)
		{
			switch (groupType)
			{
				// Items of the selection that are not in the row or column left stay where they are.
				case GroupType.GroupByContacts:
					if (from != null && !item.Contacts.Contains(from as Contact))
						break;
					if (from != null)
						item.Contacts.Remove(from as Contact);
					if (!item.Contacts.Contains(to as Contact))
						item.Contacts.Add(to as Contact);
					break;
				case GroupType.GroupByResources:
					if (from != null && !item.Resources.Contains(from))
						break;
					if (from != null)
						item.Resources.Remove(from);
					if (!item.Resources.Contains(to))
						item.Resources.Add(to);
					break;
				case GroupType.GroupByLocations:
					if (item.Location == from)
						item.Location = to as Location;
					break;
				case GroupType.GroupByTasks:
					if (item.Task == from)
						item.Task = to as Task;
					break;
			}
		}

		private Calendar _calendar;
		private Item _item;
		private ItemToolAction _action;
		private Point _point;
		private TimeSpan _cellStep;
		private bool _editOnClick;
		private bool _created;
		private bool _flip;
		private bool _undo;

		private List<Item> _items = new List<Item>();
		private List<ItemState> _states = new List<ItemState>();
		private List<int> _lanes = new List<int>();
		private List<ChangeItemCommand> _commands = new List<ChangeItemCommand>();

		private bool _anchored;
		private ToolInfo _anchor;
		private Resource _resource;
		private Resource _startResource;
		private Resource _secondary;
		private Resource _startSecondary;
		private bool _changed;
	}
}
