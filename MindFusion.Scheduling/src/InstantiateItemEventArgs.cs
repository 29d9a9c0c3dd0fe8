using System;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Provides event data for the Scheduler.InstantiateItem event.
	/// </summary>
	/// <include file='doc.xml' path='doc/class[@name="InstantiateItemEventArgs"]/*' />
	public class InstantiateItemEventArgs : EventArgs
	{
		private Item item;
		private string classId;

		/// <summary>
		/// Item stays null until a handler assigns the object to create for ClassId.
		/// </summary>
		internal InstantiateItemEventArgs(string classId)
		{
			this.classId = classId;
		}

		/// <summary>
		/// Gets a string that identifies the kind of item to create.
		/// </summary>
		/// <include file='doc.xml' path='doc/property[@name="InstantiateItemEventArgs_ClassId"]/*' />
		public string ClassId
		{
			get { return classId; }
		}

		/// <summary>
		/// Gets or sets the item to use.
		/// </summary>
		/// <include file='doc.xml' path='doc/property[@name="InstantiateItemEventArgs_Item"]/*' />
		public Item Item
		{
			// Null unless a handler has set it.
			get { return item; }
			set { item = value; }
		}
	}
}
