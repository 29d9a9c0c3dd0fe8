using System;
using System.Collections;
using System.Xml;
using System.Drawing;
using MindFusion.Scheduling.WinForms;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Rectangle, date and XML helpers shared by the scheduling code.
	/// </summary>
	internal static class Utilities
	{
		/// <summary>
		/// Creates an inflated rectangle from a given one. Unlike the
		/// Inflate method the generated rectangle always contains the original one.
		/// </summary>
		public static Rectangle InflateRectangle(Rectangle rect, int left, int top, int right, int bottom)
		{
			// Positive amounts move each edge outward and negative amounts move it inward.
			int l = rect.Left - left;
			int t = rect.Top - top;
			int r = rect.Right + right;
			int b = rect.Bottom + bottom;
			// If shrinking makes the edges cross, both collapse onto their midpoint, so the width
			// is never negative. For example, Left 10 and Right 20 with left = right = -10 give l
			// = 20 and r = 10, which become 15 and 15.
			if (l > r)
			{
				l = (l + r) / 2; r = l;
			}
			if (t > b)
			{
				t = (t + b) / 2; b = t;
			}
			return Rectangle.FromLTRB(l, t, r, b);
		}

        /// <summary>
        /// Creates an inflated rectangle from a given one. Inflation may expand
        /// the rectangle but no further than the middle of the initial rectangle. 
        /// </summary>
        /// <param name="rect">Rectangle to inflate.</param>
        /// <param name="left">Amount to inflate left edge.</param>
        /// <param name="top">Amount to inflate top edge.</param>
        /// <param name="right">Amount to inflate right edge.</param>
        /// <param name="bottom">Amount to inflate bottom edge.</param>
        public static Rectangle InflateRectangleMaxHalf(
            Rectangle rect, 
            int left, int top, 
            int right, int bottom)
        {
            // Each edge is clamped at the centre of the original rectangle, so shrinking by more
            // than half yields a zero-size box at the centre and never an inverted one.
            int l = rect.Left - left;
			int t = rect.Top - top;
			int r = rect.Right + right;
			int b = rect.Bottom + bottom;

            // For example, Left 0 and Right 10 give mx = 5. Shrinking by 8 on each side gives l =
            // 8 and r = 2, which are clamped to 5 and 5.
            int mx = (rect.Left + rect.Right) / 2;
            if (l > mx)
                l = mx;
            if (r < mx)
                r = mx;

            int my = (rect.Top + rect.Bottom) / 2;
            if (t > my)
                t = my;
            if (b < my)
                b = my;

            return Rectangle.FromLTRB(l, t, r, b);
        }
		/// <summary>
		/// This method is used when timespan-unit pairs must be converted to
		/// DateTime instances. We call it here because calling it in
		/// SchedulerConvert leads to dependency between that class and
		/// DateTimeUnit. The latter is not de facto used when we restore
		/// a scheduler, which defeates the purpose of SchedulerConvert which
		/// is designed to allow partial deserialization of a Schedule.
		/// </summary>
		public static DateTime Advance(DateTime time, int steps, TimeUnit unit)
		{
            // Unknown units return the time unchanged.
            switch (unit)
            {
                case TimeUnit.Second: return time + TimeSpan.FromSeconds(steps);
                case TimeUnit.Minute: return time + TimeSpan.FromMinutes(steps);
                case TimeUnit.Hour: return time + TimeSpan.FromHours(steps);
                case TimeUnit.Day: return time + TimeSpans.FromDays(steps);
                case TimeUnit.Week: return time + TimeSpans.FromDays(steps * 7);
                // Each month step adds or removes the day count of the month being crossed rather
                // than keeping the day of month. For example, Jan 31 plus one month in a non-leap
                // year adds 31 days and gives Mar 3.
                case TimeUnit.Month:
                    int year = time.Year;
                    int month = time.Month;
                    // When steps is zero, the backward loop does not run and the time is returned
                    // as is.
                    if (steps > 0)
                    {
                        for (int i = 0; i < steps; i++)
                        {
                            time += TimeSpans.FromDays(DateTime.DaysInMonth(year, month));
                            month++;
                            if (month > 12)
                            {
                                month = 1; year += 1;
                            }
                        }
                    }
                    else
                    {
                        for (int i = steps; i < 0; i++)
                        {
                            // Going backward, the month is decremented first, so the length of the
                            // preceding month is subtracted. For example, Mar 31 minus one month
                            // subtracts 28 days in a non-leap year and gives Mar 3.
                            month--;
                            if (month < 1)
                            {
                                month = 12; year -= 1;
                            }
                            time -= TimeSpan.FromDays(DateTime.DaysInMonth(year, month));
                        }
                    }
                    return time;
                case TimeUnit.Year:
                    // The day is clamped to the target month, so Feb 29 plus one year gives Feb
                    // 28. The time of day is kept.
                    int newYear = time.Year + steps;
                    return new DateTime(newYear, time.Month, Math.Min(time.Day, DateTime.DaysInMonth(newYear, time.Month))) + time.TimeOfDay;
                default: return time;
            }
		}

		/// <summary>
		/// This method raises an "argument out of range" exception. It can be
		/// used inside the 'if' part of a hastily constructed ternary statement.
		/// </summary>
		public static void RaiseArgumentOutOfRangeException(string paramName, string message)
		{
			// The return type is void, so this always throws and never returns.
			throw new ArgumentOutOfRangeException(paramName, message);
		}

        /// <summary>
        /// Returns the first child of a given node whose
        /// <see cref="XmlNode.Name">name</see> is equal to a given string.
        /// </summary>
        /// <param name="parent"><see cref="XmlNode">Node</see> whose children should be searched.</param>
        /// <param name="name">Name of expected result node.</param>
        /// <returns>A reference to the first node satisfying search criterium.</returns>
        public static XmlElement SelectSingleNode(XmlNode parent, string name)
		{
            // The name is evaluated as an XPath expression. A match that is not an element gives
            // null, as does no match.
            return parent.SelectSingleNode(name) as XmlElement;
		}

        /// <summary>
        /// Selects a set of nodes whose <see cref="XmlNode.Name">name</see> is equal
        /// to a given string.
        /// </summary>
        /// <param name="parent"><see cref="XmlNode">Node</see> whose children should be searched.</param>
        /// <param name="name">Name of expected result nodes.</param>
        /// <returns>An <see cref="ArrayList">array</see> containing references to all 
        /// nodes, satisfying search criterium.</returns>
        public static ArrayList SelectNodes(XmlNode parent, string name)
		{
			// The results are copied into an ArrayList, so the returned list does not follow later
			// changes to the document.
			XmlNodeList list = parent.SelectNodes(name);
			ArrayList result = new ArrayList();
			foreach (XmlNode n in list)
				result.Add(n);
			return result;
		}

        /// <summary>
        /// When the values are equal, b is returned.
        /// </summary>
        public static DateTime Max(DateTime a, DateTime b)
        {
            if (a > b)
                return a;
            else
                return b;
        }

        /// <summary>
        /// When the values are equal, b is returned.
        /// </summary>
        public static DateTime Min(DateTime a, DateTime b)
        {
            if (b > a)
                return a;
            else
                return b;
        }
    }
}
