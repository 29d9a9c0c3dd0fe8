using System.Collections.Generic;
using Forms = System.Windows.Forms;

namespace MindFusion.Scheduling
{
    /// <summary>
    /// CompositeCommand command.
    /// </summary>
	public class CompositeCommand : Command
	{
		/// <summary>
		/// Child commands run in insertion order and are undone in reverse.
		/// </summary>
		private List<Command> commands = new List<Command>();

        protected internal override bool Execute()
		{
            bool result = false;
			foreach (Command cmd in commands)
                result = cmd.Execute() || result;
            return result;
		}

		protected internal override void Undo()
		{
			// Children are undone in reverse so later commands are rolled back before the earlier
			// ones they may depend on.
			for (int i = commands.Count - 1; i >= 0; i--)
				commands[i].Undo();
		}

		protected internal override void Redo()
		{
            // Redo replays the children in their original order.
            foreach (Command cmd in commands)
                cmd.Redo();
		}

		/// <summary>
		/// Gets the list of commands which are added 
		/// under this this composite command.
		/// </summary>
		public List<Command> Commands
		{
			get { return commands; }
		}

        public CompositeCommand(Schedule schedule)
            : base(schedule)
        {
        }
	}
}
