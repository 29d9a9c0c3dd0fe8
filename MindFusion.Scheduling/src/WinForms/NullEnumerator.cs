using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

namespace MindFusion.Scheduling.WinForms
{
	#region NullEnumerator

	/// <summary>
	/// Implements an enumerator that does nothing.
	/// </summary>
	class NullEnumerator : IEnumerator<ICell>
	{
		#region Singleton

		static NullEnumerator _instance;

		private NullEnumerator()
		{
		}

		#endregion

		public void Dispose()
		{
		}

		/// <summary>
		/// Creates the shared instance on first call and returns that same one afterwards. It holds
		/// no state, so one instance serves every empty sequence.
		/// </summary>
		public static NullEnumerator Instance()
		{
			if (_instance == null)
				_instance = new NullEnumerator();
			return _instance;
		}


		#region IEnumerator Members

		public void Reset()
		{
		}

		#endregion

		#region IEnumerator Members

		/// <summary>
		/// Always false, so callers stop before reading Current, which is always null.
		/// </summary>
		public bool MoveNext()
		{
			return false;
		}

		public ICell Current
		{
			get { return null; }
		}

		/// <summary>
		/// Gets the current element in the collection.
		/// </summary>
		/// <returns>The current element in the collection.</returns>
		/// <exception cref="T:System.InvalidOperationException">The enumerator is positioned before the first element of the collection or after the last element.</exception>
		object IEnumerator.Current
		{
			get { return null; }
		}

		#endregion
	}

	#endregion
}
