using System;
using System.Collections;


namespace MindFusion.Scheduling
{
	/// <summary>
	/// Represents a task contact collection.
	/// </summary>
	public sealed class ContactCollection : CollectionBase
	{
		/// <summary>
		/// Initializes a new <b>ContactCollection</b> instance.
		/// </summary>
		public ContactCollection()
			: base()
		{
		}

		/// <summary>
		/// Appends contact in the end of the task contacts collection.
		/// </summary>
		/// <param name="contact">Contact to be appended.</param>
		///<remarks>No exception will be thrown if this contact already exists.</remarks>
		public void Add(Contact contact)
		{
			// List.Add also runs OnInsertComplete, which raises ContactAdded and Changed as well.
			// Duplicates are allowed.
			List.Add(contact);
		}

		/// <summary>
		/// Inserts contact at the specified index into the task contacts collection.
		/// </summary>
		/// <param name="index">Index at which the contact will be inserted.</param>
		/// <param name="contact">Contact to be inserted.</param>
		public void Insert(int index, Contact contact)
		{
			List.Insert(index, contact);
		}

		/// <summary>
		/// Removes contact from the task contacts collection.
		/// </summary>
		/// <param name="contact">The contact that will be removed from the collection.</param>
		public void Remove(Contact contact)
		{
			// CollectionBase throws ArgumentException when the contact is not in the list. No
			// ContactAdded counterpart is raised for removal.
			List.Remove(contact);
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Removes all contacts from the collection.
		/// </summary>
		public void Clear()
		{
			// List.Clear also runs OnClearComplete, which raises Changed a second time.
			List.Clear();
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Checks whether a specified contact exists in this collection.
		/// </summary>
		/// <param name="contact">The contact.</param>
		/// <remarks>
		/// Usually, the contacts in this collection are only references to other contacts
		/// that are in the calendar contacts collection. This method checks for a reference
		/// to a strict contact.
		/// </remarks>
		public bool Contains(Contact contact)
		{
			return List.Contains(contact);
		}

		/// <summary>
		/// Checks whether a contact with a given ID exists in this collection.
		/// </summary>
		/// <param name="contactId">The contact ID.</param>
		/// <remarks>
		/// Usually, the contacts in this collection are only references to other contacts
		/// that are in the calendar contacts collection. This method checks for a reference
		/// to a strict contact.
		/// </remarks>
		public bool Contains(string contactId)
		{
			// Compares Ids by string equality and stops at the first match.
			foreach (Contact contact in List)
				if (contact.Id == contactId)
					return true;
			return false;
		}

		/// <summary>
		/// Occurs when something changes in the collection.
		/// </summary>
        public event EventHandler Changed;

		private void OnChanged(EventArgs e)
		{
            // Handlers run synchronously on the caller's thread before the mutating method
            // returns.
            if (Changed != null) Changed(this, e);
		}

		internal event EventHandler<ResourceEventArgs> ContactAdded;

		private void OnContactAdded(ResourceEventArgs e)
		{
            if (ContactAdded != null) ContactAdded(this, e);
		}

		/// <summary>
		/// Called when the contact collection is cleared.
		/// </summary>
		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			OnChanged(EventArgs.Empty);
		}
		
		/// <summary>
		/// Called after insertion of an item in the collection is performed.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="value">The item.</param>
		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			// A value that is not a Resource reaches handlers as a null resource.
			OnContactAdded(new ResourceEventArgs(value as Resource));
			OnChanged(EventArgs.Empty);
		}

		/// <summary>
		/// Called after removal of an item from the collection is performed.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="value">The item.</param>
		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			OnChanged(EventArgs.Empty);
		}

        /// <summary>
		/// Gets or sets item at the specified index.
		/// </summary>
		public Contact this[int index]
		{
			get { return List[index] as Contact; }
			set
			{
				// The replaced contact gets no notification of its own. Only the new value is
				// reported as added.
				List[index] = value;
				OnContactAdded(new ResourceEventArgs(value));
				OnChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets a contact by its ID.
		/// </summary>
		/// <param name="id">The contact's id.</param>
		/// <returns>The contact with the specified ID.</returns>
		public Contact this[string id]
		{
			get
			{
				foreach (Contact contact in List)
					if (contact.Id == id)
						return contact;
				// An unknown id yields null rather than an exception. With duplicate ids, the
				// earliest contact wins.
				return null;
			}
		}
	}
}
