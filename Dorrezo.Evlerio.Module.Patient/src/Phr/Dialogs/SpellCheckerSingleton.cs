/*
 * Builds one process-wide TX Text Control spell checker and a German user dictionary the first
 * time either static property is read. The spell checker is loaded from a fixed dictionary file,
 * and a failure there is swallowed, so SpellChecker stays null. The user dictionary's folder comes
 * from the current user's per-workstation properties, with the local application data folder as
 * the fallback. Any word list already saved in that folder is loaded into the dictionary.
 */
using TXTextControl.Proofing;
using System.Text;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.Patient.Phr.Dialogs
{
    //---------------------------------------------------------------------
    /// <summary>hosts static SpellChecker</summary>
    //---------------------------------------------------------------------
	public static class SpellCheckerSingleton
	{
        private static UserDictionary _UserDictionary;
        private static IPropertyContainer _PropertyContainer;
        private static TXTextControl.Proofing.TXSpellChecker _SpellChecker;

        //---------------------------------------------------------------------
        /// <summary>static ctor</summary>
        //---------------------------------------------------------------------
        static SpellCheckerSingleton()
        {
            if (_SpellChecker == null)
            {
                try
                {
                    // Any exception is discarded, so callers of SpellChecker must handle null.
                    _SpellChecker = new TXSpellChecker("de_DE_frami.dic");
                }
                catch { }
            }

            // Failures from here on are not caught. An exception that escapes a static constructor
            // surfaces as TypeInitializationException on this access and on every later access to
            // the class.
            _PropertyContainer = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath("/System/UserManagement/" + AppRuntime.GetWorkStationName() + "/"), false);
            
            string path = _PropertyContainer.GetString(SR.TextEditor_SpellUserDicPath, string.Empty);
            if (string.IsNullOrEmpty(path))
                path = Application.LocalUserAppDataPath;

            // If this is empty, UserDic stays null.
            if (!string.IsNullOrEmpty(path))
            {
                _UserDictionary = new UserDictionary();
                _UserDictionary.Name = SR.TextEditor_SpellUserDicName;
                _UserDictionary.IsSpellCheckingEnabled = true;
                _UserDictionary.IsEditable = true;
                _UserDictionary.IsGetSuggestionsEnabled = true;

                _UserDictionary.Language = CultureInfo.CreateSpecificCulture("de-DE");

                // The file has the same name as the dictionary and holds one word per line. Each
                // line is added exactly as read.
                FileInfo userDic = new FileInfo(Path.Combine(path, SR.TextEditor_SpellUserDicName));
                if (userDic != null && userDic.Exists == true)
                {
                    string[] words = File.ReadAllLines(userDic.FullName);
                    if (words != null && words.Length > 0)
                    {
                        foreach (string word in words)
                        {
                            _UserDictionary.AddWord(word);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Null when no dictionary folder could be determined.
        /// </summary>
        public static UserDictionary UserDic
        {
            get { return _UserDictionary; }
        }

        public static TXSpellChecker SpellChecker
        {
            get { return _SpellChecker; }
        }
    }
}
