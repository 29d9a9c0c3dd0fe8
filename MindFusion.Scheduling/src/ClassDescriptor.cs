using System;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Holds information about a plugin and its ability to load and save an object
	/// </summary>
	internal class ClassDescriptor
	{
		/// <summary>
		/// This pairs a type with a string id and a version number, all fixed at construction.
		/// </summary>
		private Type _classType;
		private string _classId;
		private int _classVersion;

		public ClassDescriptor(Type classType, string classId, int classVersion)
		{
			_classType = classType;
			_classId = classId;
			_classVersion = classVersion;
		}

		public Type ClassType
		{
			get	{ return _classType; }
		}

		public string ClassId
		{
			get { return _classId; }
		}

		public int ClassVersion
		{
			get { return _classVersion; }
		}
	}
}
