/*
 * Holds cells as a list, with First and Last throwing when the list is empty.
 */
using System.Collections.Generic;

namespace MindFusion.Scheduling.WinForms
{
	internal class CellCollection : List<ICell>
	{
		public CellCollection()
		{
		}

		public ICell First
		{
			get { return this[0]; }
		}

		public ICell Last
		{
			get { return this[Count - 1]; }
		}
	}
}
