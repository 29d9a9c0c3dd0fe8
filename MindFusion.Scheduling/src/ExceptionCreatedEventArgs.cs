/*
 * Item event data with one extra flag, fixed at construction, that tells handlers whether the item
 * counts as deleted.
 */
namespace MindFusion.Scheduling
{
	using MindFusion.Scheduling.WinForms;
	using MindFusion.Drawing;
	using System.Windows.Forms;

	internal class ExceptionCreatedEventArgs : ItemEventArgs
	{
		private bool _isDeleted;
		public ExceptionCreatedEventArgs(Item item, bool isDeleted)
		: base(item)
		{
			_isDeleted = isDeleted;
		}

		public bool IsDeleted { get { return _isDeleted; } }
	}
}
