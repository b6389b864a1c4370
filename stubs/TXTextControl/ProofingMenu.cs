// Stand-in for TXTextControl: the spell checker's context menu items, the misspelled word under
// the mouse, the dictionary list, and its check and options dialogs. Suggestions are the
// dictionaries' words within two edits of the misspelled word.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TXTextControl.Proofing.TXSpell;

namespace TXTextControl
{
    /// <summary>A part of the document holding text: its misspelled words.</summary>
    public interface IFormattedText
    {
        Proofing.MisspelledWordCollection MisspelledWords { get; }
    }

    /// <summary>The text parts of a control: here the control's text alone.</summary>
    public class TextPartCollection
    {
        private readonly TextControl _Control;
        internal TextPartCollection(TextControl control) { _Control = control; }
        /// <summary>The part under the mouse; its offset from the control's client area.</summary>
        public object GetItem(out Point location)
        {
            location = Point.Empty;
            return _Control;
        }
    }

    public partial class TextControl : IFormattedText
    {
        public TextPartCollection TextParts { get { return new TextPartCollection(this); } }
        public Proofing.MisspelledWordCollection MisspelledWords { get { return new Proofing.MisspelledWordCollection(this); } }
    }
}

namespace TXTextControl.Proofing
{
    public enum MenuItemType { Suggestion, Change, Ignore, IgnoreAll, UserDictionaryItem, SpellDialog, Info }

    /// <summary>An item of the spell checker's context menu; a click does what its type says.</summary>
    public class MenuItem : ToolStripMenuItem
    {
        private readonly Action _Action;
        internal MenuItem(MenuItemType type, string text, Action action) : base(text)
        {
            Type = type;
            _Action = action;
            Enabled = action != null;
        }
        public MenuItemType Type { get; private set; }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            _Action?.Invoke();
        }
    }

    /// <summary>A word of the text no dictionary holds; Start is its index from 0.</summary>
    public class MisspelledWord
    {
        internal MisspelledWord(string text, int start, bool isDuplicate) { Text = text; Start = start; IsDuplicate = isDuplicate; }
        public string Text { get; private set; }
        public int Start { get; private set; }
        public int Length { get { return Text.Length; } }
        /// <summary>The same word twice in a row.</summary>
        public bool IsDuplicate { get; private set; }
        public bool IsIgnored { get; internal set; }
    }

    public class MisspelledWordCollection : IEnumerable
    {
        private readonly TextControl _Control;
        internal MisspelledWordCollection(TextControl control) { _Control = control; }

        /// <summary>The misspelled word at the point of the control, or null.</summary>
        public MisspelledWord GetItem(Point location)
        {
            int index = _Control.GetCharIndexFromPosition(location);
            foreach (MisspelledWord word in Find())
                if (index >= word.Start && index < word.Start + word.Length) return word;
            return null;
        }

        public IEnumerator GetEnumerator() { return Find().GetEnumerator(); }

        /// <summary>Words unknown to the spell checker and words repeated, in text order.</summary>
        internal List<MisspelledWord> Find()
        {
            List<MisspelledWord> found = new List<MisspelledWord>();
            TXSpellChecker checker = _Control.SpellChecker;
            string text = _Control.Text;
            string previous = null;
            int i = 0;
            while (i < text.Length)
            {
                if (!char.IsLetter(text[i])) { if (!char.IsWhiteSpace(text[i])) previous = null; i++; continue; }
                int start = i;
                while (i < text.Length && (char.IsLetter(text[i]) || text[i] == '-')) i++;
                string word = text.Substring(start, i - start);
                bool duplicate = previous != null && string.Equals(previous, word, StringComparison.CurrentCultureIgnoreCase);
                bool ignored = checker != null && checker.IsIgnored(word);
                if (!ignored && (duplicate || (checker != null && !checker.IsCorrect(word))))
                    found.Add(new MisspelledWord(word, start, duplicate));
                previous = word;
            }
            return found;
        }
    }

    /// <summary>The dictionaries the checker reads (the user dictionaries here).</summary>
    public class DictionaryCollection : IEnumerable
    {
        private readonly List<UserDictionary> _Items;
        internal DictionaryCollection(List<UserDictionary> items) { _Items = items; }
        public int Count { get { return _Items.Count; } }
        public bool HasEditableUserDictionaries { get { return _Items.Exists(d => d.IsEditable); } }
        public void Add(UserDictionary dictionary)
        {
            if (dictionary != null && !_Items.Contains(dictionary)) _Items.Add(dictionary);
        }
        public IEnumerator GetEnumerator() { return _Items.GetEnumerator(); }
    }

    /// <summary>Checks a text control word by word: each unknown word is selected and can be added or skipped.</summary>
    public class SpellCheckDialog
    {
        private readonly TXSpellChecker _Checker;
        internal SpellCheckDialog(TXSpellChecker checker) { _Checker = checker; }
        public DialogResult Show(TextControl control)
        {
            foreach (MisspelledWord word in new MisspelledWordCollection(control).Find())
            {
                control.Select(word.Start, word.Length);
                DialogResult answer = MessageBox.Show(control,
                    string.Format("\"{0}\" ist unbekannt. Zum Benutzerwörterbuch hinzufügen?", word.Text),
                    "Rechtschreibprüfung", MessageBoxButtons.YesNoCancel);
                if (answer == DialogResult.Cancel) return DialogResult.Cancel;
                if (answer == DialogResult.Yes) _Checker.AddToUserDictionary(word.Text);
                else _Checker.Ignore(word.Text);
            }
            return DialogResult.OK;
        }
    }

    public partial class TXSpellChecker
    {
        private readonly HashSet<string> _Ignored = new HashSet<string>(StringComparer.CurrentCultureIgnoreCase);

        /// <summary>Raised when a word was added to a user dictionary.</summary>
        public event UserDictionaryWordAddedHandler UserDictionaryWordAdded;

        public DictionaryCollection Dictionaries { get { return new DictionaryCollection(UserDictionaries); } }
        public SpellCheckDialog SpellCheckDialog { get { return new SpellCheckDialog(this); } }

        internal bool IsIgnored(string word) { return _Ignored.Contains(word); }
        internal void Ignore(string word) { _Ignored.Add(word); }

        /// <summary>Adds the word to the first editable user dictionary.</summary>
        internal void AddToUserDictionary(string word)
        {
            UserDictionary dictionary = UserDictionaries.Find(d => d.IsEditable);
            if (dictionary == null) return;
            dictionary.AddWord(word);
            UserDictionaryWordAdded?.Invoke(this, new UserDictionaryWordAddedEventArgs(dictionary, word));
        }

        /// <summary>
        /// The context menu items for a misspelled word: up to max suggestions (Change), or Info
        /// when there is none; Ignore; one item a user dictionary; and the check dialog.
        /// </summary>
        public MenuItem[] GetMenuItems(MisspelledWord word, TextControl control, int max)
        {
            List<MenuItem> items = new List<MenuItem>();
            if (word == null) return items.ToArray();
            Action<string> replace = s => { control.Select(word.Start, word.Length); control.SelectedText = s; };
            if (word.IsDuplicate)
                items.Add(new MenuItem(MenuItemType.Change, "Wiederholung löschen", () => replace(string.Empty)));
            else
            {
                foreach (string suggestion in Suggestions(word.Text, max))
                {
                    string s = suggestion;
                    items.Add(new MenuItem(MenuItemType.Change, s, () => replace(s)));
                }
                if (items.Count == 0) items.Add(new MenuItem(MenuItemType.Info, "(keine Vorschläge)", null));
                items.Add(new MenuItem(MenuItemType.Ignore, "Ignorieren", () => { word.IsIgnored = true; Ignore(word.Text); }));
                foreach (UserDictionary dictionary in UserDictionaries)
                {
                    UserDictionary d = dictionary;
                    if (!d.IsEditable) continue;
                    items.Add(new MenuItem(MenuItemType.UserDictionaryItem, "Hinzufügen zu " + d.Name, () =>
                    {
                        d.AddWord(word.Text);
                        UserDictionaryWordAdded?.Invoke(this, new UserDictionaryWordAddedEventArgs(d, word.Text));
                    }));
                }
            }
            items.Add(new MenuItem(MenuItemType.SpellDialog, "Rechtschreibprüfung...", () => SpellCheckDialog.Show(control)));
            return items.ToArray();
        }

        /// <summary>The options dialog: which user dictionaries the check reads.</summary>
        public DialogResult OptionsDialog()
        {
            using (Form form = new Form { Text = "Optionen", Width = 300, Height = 250, StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog })
            {
                CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                foreach (UserDictionary d in UserDictionaries) list.Items.Add(d.Name ?? string.Empty, d.IsSpellCheckingEnabled);
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                    for (int i = 0; i < UserDictionaries.Count; i++) UserDictionaries[i].IsSpellCheckingEnabled = list.GetItemChecked(i);
                return result;
            }
        }

        private IEnumerable<string> Suggestions(string word, int max)
        {
            List<string> all = new List<string>(_Words);
            foreach (UserDictionary d in UserDictionaries)
            {
                string[] words;
                d.Save(out words);
                all.AddRange(words);
            }
            all.RemoveAll(w => Distance(w.ToLowerInvariant(), word.ToLowerInvariant()) > 2);
            all.Sort((a, b) => Distance(a, word).CompareTo(Distance(b, word)));
            return all.GetRange(0, Math.Min(max, all.Count));
        }

        private static int Distance(string a, string b)
        {
            int[,] d = new int[a.Length + 1, b.Length + 1];
            for (int i = 0; i <= a.Length; i++) d[i, 0] = i;
            for (int j = 0; j <= b.Length; j++) d[0, j] = j;
            for (int i = 1; i <= a.Length; i++)
                for (int j = 1; j <= b.Length; j++)
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + (a[i - 1] == b[j - 1] ? 0 : 1));
            return d[a.Length, b.Length];
        }
    }
}
