namespace MindFusion.Scheduling.WinForms.Tools.ThemeEditor
{
	/// <summary>
	/// Represents a general purpose utility.
	/// </summary>
	public class Utilities
	{
		/// <summary>
		/// Checks whether the specified string is a valid C# identifier.
		/// </summary>
		/// <param name="identifier">The string to check.</param>
		/// <returns><b>true</b> if the specified string is a valid C# identifier,
		/// <b>false</b> otherwise.</returns>
		public static bool CheckIdentifier(string identifier)
		{
			// An empty string is never an identifier; a null string throws on Length.
			if(identifier.Length == 0)
				return false;

			int nMeaningfulChars = 0;
			foreach(char ch in identifier)
			{
				// Only ASCII letters, digits and underscore count; any other character rejects the
				// whole string.
				bool isLetterOrUnderscore = ((ch >= 'a' && ch <= 'z')
					|| (ch >= 'A' && ch <= 'Z')) || ch == '_';
				bool isDigit = (ch >= '0' && ch <= '9');

				if(!isLetterOrUnderscore && !isDigit)
					return false;

				// Only the first character is tested here, so "1abc" fails while "_1" and "a1"
				// pass.
				if(nMeaningfulChars == 0 && isDigit)
					return false;

				nMeaningfulChars++;
			}

			return true;
		}
	}
}
