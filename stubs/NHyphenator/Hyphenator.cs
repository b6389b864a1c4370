// Stand-in for the NHyphenator library (not served by NuGet): hyphenates words by plain syllable
// rules (a split before the last consonant between two vowel groups; ch, ck, sch, ph, th and qu
// stay together), with the vowels of the language the loader names.
using System;
using System.Text;
using NHyphenator.Loaders;

namespace NHyphenator
{
    public enum HyphenatePatternsLanguage
    {
        EnglishUs,
        Deutsch
    }

    public class Hyphenator
    {
        private static readonly string[] _Units = { "sch", "ch", "ck", "ph", "th", "qu" };

        private readonly string _Vowels;
        private readonly string _HyphenateSymbol;
        private readonly int _MinWordLength;
        private readonly int _MinLetterCount;
        private readonly bool _HyphenateLastWord;
        private readonly bool _HyphenateUppercaseWords;

        public Hyphenator(IHyphenatePatternsLoader loader, string hyphenateSymbol, int minWordLength, int minLetterCount,
            bool hyphenateLastWord, bool hyphenateUppercaseWords)
        {
            if (loader == null) throw new ArgumentNullException("loader");
            _Vowels = loader.LoadVowels();
            _HyphenateSymbol = hyphenateSymbol ?? "\u00AD";
            _MinWordLength = minWordLength;
            _MinLetterCount = Math.Max(1, minLetterCount);
            _HyphenateLastWord = hyphenateLastWord;
            _HyphenateUppercaseWords = hyphenateUppercaseWords;
        }

        /// <summary>
        /// Returns the text with the hyphenation symbol put at each break point of its words.
        /// </summary>
        public string HyphenateText(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            int lastWordStart = -1;
            for (int i = text.Length - 1; i >= 0; i--)
            {
                if (char.IsLetter(text[i]) && (i == 0 || !char.IsLetter(text[i - 1]))) { lastWordStart = i; break; }
            }
            StringBuilder result = new StringBuilder(text.Length * 2);
            int pos = 0;
            while (pos < text.Length)
            {
                if (!char.IsLetter(text[pos]))
                {
                    result.Append(text[pos++]);
                    continue;
                }
                int start = pos;
                while (pos < text.Length && char.IsLetter(text[pos])) pos++;
                string word = text.Substring(start, pos - start);
                bool skip = (start == lastWordStart && !_HyphenateLastWord)
                    || (!_HyphenateUppercaseWords && word.ToUpperInvariant() == word);
                result.Append(skip ? word : HyphenateWord(word));
            }
            return result.ToString();
        }

        private string HyphenateWord(string word)
        {
            if (word.Length < _MinWordLength) return word;
            string lower = word.ToLowerInvariant();
            StringBuilder result = new StringBuilder();
            int lastBreak = 0;
            int i = 0;
            // Skip the leading consonants and the first vowel group.
            while (i < lower.Length && !IsVowel(lower, i)) i++;
            while (i < lower.Length && IsVowel(lower, i)) i++;
            while (i < lower.Length)
            {
                int clusterStart = i;
                while (i < lower.Length && !IsVowel(lower, i)) i++;
                if (i >= lower.Length) break; // trailing consonants stay with the last syllable
                int breakAt = LastUnitStart(lower, clusterStart, i);
                if (breakAt - lastBreak >= _MinLetterCount && lower.Length - breakAt >= _MinLetterCount && breakAt > 0)
                {
                    result.Append(word, lastBreak, breakAt - lastBreak).Append(_HyphenateSymbol);
                    lastBreak = breakAt;
                }
                while (i < lower.Length && IsVowel(lower, i)) i++;
            }
            result.Append(word, lastBreak, word.Length - lastBreak);
            return result.ToString();
        }

        /// <summary>
        /// Start of the last consonant unit in [start, end): the break goes before it.
        /// </summary>
        private static int LastUnitStart(string word, int start, int end)
        {
            if (end == start) return start;
            foreach (string unit in _Units)
            {
                int unitStart = end - unit.Length;
                if (unitStart >= start && string.CompareOrdinal(word, unitStart, unit, 0, unit.Length) == 0)
                    return unitStart;
            }
            return end - 1;
        }

        private bool IsVowel(string word, int index)
        {
            // "u" after "q" belongs to the consonant unit "qu".
            if (word[index] == 'u' && index > 0 && word[index - 1] == 'q') return false;
            return _Vowels.IndexOf(word[index]) >= 0;
        }
    }
}
