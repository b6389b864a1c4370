// Stand-in for TXTextControl: the spell checker (TXTextControl.Proofing.TXSpellChecker) and the
// user dictionary it reads besides its main dictionary. Words are checked against the words the
// dictionaries hold; a dictionary file is a plain word list, one word a line.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;

namespace TXTextControl.Proofing
{
    public partial class TXSpellChecker : Component
    {
        private readonly HashSet<string> _Words = new HashSet<string>(StringComparer.CurrentCultureIgnoreCase);

        public TXSpellChecker()
        {
            UserDictionaries = new List<UserDictionary>();
        }

        /// <summary>Loads the main dictionary from a word list (a missing file leaves it empty).</summary>
        public TXSpellChecker(string dictionaryFile) : this()
        {
            if (File.Exists(dictionaryFile))
            {
                foreach (string word in File.ReadAllLines(dictionaryFile))
                    if (word.Trim().Length > 0) _Words.Add(word.Trim());
            }
        }

        public CultureInfo[] DetectableLanguageScopes { get; set; }
        public List<UserDictionary> UserDictionaries { get; private set; }

        /// <summary>True when the main dictionary or a user dictionary holds the word.</summary>
        public bool IsCorrect(string word)
        {
            if (_Words.Contains(word)) return true;
            foreach (UserDictionary dictionary in UserDictionaries)
                if (dictionary.IsSpellCheckingEnabled && dictionary.Contains(word)) return true;
            return false;
        }
    }

    /// <summary>Words the user added, checked beside the main dictionary.</summary>
    public partial class UserDictionary
    {
        private readonly HashSet<string> _Words = new HashSet<string>(StringComparer.CurrentCultureIgnoreCase);
        public UserDictionary() { }
        /// <summary>Loads the words of a word-list file (one word a line).</summary>
        public UserDictionary(string fileName)
        {
            Name = Path.GetFileName(fileName);
            if (File.Exists(fileName))
                foreach (string word in File.ReadAllLines(fileName))
                    if (word.Trim().Length > 0) _Words.Add(word.Trim());
        }
        public void RemoveWord(string word)
        {
            if (word != null) _Words.Remove(word);
        }
        public void Save(out string[] words)
        {
            words = new string[_Words.Count];
            _Words.CopyTo(words);
        }
        public void Save(string fileName)
        {
            string[] words;
            Save(out words);
            File.WriteAllLines(fileName, words);
        }

        public string Name { get; set; }
        public bool IsSpellCheckingEnabled { get; set; }
        public bool IsEditable { get; set; }
        public bool IsGetSuggestionsEnabled { get; set; }
        public CultureInfo Language { get; set; }

        public void AddWord(string word)
        {
            if (!string.IsNullOrEmpty(word)) _Words.Add(word);
        }

        public bool Contains(string word)
        {
            return _Words.Contains(word);
        }
    }
}
