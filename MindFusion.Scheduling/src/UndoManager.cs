namespace MindFusion.Scheduling
{
	using System.Collections.Generic;

	/// <summary>
	/// Performs undo/redo operations.
	/// </summary>
	internal class UndoManager
	{
		Schedule schedule;
		List<Command> history = new List<Command>();
		/// <summary>
		/// Index of the last executed command in history; -1 means nothing to undo. Entries after
		/// it are the redo stack.
		/// </summary>
		int undoIndex = -1;

		CompositeCommand currentComposite;
		int startCompositeCounter;

		/// <summary>
		/// Creates a new UndoManager instance.
		/// </summary>
		/// <param name="schedule">The associated schedule.</param>
		public UndoManager(Schedule schedule)
		{
			this.schedule = schedule;
		}

		/// <summary>
		/// Executes a command and
		/// adds it to the history.
		/// </summary>
		/// <param name="command"></param>
		public void ExecuteCommand(Command command)
		{
			// try to execute
			if (!command.Execute()) return;

			// Inside a composite, the command only joins the group; the group enters history as
			// one step when the outermost EndComposite runs.
			if (currentComposite == null)
				AddToHistory(command);
			else
				currentComposite.Commands.Add(command); // let composite manage undo
		}

		/// <summary>
		/// Adds commands to the history
		/// </summary>
		/// <param name="command">Command to add.</param>
		private void AddToHistory(Command command)
		{
			// remove all redos:
			if (undoIndex < (history.Count - 1))
				history.RemoveRange(undoIndex + 1, (history.Count - undoIndex - 1));

			// Any new step first discards the redo entries above undoIndex, so redo after a fresh
			// edit is impossible.
			history.Add(command);
			undoIndex++;
		}

		/// <summary>
		/// Starts grouping several commands
		/// into a single composite command.
		/// </summary>
		/// <returns>A CompositeComand instance.</returns>
		public CompositeCommand StartComposite()
		{
			// Nested StartComposite calls reuse the same composite, so inner groups merge into the
			// outer one.
			if (currentComposite == null)
				currentComposite = new CompositeCommand(schedule);

			// Counts nesting depth; each StartComposite must be matched by one EndComposite.
			startCompositeCounter++;
			return currentComposite;
		}

		/// <summary>
		/// Finishes the current composite command
		/// and adds it to the undo/redo history.
		/// </summary>
		public void EndComposite()
		{
			EndComposite(true);
		}

		/// <summary>
		/// Finishes the current composite command
		/// and optionally adds it to the undo/redo history.
		/// </summary>
		/// <param name="addToHistory">Whether to add the command to history.</param>
		public void EndComposite(bool addToHistory)
		{
			startCompositeCounter--;
			if (startCompositeCounter == 0) // restore CompositeCommand
			{
				// An empty composite is dropped instead of adding a no-op undo step; with
				// addToHistory false the executed commands are kept out of history.
				if (addToHistory && currentComposite.Commands.Count > 0)
					AddToHistory(currentComposite);

				currentComposite = null;
			}
		}

		/// <summary>
		/// Undoes last action on the schedule.
		/// </summary>
		public void Undo()
		{
			if (CanUndo)
			{
				Command command = history[undoIndex];
				command.Undo();
				undoIndex--;

				schedule.RaiseActionUndone(command);
			}
		}

		/// <summary>
		/// Redoes last undone action on the schedule.
		/// </summary>
		protected internal void Redo()
		{
			if (CanRedo)
			{
				// Advance first: the command to redo sits just above the current undo position.
				undoIndex++;
				Command command = history[undoIndex];
				command.Redo();

				schedule.RaiseActionRedone(command);
			}
		}

		/// <summary>
		/// Determines whether there is a command
		/// in the history that can be undone.
		/// </summary>
		internal bool CanUndo
		{
			get { return undoIndex >= 0; }
		}

		/// <summary>
		/// Determines whether there is a command
		/// in the history that can be redone.
		/// </summary>
		internal bool CanRedo
		{
			get { return undoIndex < (history.Count - 1); }
		}
	}
}
