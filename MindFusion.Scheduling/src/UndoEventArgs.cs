using System;

namespace MindFusion.Scheduling
{
	//
	// Summary:
	//     Provides data for the UndoPerformed event.
	public class UndoEventArgs : EventArgs
	{
		private Command command;

		/// <param name="command"> The command that was undone.</param>
		public UndoEventArgs(Command command)
		{
			this.command = command;
		}

		//
		// Summary:
		//     Gets the command that was undone.
		public Command Command { get { return command; } }
    }
}
