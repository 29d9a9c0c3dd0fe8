/*
 * Keeps a list of strings and raises Changed after every call that edits it, so listeners can
 * refresh on any edit. Contains, IndexOf and the getter only read and raise nothing.
 */
using System;

namespace MindFusion.Scheduling
{
	internal class StringCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// Occurs when the collection has been changed.
		/// </summary>
		internal event EventHandler Changed;
		/// <summary>
		/// Raises the <see cref="Changed">Changed</see> event.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		internal void OnChanged(EventArgs e)
		{
			if (Changed != null)
				Changed(this, e);
		}

		public StringCollection()
			: base()
		{
		}
  
		public int Add(string value)
		{
			// Edits go through InnerList, which skips the CollectionBase On* hooks, so Changed is
			// raised by hand after each one.
			int result = this.InnerList.Add(value);
			// Raised only after the list call returns, so an exception from the list means no
			// Changed event.
			this.OnChanged(EventArgs.Empty);
			return result;
		}
  
		public void AddRange(string[] value)
		{
			this.InnerList.AddRange(value);
			this.OnChanged(EventArgs.Empty);
		}
  
		public void Clear()
		{
			this.InnerList.Clear();
			this.OnChanged(EventArgs.Empty);
		}
  
		public bool Contains(string value)
		{
			return this.InnerList.Contains(value);
		}
  
		public int IndexOf(string value)
		{
			return this.InnerList.IndexOf(value);
		}
  
		public void Insert(int index, string value)
		{
			this.InnerList.Insert(index, value);
			this.OnChanged(EventArgs.Empty);
		}
  
		public void Remove(string value)
		{
			this.InnerList.Remove(value);
			// Changed fires even when the value was not found and nothing was removed.
			this.OnChanged(EventArgs.Empty);
		}
  
		public void RemoveAt(int index)
		{
			this.InnerList.RemoveAt(index);
			this.OnChanged(EventArgs.Empty);
		}
  
		public string this[int index]
		{
			get
			{
				// The as cast yields null for any element that is not a string.
				return this.InnerList[index] as string;
			}
			set
			{
				this.InnerList[index] = value;
				this.OnChanged(EventArgs.Empty);
			}
		}
	}
}
