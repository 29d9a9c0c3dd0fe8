using System;
using System.Collections;
using System.Runtime;

namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
	/// Represents an aggregation of DateTime values.
	/// </summary>
	public sealed class DateCollection : CollectionBase
	{
		#region Events

		internal event EventHandler Changed;

		#endregion

		#region Fields

		private bool _notify;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DateCollection class.
		/// </summary>
		public DateCollection()
		{
			_notify = true;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Deletes all dates from the collection.
		/// </summary>
		public void Clear()
		{
			InnerList.Clear();
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Adds an item to the DateCollection.
		/// </summary>
		public void Add(DateTime date)
		{
			// Time of day is dropped, so two times on the same day count as a duplicate and the
			// second add is ignored.
			DateTime cleared = date.Date;
			if ( Contains(cleared) )
				return;

			InnerList.Add( cleared );
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Removes an item from the DateCollection.
		/// </summary>
		public void Remove(DateTime date)
		{
			// Fires Changed even when the date was not present.
			InnerList.Remove( date.Date );
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Removes an item with a specified index from the DateCollection.
		/// </summary>
		public void RemoveAt(int index)
		{
			InnerList.RemoveAt( index );
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Locates a specified item in the collection.
		/// </summary>
		public int IndexOf(DateTime date)
		{
			return InnerList.IndexOf(date.Date);
		}

		/// <summary>
		/// Inserts an item at a specified index in the collection.
		/// </summary>
		public void Insert(int index, DateTime date)
		{
			// The index may no longer hold after the sort that follows the insert.
			DateTime cleared = date.Date;
			if ( Contains(cleared) )
				return;

			InnerList.Insert( index, cleared );
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Determines whether an item is in the collection.
		/// </summary>
		public bool Contains(DateTime date)
		{
			return InnerList.Contains(date.Date);
		}

		/// <summary>
		/// Copies the DateCollection to a compatible one-dimensional Array, 
		/// starting at the specified index of the target array.
		/// </summary>
		public void CopyTo(DateCollection collection, int index)
		{
			foreach ( DateTime date in InnerList )
			{
				if ( !collection.Contains(date) )
					collection.Insert(index++, date);
			}
			OnChanged( EventArgs.Empty );
		}

		/// <summary>
		/// Shifts every date without normalizing, re-sorting or raising Changed.
		/// </summary>
		internal void Adjust(TimeSpan span)
		{
			for ( int i = 0; i < InnerList.Count;  i++ )
			{
				DateTime date = (DateTime)InnerList[i];
				date += span;
				InnerList[i] = date;
			}
		}

		#endregion

		#region CollectionBase Members

		protected override void OnClearComplete()
		{
			base.OnClearComplete ();
			OnChanged( EventArgs.Empty );
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete (index, value);
			OnChanged( EventArgs.Empty );
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete (index, value);
			OnChanged( EventArgs.Empty );
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete (index, oldValue, newValue);
			OnChanged( EventArgs.Empty );
		}

		/// <summary>
		/// Every change re-sorts the list, so indexes used before a change may point elsewhere
		/// afterwards.
		/// </summary>
		private void OnChanged( EventArgs e )
		{
			InnerList.Sort();
			// Notify set to false suppresses the event but not the sort.
			if (Changed != null && _notify)
				Changed(this, e);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets an item at a specified index in the collection.
		/// </summary>
		public DateTime this[int index]
		{
			get
			{
				return (DateTime)InnerList[index];
			}
			set
			{
				DateTime cleared = value.Date;

				int idx = IndexOf( cleared );
				// Setting a date already present at another index is silently ignored.
				if ( idx != -1 && index != idx)
					return;

				InnerList[index] = cleared;
				OnChanged( EventArgs.Empty );
			}
		}

		internal bool Notify
		{
			get { return _notify; }
			set { _notify = value; }
		}

		#endregion
	}
}
