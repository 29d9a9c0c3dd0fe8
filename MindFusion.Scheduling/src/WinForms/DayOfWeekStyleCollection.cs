using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Holds a collection of weekday styles.
	/// </summary>
	public class DayOfWeekStyleCollection : CollectionBase
	{
		/// <summary>
		/// Initializes a new instance of the DayOfWeekStyleCollection class.
		/// </summary>
		public DayOfWeekStyleCollection()
		{
		}

		/// <summary>
		/// Adds a style to the collection.
		/// </summary>
		/// <param name="style">The style to add</param>
		public void Add(DayOfWeekStyle style)
		{
			// Going through InnerList skips the CollectionBase OnInsert and OnValidate hooks, and
			// null is accepted.
			InnerList.Add(style);
		}

		/// <summary>
		/// Removes the specified style from the collection.
		/// </summary>
		/// <param name="style">The style to remove.</param>
		public void Remove(DayOfWeekStyle style)
		{
			// Removing a style that is not in the collection does nothing.
			InnerList.Remove(style);
		}

		/// <summary>
		/// Determines the index of style object.
		/// </summary>
		/// <param name="style">The style object for witch to find the index</param>
		/// <returns>The index of the specified style</returns>
		public int IndexOf(DayOfWeekStyle style)
		{
			// Returns -1 when the style is not found.
			return InnerList.IndexOf(style);
		}

		/// <summary>
		/// Inserts style object at specified index.
		/// </summary>
		/// <param name="index">The index where to insert the object</param>
		/// <param name="style">The style object to insert.</param>
		public void Insert(int index, DayOfWeekStyle style)
		{
			InnerList.Insert(index, style);
		}

		/// <summary>
		/// Determines whether a style is contained in the collection
		/// </summary>
		/// <param name="style">The style to locate</param>
		/// <returns>True if style is contained in the collection</returns>
		public bool Contains(DayOfWeekStyle style)
		{
			return InnerList.Contains(style);
		}

		/// <summary>
		/// Copies the elements of the collection to a DayOfWeekStyleCollection.
		/// </summary>
		/// <param name="collection">The DayOfWeekStyleCollection to copy the elements to.</param>
		/// <param name="index">A 32-bit integer that represents the index in the DayOfWeekStyleCollection  at which copying will begin.</param>
		public void CopyTo(DayOfWeekStyleCollection collection, int index)
		{
            // Each element is inserted rather than overwritten, so items already at or after index
            // in the target shift right. Index must lie between 0 and the target's Count. Passing
            // this same collection throws, since the list changes while it is being enumerated.
            foreach (DayOfWeekStyle style in InnerList)
				collection.Insert(index++, style);
		}

		/// <summary>
		/// Gets the DayOfWeekStyle at the specified index
		/// </summary>
		public DayOfWeekStyle this[int index]
		{
			get 
			{
				// The cast yields null if an element of another type was added through the
				// non-generic IList interface.
				return InnerList[index] as DayOfWeekStyle;
			}
			set
			{
                // Writing InnerList directly skips the CollectionBase OnSet and OnValidate hooks.
                InnerList[index] = value;
			}
		}
	}
}
