using System;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Provides data for the <see cref="Calendar.InstantiateResource"/> event.
	/// </summary>
	public class InstantiateResourceEventArgs : EventArgs
	{
		private Resource resource;
		private string classId;

		/// <summary>
		/// Only the library creates these arguments; handlers read ClassId and supply the instance
		/// through Resource.
		/// </summary>
		internal InstantiateResourceEventArgs(string classId)
		{
			this.classId = classId;
		}

		/// <summary>
		/// Gets the unique identifier of the resource type to be instantiated.
		/// </summary>
		public string ClassId { get { return classId; } }

		/// <summary>
		/// Gets or sets the new resource object.
		/// </summary>
		public Resource Resource
		{ 
			// Stays null unless a handler assigns a resource.
			get { return resource; }
			set { resource = value; } 
		}
	}
}
