using System;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Represents a collection of locations.
	/// </summary>
	public sealed class LocationCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Adds a specified location to the collection.
		/// </summary>
		public void Add(Location location)
		{
			this.List.Add(location);
		}

		/// <summary>
		/// Removes a specified location from the collection.
		/// </summary>
		public void Remove(Location location)
		{
			this.List.Remove(location);
		}

		/// <summary>
		/// Checks if the collection contains the specified location.
		/// </summary>
		public bool Contains(Location location)
		{
			return this.List.Contains(location);
		}

		/// <summary>
		/// Occurs when the collection has been changed.
		/// </summary>
		public event EventHandler Changed;

		private void OnChanged(EventArgs e)
		{
			if (Changed != null)
				Changed(this, e);
		}

		internal event EventHandler<ResourceEventArgs> LocationAdded;

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			OnChanged(EventArgs.Empty);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			if (LocationAdded != null)
				LocationAdded(this, new ResourceEventArgs(value as Resource));
			OnChanged(EventArgs.Empty);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Gets the location at the specified position in the collection.
		/// </summary>
		public Location this[int index]
		{
			get { return this.List[index] as Location; }
		}

		/// <summary>
		/// Gets the location with the specified identifier, or null.
		/// </summary>
		public Location this[string id]
		{
			get
			{
				foreach (Location location in this.List)
					if (location.Id == id) return location;
				return null;
			}
		}
	}
}
