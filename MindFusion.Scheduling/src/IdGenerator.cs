using System;

namespace MindFusion.Scheduling
{
	/// <summary>
	/// Generates a Guid-like string that identifies Calendar elements.
	/// </summary>
	internal sealed class IdGenerator
	{
		private IdGenerator()
		{
		}

		/// <summary>
		/// Seeds the two generators separately, one from the current millisecond (0 to 999) and one
		/// from the low 32 bits of the tick count, so their sequences differ.
		/// </summary>
		static IdGenerator()
		{
			DateTime date = DateTime.Now;
			_r1 = new Random(date.Millisecond);
			_r2 = new Random((int)DateTime.Now.Ticks);
		}

		/// <summary>
		/// Generates a unique string.
		/// </summary>
		/// <returns>A string of the form XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX
		/// where X is a hexadecimal digit.</returns>
		public static string Generate()
		{
			return Generate("");
		}

		/// <summary>
		/// Generates a unique string and appends prefix string to it.
		/// </summary>
		/// <param name="prefix">A string prefix for the generated string.</param>
		/// <returns>A string of the form XXXXXXXX-XXXX-XXXX-XXXX-XXXXXXXXXXXX
		/// where X is a hexadecimal digit.</returns>
		public static string Generate(string prefix)
		{
			int first = _r1.Next();
			int second = _r2.Next();

			// Splits the second random value into its low and high 16-bit halves; for example,
			// 131075 gives 3 and 2.
			int secondLow = second % 65536;
			int secondHigh = second / 65536;

			DateTime date = DateTime.Now;
			// The millisecond is always 0 to 999, so this group stays within four hex digits.
			short third = (short)date.Millisecond;
			short fourth = (short)(date.Second ^ _r1.Next());
			// Only the low 32 bits of the ticks are kept before the XOR, so the result always fits
			// eight hex digits.
			int fifth = (int)date.Ticks ^ ~_r2.Next();

			// The prefix goes before the generated text, and an empty prefix yields just the
			// generated part. No dash separates the fourth and fifth groups, so the last group has
			// twelve digits.
			return prefix + 
					first.ToString("X8") + "-" +
					secondLow.ToString("X4") + "-" +
					secondHigh.ToString("X4") + "-" +
					third.ToString("X4") + "-" +
					fourth.ToString("X4") +
					fifth.ToString("X8");
		}

		/// <summary>
		/// Shared by every call and used with no locking.
		/// </summary>
		private static Random _r1, _r2;
	}
}
