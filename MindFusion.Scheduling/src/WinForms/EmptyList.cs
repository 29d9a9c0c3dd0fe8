/*
 * Supplies one shared, read-only IList<ICell> with no elements, so code that needs an empty cell
 * list can get one without allocating a new list. Instance() creates the object on its first call
 * and returns that same object on later calls. Add, Insert, Remove, RemoveAt and Clear throw
 * NotSupportedException. Queries report that nothing is there, and both enumerators come from
 * NullEnumerator.Instance().
 */
using System;
using System.Collections.Generic;

namespace MindFusion.Scheduling.WinForms
{
    internal class EmptyList : System.Collections.Generic.IList<ICell>
    {
        private static EmptyList _instance;

        private EmptyList() { }

        public static EmptyList Instance()
        {
            if (_instance == null)
            {
                _instance = new EmptyList();
            }

            return _instance;
        }

        #region IList<ICell> Members

        public void RemoveAt(int index)
        {
            throw new NotSupportedException("Cannot modify empty list.");
        }

        public void Insert(int index, ICell value)
        {
            throw new NotSupportedException("Cannot modify empty list.");
        }

        public bool Remove(ICell value)
        {
            throw new NotSupportedException("Cannot modify empty list.");
        }

        public bool Contains(ICell value)
        {
            return false;
        }

        public void Clear()
        {
            throw new NotSupportedException("Cannot modify empty list.");
        }

        public int Count
        {
            get { return 0; }
        }

        public int IndexOf(ICell value)
        {
            // -1 is the IList convention for "not found".
            return -1;
        }

        /// <summary>
        /// Any index reads as null here instead of throwing, and writes are ignored, unlike Add or
        /// Insert, which throw.
        /// </summary>
        public ICell this[int index]
        {
            get { return null; }
            set { }
        }

        public void Add(ICell value)
        {
            throw new NotSupportedException("Cannot modify empty list.");
        }

        /// <summary>
        /// Nothing is written, so the array stays unchanged whatever arrayIndex is.
        /// </summary>
        public void CopyTo(ICell[] array, int arrayIndex)
        {
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        #endregion

        #region IEnumerable<ICell> Members

        IEnumerator<ICell> IEnumerable<ICell>.GetEnumerator()
        {
            return NullEnumerator.Instance();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return NullEnumerator.Instance();
        }

        #endregion
    }
}
