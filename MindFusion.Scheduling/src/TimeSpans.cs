/*
 * Provides fixed TimeSpan values and whole-unit factory methods, all built directly from tick
 * counts (one tick is 100 nanoseconds) rather than through TimeSpan's double-based factories.
 */
using System;

namespace MindFusion.Scheduling
{
    internal static class TimeSpans
    {
        /// <summary>
        /// Day is 24 hours of 36000000000 ticks each; Week is seven Days, and the Minus variants
        /// are their negations.
        /// </summary>
        public static readonly TimeSpan Day = new TimeSpan(864000000000L);
        public static readonly TimeSpan MinusDay = new TimeSpan(-864000000000L);
        public static readonly TimeSpan Week = new TimeSpan(6048000000000L);
        public static readonly TimeSpan MinusWeek = new TimeSpan(-6048000000000L);
        public static readonly TimeSpan Hour = new TimeSpan(36000000000L);
        public static readonly TimeSpan Minute = new TimeSpan(600000000L);
        public static readonly TimeSpan Second = new TimeSpan(10000000L);
        public static readonly TimeSpan Tick = new TimeSpan(1L);

        public static TimeSpan FromSeconds(long seconds)
        {
            // Exact integer math, e.g. 90 seconds gives 900000000 ticks; counts large enough to
            // exceed the long tick range aren't checked here.
            return new TimeSpan(seconds * TimeSpan.TicksPerSecond);
        }

        public static TimeSpan FromMinutes(long minutes)
        {
            return new TimeSpan(minutes * TimeSpan.TicksPerMinute);
        }

        public static TimeSpan FromHours(long hours)
        {
            return new TimeSpan(hours * TimeSpan.TicksPerHour);
        }

        public static TimeSpan FromDays(long days)
        {
            return new TimeSpan(days * TimeSpan.TicksPerDay);
        }
    }
}
