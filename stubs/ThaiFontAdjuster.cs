// Stand-in for the Thai font adjuster library (no package serves it). Fonts without Thai glyph
// positioning need the shifted glyph forms of the Private Use Area: a tone mark with no upper
// vowel under it moves down, and above a tall consonant (PO PLA, FO FA, FO FAN, LO CHULA) upper
// vowels and tone marks move left. Other text is returned unchanged.
using System.Text;

public static class ThaiFontAdjuster
{
	const char MaiEk = '\u0E48', Thanthakhat = '\u0E4C';

	static bool IsTone(char c) { return c >= MaiEk && c <= Thanthakhat; }
	static bool IsTall(char c) { return c == '\u0E1B' || c == '\u0E1D' || c == '\u0E1F' || c == '\u0E2C'; }

	// Upper vowels and their left-shifted forms.
	const string UpperVowels = "\u0E31\u0E34\u0E35\u0E36\u0E37\u0E47\u0E4D";
	const string UpperVowelsLeft = "\uF710\uF701\uF702\uF703\uF704\uF712\uF711";

	public static string Adjust(string text)
	{
		StringBuilder result = new StringBuilder(text.Length);
		for (int i = 0; i < text.Length; i++) {
			char c = text[i];
			char previous = i > 0 ? text[i - 1] : '\0';
			if (IsTone(c)) {
				bool onVowel = UpperVowels.IndexOf(previous) >= 0;
				char consonant = onVowel ? (i > 1 ? text[i - 2] : '\0') : previous;
				if (!onVowel) {
					c = (char)((IsTall(consonant) ? 0xF705 : 0xF70A) + (c - MaiEk));
				} else if (IsTall(consonant)) {
					c = (char)(0xF713 + (c - MaiEk));
				}
			} else if (UpperVowels.IndexOf(c) >= 0 && IsTall(previous)) {
				c = UpperVowelsLeft[UpperVowels.IndexOf(c)];
			}
			result.Append(c);
		}
		return result.ToString();
	}
}
