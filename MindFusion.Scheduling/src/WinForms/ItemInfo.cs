/*
 * Mutable layout record for one processable item. It holds the cells the item spans, its lane
 * position, order and lane count, whether it starts and ends in the processed range, its time
 * range, its pixel bounds and its start/end padding. The constructor sets only the item, and every
 * other member keeps its default until a processor assigns it. TimetableItemProcessor reads Bounds
 * for painting and hit testing, uses StartsHere/EndsHere to place resize bands, and uses the
 * paddings to inset drawn spans.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using MindFusion.Drawing;

namespace MindFusion.Scheduling.WinForms
{
	internal class ItemInfo<ItemType> where ItemType : IProcessableItem
	{
		/// <summary>
		/// Fixed at construction, with no setter.
		/// </summary>
		private ItemType item;
		private int startCell;
		private int endCell;
		private int actualEndCell;
		private int position;
		private int order;
		private int laneCount;
		private bool startsHere;
		private bool endsHere;
		private bool isVisible;
		private DateTime startTime;
		private DateTime endTime;
		private Rectangle bounds;
		private int startPadding;
		private int endPadding;

		public ItemInfo(ItemType item)
		{
			this.item = item;
		}

		public ItemType Item
		{
			get { return item; }
		}

		public int StartCell
		{
			get { return startCell; }
			set { startCell = value; }
		}

		public int EndCell
		{
			get { return endCell; }
			set { endCell = value; }
		}

		public int ActualEndCell
		{
			get { return actualEndCell; }
			set { actualEndCell = value; }
		}

		public int Position
		{
			get { return position; }
			set { position = value; }
		}

		public int Order
		{
			get { return order; }
			set { order = value; }
		}

		public int LaneCount
		{
			get { return laneCount; }
			set { laneCount = value; }
		}

		public bool StartsHere
		{
			get { return startsHere; }
			set { startsHere = value; }
		}

		public bool EndsHere
		{
			get { return endsHere; }
			set { endsHere = value; }
		}

		public bool IsVisible
		{
			get { return isVisible; }
			set { isVisible = value; }
		}

		public DateTime StartTime
		{
			get { return startTime; }
			set { startTime = value; }
		}

		public DateTime EndTime
		{
			get { return endTime; }
			set { endTime = value; }
		}

		/// <summary>
		/// Rectangle is a struct, so the getter returns a copy. A changed rectangle must be
		/// assigned back, as Process does with info.Bounds = r.
		/// </summary>
		public Rectangle Bounds
		{
			get { return bounds; }
			set { bounds = value; }
		}

        /// <summary>
        /// In TimetableItemProcessor this is the pixel inset of the span's start when ShowPadding
        /// is enabled, and the offset of an event's triangle marker.
        /// </summary>
        public int StartPadding
        {
            get { return startPadding; }
            set { startPadding = value; }
        }

        public int EndPadding
        {
            get { return endPadding; }
            set { endPadding = value; }
        }
	}
}
