/*
 * Event data holding an item plus a Confirm flag that starts true, so a handler must set it false
 * to decline.
 */
namespace MindFusion.Scheduling.WinForms
{
	public class ItemConfirmEventArgs : ItemEventArgs
	{
		private bool _confirmed;

		internal ItemConfirmEventArgs(Item item) : base(item)
		{
			_confirmed = true;
		}
		
		public bool Confirm
		{
			get { return _confirmed; }
			set	{ _confirmed = value; }
		}
	}
}
