namespace MindFusion.Scheduling
{
	/// <summary>
	/// Generic class that can store any pair of type specified.
	/// </summary>
	/// <typeparam name="FirstType">Any class or struct.</typeparam>
	/// <typeparam name="SecondType">Any class or struct</typeparam>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public class Pair<FirstType, SecondType>
	{
		/// <summary>
		/// Default parameterless constructor.
		/// </summary>
		public Pair()
		{
		}

		/// <summary>
		/// Constructor assigning the pair right away.
		/// </summary>
		public Pair(FirstType x, SecondType y)
		{
		    this._first = x;
		    this._second = y;
		}

		FirstType _first;
		/// <summary>
		/// Gets or sets the first item in the pair.
		/// </summary>
		public FirstType First
		{
			get { return this._first; }
			set { this._first = value; }
		}

		SecondType _second;
		/// <summary>
		/// Gets or sets the second item in the pair.
		/// </summary>
		public SecondType Second
		{
			get { return this._second; }
			set { this._second = value; }
		}
	}
}
