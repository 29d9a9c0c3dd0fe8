/*
 * Places milestone items as fixed-size slots inside the cell where each one starts, for horizontal
 * or vertical views. Process anchors every visible item to the first visible cell whose half-open
 * time range holds its start. It can stack colliding items per slot, then turns slot and stack
 * indexes into rectangles. Items past a cell's capacity get no bounds and instead flag the cell as
 * hiding items above or below.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	class MilestoneItemProcessor : IItemProcessor
	{
		Orientation orientation;
		bool enableCollisions = false;
		bool rightToLeft = false;
		int itemSpacing = 0;
		int itemSize = 0;
		bool? selectedLast = null;
		int itemScroll = 0;

		public MilestoneItemProcessor(Orientation orientation)
		{
			this.orientation = orientation;
		}

		#region IItemProcessor Members

		public IList<ItemInfo<ItemType>> Process<ItemType>(IList<ItemType> items, IList<ITimeCell> cells)
			where ItemType : IProcessableItem
		{
			// Without an orientation, any cells or a positive item size there is nothing to lay
			// out, and null is returned rather than an empty list.
			if (orientation == Orientation.Unspecified)
				return null;

			if (cells.Count == 0)
				return null;

			if (itemSize <= 0)
				return null;

			// Hidden-item flags are cleared on every cell first so they reflect only this pass.
			foreach (ITimeCell cellInfo in cells)
			{
				cellInfo.ContainsHiddenItemsAbove = false;
				cellInfo.ContainsHiddenItemsBelow = false;
			}

			// Calculate item places.
			SortedList<ItemType, ItemInfo<ItemType>> sortedItems
				= new SortedList<ItemType, ItemInfo<ItemType>>(new ProcessableItemComparer<ItemType>());

			foreach (ItemType item in items)
			{
				if (!item.IsVisible)
					continue;

				// Find the cell in which the item starts
				int startCell = -1;
				for (int i = 0; i < cells.Count; i++)
				{
					ITimeCell timeCell = cells[i];
					// Half-open check: an item starting exactly at a cell's EndTime belongs to the
					// next cell.
					if (timeCell.StartTime <= item.StartTime && item.StartTime < timeCell.EndTime)
					{
						startCell = i;
						break;
					}
				}

				if (startCell == -1 || !cells[startCell].IsVisible)
					continue;

				ItemInfo<ItemType> info = new ItemInfo<ItemType>(item);
				info.StartTime = item.StartTime;
				info.EndTime = item.EndTime;
				info.StartCell = startCell;
				info.EndCell = startCell;
				info.IsVisible = true;
				info.StartsHere = true;
				info.EndsHere = true;

				sortedItems.Add(item, info);
			}
	
			if (sortedItems.Count == 0)
				return null;

			// Set up item order/position
			List<List<int>> occupied = new List<List<int>>();
			foreach (ITimeCell cell in cells)
				occupied.Add(new List<int>());

			{
				// correct position
				int appItemSize = itemSize + itemSpacing;

				foreach (ItemType item in sortedItems.Keys)
				{
					ItemInfo<ItemType> info = sortedItems[item];

					int position = item.Position;

					// correct unspecified position
					if (position == -1)
						position = 0;

					if (enableCollisions && item.IsAffectedByLayout)
					{
						if (info.StartCell == -1)
							continue;

						ITimeCell cell = cells[info.StartCell];

						List<int> occ = occupied[info.StartCell];
						while (true)
						{
							if (position >= occ.Count)
							{
								occ.Add(0);
								continue;
							}

							// maximal is how many slots fit across the cell. With Width 100,
							// ItemSize 20 and ItemSpacing 4 it is (100 + 4) / 24 = 4; the spacing
							// is added back because the last item needs none after it.
							int maximal = (orientation == Orientation.Horizontal) 
								? (cell.Bounds.Width + itemSpacing) / appItemSize
								: (cell.Bounds.Height + itemSpacing) / appItemSize;

							// A cell too small for even one item sends the item to position -1,
							// which later marks it hidden above.
							if (maximal == 0)
							{
								position = -1;
								break;
							}

							// A full slot moves the search to the next position; items that do not
							// affect layout take a free slot without counting in it.
							if (occ[position] < maximal)
							{
								if (item.AffectsLayout)
								{
									info.Order = occ[position];
									occ[position]++;
								}
								break;
							}

							position++;
						}
					}

					// Scrolling shifts every position, so items scrolled past the first slot turn
					// negative and become hidden above.
					info.Position = position - itemScroll;
				}

				// Set up initial bounds
				int maxSize = int.MinValue;
				if (orientation == Orientation.Horizontal)
					foreach (ITimeCell cell in cells)
						maxSize = Math.Max(maxSize, cell.Bounds.Height);
				else
					foreach (ITimeCell cell in cells)
						maxSize = Math.Max(maxSize, cell.Bounds.Width);

				// Capacity along the position axis comes from the largest cell, so one limit
				// applies to every cell.
				int maxItems = (maxSize + itemSpacing) / appItemSize;

				foreach (ItemType item in sortedItems.Keys)
				{
					ItemInfo<ItemType> info = sortedItems[item];
					if (info.StartCell == -1)
						continue;

					int position = info.Position;

					if (position < 0)
					{
						// Hidden above
						for (int i = info.StartCell; i <= info.EndCell; i++)
							cells[i].ContainsHiddenItemsAbove = true;
					}
					else if (position >= maxItems)
					{
						// Hidden below
						for (int i = info.StartCell; i <= info.EndCell; i++)
							cells[i].ContainsHiddenItemsBelow = true;
					}
					else
					{

						Rectangle bounds = Rectangle.Empty;
						ITimeCell cell = cells[info.StartCell];

						// Vertical layout runs positions along X and stacks by Order upward from
						// the cell bottom; horizontal runs positions down Y and stacks by Order
						// along X. RightToLeft mirrors X from the cell's right edge.
						if (orientation == Orientation.Vertical)
						{
							if (rightToLeft)
							{
								bounds.X = cell.Bounds.Right - (position + 1) * appItemSize;
								bounds.Width = appItemSize;

								bounds.Y = cell.Bounds.Bottom - (info.Order + 1) * appItemSize;
								bounds.Height = appItemSize;
								bounds.Y += itemSpacing;
							}
							else
							{
								bounds.X = cell.Bounds.Left + position * appItemSize;
								bounds.Width = appItemSize;

								bounds.Y = cell.Bounds.Bottom - (info.Order + 1) * appItemSize;
								bounds.Height = appItemSize;
								bounds.Y += itemSpacing;
							}
						}
						else
						{
							if (rightToLeft)
							{
								bounds.X = cell.Bounds.Right - (info.Order + 1) * appItemSize;
								bounds.Width = appItemSize;

								bounds.Y = cell.Bounds.Top + position * appItemSize;
								bounds.Height = appItemSize;
								bounds.X += itemSpacing;
							}
							else
							{
								bounds.X = cell.Bounds.Left + info.Order * appItemSize;
								bounds.Width = appItemSize;

								bounds.Y = cell.Bounds.Top + position * appItemSize;
								bounds.Height = appItemSize;
							}
						}

						// Each slot is appItemSize wide, and trimming the spacing leaves an
						// ItemSize square. For example, vertical left-to-right with Left 10,
						// Bottom 200, position 1, order 0, size 20 and spacing 4 gives X 34, Y
						// 180, 20 by 20.
						bounds.Width -= itemSpacing;
						bounds.Height -= itemSpacing;
						info.Bounds = bounds;
					}
				}
			}

			// Sort items
			{
				// The result is reordered by SelectedItemComparer using SelectedLast; every stored
				// info was marked visible, so the filter keeps them all.
				var visibleInfos = new SortedList<ItemType, ItemInfo<ItemType>>(
					new SelectedItemComparer<ItemType>(selectedLast));

				foreach (var pair in sortedItems)
				{
					if (pair.Value.IsVisible)
						visibleInfos.Add(pair.Key, pair.Value);
				}

				return visibleInfos.Values;
			}
		}

		public bool EnableCollisions
		{
			get { return enableCollisions; }
			set { enableCollisions = value; }
		}

		public bool RightToLeft
		{
			get { return rightToLeft; }
			set { rightToLeft = value; }
		}

		public int ItemSpacing
		{
			get { return itemSpacing; }
			set { itemSpacing = value; }
		}

		public int ItemSize
		{
			get { return itemSize; }
			set { itemSize = value; }
		}

		public bool? SelectedLast
		{
			get { return selectedLast; }
			set { selectedLast = value; }
		}

		public int ItemScroll
		{
			get { return itemScroll; }
			set { itemScroll = value; }
		}

		#endregion
	}
}
