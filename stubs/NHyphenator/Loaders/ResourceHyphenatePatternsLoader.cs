// Stand-in for the NHyphenator library (not served by NuGet): the loaders give the vowels of a
// language to the syllable rules of the Hyphenator.
namespace NHyphenator.Loaders
{
    public interface IHyphenatePatternsLoader
    {
        string LoadVowels();
    }

    public class ResourceHyphenatePatternsLoader : IHyphenatePatternsLoader
    {
        private readonly HyphenatePatternsLanguage _Language;

        public ResourceHyphenatePatternsLoader(HyphenatePatternsLanguage language)
        {
            _Language = language;
        }

        public string LoadVowels()
        {
            return _Language == HyphenatePatternsLanguage.Deutsch ? "aeiouyäöü" : "aeiouy";
        }
    }
}
