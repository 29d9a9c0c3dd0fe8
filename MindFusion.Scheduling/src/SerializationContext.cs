using System;
using System.Reflection;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Provides information about the loading of a schedule to registered
	/// classes that implement the ISerializable interface.
	/// </summary>
	public class SerializationContext
	{
		private Schedule _schedule;
		private int _version;

		/// <summary>
		/// The public constructor passes 7 as the file version.
		/// </summary>
		internal SerializationContext(Schedule schedule, int fileVersion)
		{
			_schedule = schedule;
			_version = fileVersion;
		}

        /// <summary>
        /// Initializes an instance of the SerializationContext class.
        /// </summary>
        /// <param name="schedule">Schedule whose data is to be serialized.</param>
        public SerializationContext(Schedule schedule)
            : this(schedule, Schedule.CurrentVersion)
        {
        }

        internal Item InstantiateItem(string classId)
        {
            Item item = null;

            // A registered type is tried first, and only its public parameterless constructor is
            // used. If that constructor is missing, or the result is not an Item, control falls
            // through to the schedule's event.
            if (Schedule.ClsidTable.ContainsKey(classId))
            {
                ClassDescriptor desc = Schedule.ClsidTable[classId];

                ConstructorInfo ci = desc.ClassType.GetConstructor(new Type[0]);
                if (ci != null)
                    item = ci.Invoke(new object[0]) as Item;
            }

            // Ids with no registered class, or with no usable constructor, are resolved by the
            // schedule's InstantiateItem handler.
            if (item == null)
                item = _schedule.RaiseInstantiateItem(classId);

            // An unresolved id stops the load instead of returning null.
            if (item == null) 
                throw new InvalidOperationException(
                    string.Format("Failed to instantiate item with class id '{0}'.", classId));

            return item;
        }

        internal Resource InstantiateResource(string classId)
        {
            Resource resource = null;

            // Uses the same lookup order as InstantiateItem: the registered type, then the
            // schedule's handler, then an exception.
            if (Schedule.ClsidTable.ContainsKey(classId))
            {
                ClassDescriptor desc = Schedule.ClsidTable[classId];

                ConstructorInfo ci = desc.ClassType.GetConstructor(new Type[0]);
                if (ci != null)
                    resource = ci.Invoke(new object[0]) as Resource;
            }

            if (resource == null)
                resource = _schedule.RaiseInstantiateResource(classId);

            if (resource == null)
                throw new InvalidOperationException(
                    string.Format("Failed to instantiate resource with class id '{0}'.", classId));

            return resource;
        }


		#region events

		/// <summary>
		/// Occurs after all resources have been loaded for the associated Schedule.
		/// </summary>
		public event EventHandler Completed;

		private void OnCompleted(EventArgs e)
		{
			// With no subscribers, nothing is raised.
			if (Completed != null)
				Completed(this, e);
		}

		internal void RaiseCompleted()
		{
			OnCompleted(EventArgs.Empty);
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets the schedule object associated with this context.
		/// </summary>
		public Schedule Schedule
		{
			get { return _schedule; }
		}

        /// <summary>
        /// Gets the version of the loaded Schedule's binary data.
        /// </summary>
        public int FileVersion
        {
            get { return _version; }
        }

		#endregion
	}

}
