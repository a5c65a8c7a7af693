// Replacement for the Arabic plug-in's ArabicFixer: lays Arabic out for a renderer without Arabic support.
using System.Linq;
using System.Text;

namespace ArabicSupport {

	public class ArabicFixer {

		// How many forms (isolated, final, initial, medial) each letter U+0621-U+064A has, in order, in the U+FE80 block.
		const string Forms = "122224242444442222444444440000004444444224";

		static int Count (char c) => c >= '\u0621' && c <= '\u064A' ? Forms[c - 0x621] - '0' : 0;

		static bool Mark (char c) => c >= '\u064B' && c <= '\u0652';

		static bool Ltr (char c) => char.IsDigit (c) || char.IsAsciiLetter (c);

		// The nearest character that is not a diacritic.
		static char Near (string s, int i, int step) {
			do i += step; while (i >= 0 && i < s.Length && Mark (s[i]));
			return i >= 0 && i < s.Length ? s[i] : '\0';
		}

		public static string Fix (string str, bool showTashkeel, bool useHinduNumbers) {
			if (!str.Any (c => Count (c) > 0)) return str;
			string s = new string (str.Where (c => showTashkeel || !Mark (c)).ToArray ());
			StringBuilder shaped = new StringBuilder ();
			for (int i = 0; i < s.Length; i++) {
				char c = s[i];
				// Only a letter with four forms joins the one after it.
				bool before = Count (c) > 1 && Count (Near (s, i, -1)) == 4;
				int alef = i + 1 < s.Length && c == '\u0644' ? "\u0622\u0623\u0625\u0627".IndexOf (s[i + 1]) : -1;
				if (alef >= 0) {
					shaped.Append ((char)(0xFEF5 + 2 * alef + (before ? 1 : 0)));
					i++;
				} else if (Count (c) > 0) {
					bool after = Count (c) == 4 && Count (Near (s, i, 1)) > 1;
					shaped.Append ((char)(0xFE80 + Forms.Take (c - 0x621).Sum (f => f - '0') + (before && after ? 3 : after ? 2 : before ? 1 : 0)));
				} else
					shaped.Append (useHinduNumbers && c >= '0' && c <= '9' ? (char)(c + 0x630) : c);
			}
			// Reversed; a run of digits or Latin letters keeps its order, a letter its diacritics.
			StringBuilder line = new StringBuilder ();
			for (int end = shaped.Length, from; end > 0; end = from) {
				from = end;
				while (from > 0 && Ltr (shaped[from - 1])) from--;
				if (from == end)
					do from--; while (from > 0 && Mark (shaped[from]));
				line.Append (shaped.ToString (from, end - from));
			}
			return line.ToString ();
		}
	}
}
