/*
 * Orders items with AlwaysOnTop ones last; when selectedLast has a value, selected items then go
 * last (true) or first (false), and otherwise the base comparison decides.
 */
using System;

namespace MindFusion.Scheduling.WinForms
{
	class SelectedItemComparer<ItemType> : ProcessableItemComparer<ItemType>
		where ItemType : IProcessableItem
	{
		bool? selectedLast;

		public SelectedItemComparer(bool? selectedLast)
		{
			this.selectedLast = selectedLast;
		}

		public override int Compare(ItemType x, ItemType y)
		{
			if (x.AlwaysOnTop && !y.AlwaysOnTop)
				return 1;

			if (!x.AlwaysOnTop && y.AlwaysOnTop)
				return -1;

			if (selectedLast.HasValue)
			{
				bool selectedForX = x.IsSelected;
				bool selectedForY = y.IsSelected;

				// false.CompareTo(true) is -1, so with selectedLast true a selected x returns 1
				// and sorts after y.
				if (selectedForY != selectedForX)
					return selectedForX.CompareTo(selectedForY) * (selectedLast.Value ? 1 : -1);
			}

			return base.Compare(x, y);
		}
	}
}
