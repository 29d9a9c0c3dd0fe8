/*
 * Maps fixed resource names to message strings and images held as properties of
 * MindFusion.Scheduling.Cache.Resources, and caches the looked-up objects by name. GetString
 * resolves a name through GetRawString and, when arguments are given, fills in the message with
 * String.Format. GetObject resolves image names the same way, through a switch. Both lookups first
 * fetch the lazily created singleton from Instance, which carries no state of its own.
 * ResourceCache sits on top of GetObject and keeps each non-null result in a Hashtable, so later
 * requests for the same name skip the switch.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Collections;


namespace MindFusion.Scheduling
{
    /// <summary>
    ///	Sample ResourceBroker implementation. Your real implementation may need to use a
    ///	different resource access scheme, needs to add more resource names, and return
    ///	individual resources.
    /// </summary>
    internal sealed class Resources
    {
        //
        // Public Constants
        //

        /// <summary>
        ///		ExBelowLowBound
        /// </summary>
        public const string ExBelowLowBound = "ExBelowLowBound";

        /// <summary>
        ///		ExAboveHighBound
        /// </summary>
        public const string ExAboveHighBound = "ExAboveHighBound";

        /// <summary>
        ///		ExOutOfRange
        /// </summary>
        public const string ExOutOfRange = "ExOutOfRange";

        /// <summary>
        ///		ExNullArgument
        /// </summary>
        public const string ExNullArgument = "ExNullArgument";

        /// <summary>
        ///		ExArrayLength
        /// </summary>
        public const string ExArrayLength = "ExArrayLength";

        /// <summary>
        ///		ExBadType
        /// </summary>
        public const string ExBadType = "ExBadType";


        //
        // Initialization
        //
        private static Resources _instance = null;

        /// <summary>
        /// A call with only a name binds to this overload rather than the params one. It passes an
        /// empty argument array, so the raw text comes back without formatting and any braces in it
        /// stay literal.
        /// </summary>
        public static string GetString(string name)
        {
            return Resources.GetString((CultureInfo)null, name, new object[0]);
        }

        /// <summary>
        ///		Private constructor to prevent instances from being created with "new Resources()".
        /// </summary>
        private Resources()
        {
            return;
        }

        /// <summary>
        ///		Creates and stores an instance of ResourceBroker.
        /// </summary>
        private static Resources Instance()
        {
            if (_instance == null)
            {
                // Double-checked locking. The outer test skips the lock once the instance exists.
                // The inner test stops two threads that both saw null from each creating an
                // instance. The lock is taken on the Type object.
                lock (typeof(Resources))
                {
                    if (_instance == null)
                    {
                        _instance = new Resources();
                    }
                }
            }

            return _instance;
        }

        //
        // Public Methods
        //

        public static string GetRawString(CultureInfo culture, string name)
        {
            Resources broker = Resources.Instance();
            if (broker == null) return null;

            // The culture argument is not read, so the result depends only on name. Names other
            // than the six constants, null included, match no case and yield an empty string
            // rather than null.
            switch (name)
            {
                case Resources.ExAboveHighBound: return MindFusion.Scheduling.Cache.Resources.ExAboveHighBound;
                case Resources.ExArrayLength: return MindFusion.Scheduling.Cache.Resources.ExArrayLength;
                case Resources.ExBadType: return MindFusion.Scheduling.Cache.Resources.ExBadType;
                case Resources.ExBelowLowBound: return MindFusion.Scheduling.Cache.Resources.ExBelowLowBound;
                case Resources.ExNullArgument: return MindFusion.Scheduling.Cache.Resources.ExNullArgument;
                case Resources.ExOutOfRange: return MindFusion.Scheduling.Cache.Resources.ExOutOfRange;
            }
            return "";
        }

        /// <summary>
        ///     Message returned using Resources. Each call re-reads from the Resources so
        ///     that the message can dynamically change at run time.
        /// </summary>
        public static string GetString(string name, params object[] args)
        {
            return Resources.GetString((CultureInfo)null, name, args);
        }

        /// <summary>
        ///     Message returned using Resources. Each call re-reads from the Resources so
        ///     that the message can dynamically change at run time.
        /// </summary>
        public static string GetString(CultureInfo culture, string name, params object[] args)
        {
            // If args is null or empty, String.Format is skipped and the raw text is returned
            // unchanged. If args are given and the raw text has a placeholder index beyond the
            // argument count, String.Format throws FormatException.
            String rawmsg = Resources.GetRawString(culture, name);

            if (args != null && args.Length > 0)
            {
                return String.Format(rawmsg, args);
            }
            else
            {
                return rawmsg;
            }
        }

        public static object GetObject(string name)
        {
            return Resources.GetObject(null, name);
        }

        public static object GetObject(CultureInfo culture, string name)
        {
            Resources broker = Resources.Instance();
            if (broker == null) return null;

            // Two pairs of aliases share one image each: "RecurrenceEx" and "RecurrenceException"
            // both return RecurrenceException, and "Reminder" and "Bell" both return Bell. Any
            // other name, null included, returns null, which ResourceCache treats as a miss.
            switch (name)
            {
                case "ArrowDown": return MindFusion.Scheduling.Cache.Resources.ArrowDown;
                case "ArrowLeft": return MindFusion.Scheduling.Cache.Resources.ArrowLeft;
                case "ArrowLeftFast": return MindFusion.Scheduling.Cache.Resources.ArrowLeftFast;
                case "ArrowRight": return MindFusion.Scheduling.Cache.Resources.ArrowRight;
                case "ArrowRightFast": return MindFusion.Scheduling.Cache.Resources.ArrowRightFast;
                case "ArrowUp": return MindFusion.Scheduling.Cache.Resources.ArrowUp;
                case "Clock": return MindFusion.Scheduling.Cache.Resources.Clock;
                case "DarkClock": return MindFusion.Scheduling.Cache.Resources.DarkClock;
                case "Minus": return MindFusion.Scheduling.Cache.Resources.Minus;
                case "MoreDown": return MindFusion.Scheduling.Cache.Resources.MoreDown;
                case "MoreLeft": return MindFusion.Scheduling.Cache.Resources.MoreLeft;
                case "MoreRight": return MindFusion.Scheduling.Cache.Resources.MoreRight;
                case "MoreUp": return MindFusion.Scheduling.Cache.Resources.MoreUp;
                case "Plus": return MindFusion.Scheduling.Cache.Resources.Plus;
                case "Recurrence": return MindFusion.Scheduling.Cache.Resources.Recurrence;
                case "RecurrenceEx": case "RecurrenceException": return MindFusion.Scheduling.Cache.Resources.RecurrenceException;
                case "Reminder": case "Bell": return MindFusion.Scheduling.Cache.Resources.Bell;
            }

            return null;
        }
    }

	/// <summary>
	/// Keeps objects from Resources.GetObject keyed by name for as long as the cache lives. Dispose
	/// releases nothing, so entries stay until the instance itself is dropped.
	/// </summary>
	internal class ResourceCache : IDisposable
	{
		public ResourceCache()
		{
			_repository = new Hashtable();
		}

		public void Dispose()
		{
		}

		Hashtable _repository;
		public object this[string name]
		{
			get
			{
				// Hashtable.Contains throws ArgumentNullException for a null name, so null never
				// reaches GetObject through this indexer. Only non-null results are added, so a
				// name without a resource is looked up again on every access.
				if (!_repository.Contains(name))
				{
					object resource = Resources.GetObject(name);

					if (resource == null)
						return null;

					_repository.Add(name, resource);
					return resource;
				}
				else
					return _repository[name];
			}
		}
	}
}
