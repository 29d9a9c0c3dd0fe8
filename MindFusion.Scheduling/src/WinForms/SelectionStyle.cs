namespace MindFusion.Scheduling.WinForms
{
	/// <summary>
   /// Specifies the selected appearance of selected <see cref="Item"/>s in a <see cref="ResourceView"/>.
   /// </summary>
	public enum SelectionStyle
   {
      /// <summary>
      /// Represents an unspecified selection style.
		/// </summary>
		Unspecified = -1,

      /// <summary>
      /// Selected items do not visually react to being selected.
      /// </summary>
		None = 0,

		/// <summary>
      /// Selected items show a focus frame around them.
		/// </summary>
		FocusFrame = 1
	}
}
