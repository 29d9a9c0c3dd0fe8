/*
 * Abstract base for reversible operations: each subclass implements Execute, Undo and Redo, acting
 * on the Schedule fixed at construction and exposed read-only.
 */
namespace MindFusion.Scheduling
{
    public abstract class Command
    {
        private Schedule schedule;

        protected internal abstract bool Execute();

        protected internal abstract void Undo();

        protected internal abstract void Redo();

        public Command(Schedule schedule)
        {
            this.schedule = schedule;
        }

        public Schedule Schedule
        {
            get { return schedule; }
        }
    }
}
