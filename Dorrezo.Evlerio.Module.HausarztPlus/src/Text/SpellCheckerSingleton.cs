using System.Text;
using TXTextControl;
using TXTextControl.Proofing;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using System.IO;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using System.Globalization;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Text
{
    /// <summary>
    /// singleton of spell checker ("UserDictionary <strong>with</strong> rules"), particularly the userdictionary
    /// that is informed with the settings(path) of massionations ("Personenbezogene Einstellungen");
    /// same singleton is used for commonform/editor and for stickynotes
    /// </summary>
    public static class SpellCheckerSingleton
    {
        static UserDictionary _UserDictionary;

        static IPropertyContainer _PropertyContainer;

        static TXSpellChecker _SpellChecker;

        /// <summary>
        /// One instance is shared by the editor and sticky notes, so words added in either appear
        /// in both.
        /// </summary>
        static SpellCheckerSingleton()
        {
            // Always null here, since the static constructor runs once; the check only guards
            // against reordering.
            if (_SpellChecker == null)
            {
                try
                {
                    //load master/primary dictionary
                    _SpellChecker = new TXSpellChecker("de_DE_frami.dic");
                }
                catch
                {
                    //Could not load dictionary, shouldn´t happen, even when not deployed..
                }
            }

            // Runs once per AppDomain, on first access to either property; if this throws, the
            // type stays unusable and later accesses throw TypeInitializationException.
            _PropertyContainer = Client.AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(@"/System/UserManagement/" + Client.AppRuntime.GetWorkStationName() + "/"), false);

            string path = _PropertyContainer.GetString(SR.TextEditor_SpellUserDicPath, string.Empty);

            if (string.IsNullOrEmpty(path))
            {
                path = System.Windows.Forms.Application.LocalUserAppDataPath;
            }

            // Reached only if LocalUserAppDataPath also came back empty; then both properties can
            // return null for the process lifetime.
            if (!string.IsNullOrEmpty(path))
            {
                FileInfo fileInfo = new FileInfo(Path.Combine(path, SR.TextEditor_SpellUserDicName));
                if (!fileInfo.Exists)
                {
                    // No file yet, so start an empty dictionary under the configured name; it is
                    // only created in memory here, nothing is written to disk.
                    _UserDictionary = new UserDictionary();
                    _UserDictionary.Name = SR.TextEditor_SpellUserDicName;
                }
                else
                {
                    _UserDictionary = new UserDictionary(fileInfo.FullName);
                }

                _UserDictionary.IsSpellCheckingEnabled = true;
                _UserDictionary.IsEditable = true;
                _UserDictionary.IsGetSuggestionsEnabled = true;
                _UserDictionary.Language = CultureInfo.CreateSpecificCulture("de-DE"); //only german, that's no prob - we need no variations of german..
            }
        }

        /// <summary>
        /// Singleton access of userdictionary
        /// </summary>
        public static UserDictionary UserDic
        {
            get { return _UserDictionary; }
        }

        /// <summary>
        /// Singleton accsess of spellchecker
        /// </summary>
        public static TXSpellChecker SpellChecker
        {
            get { return _SpellChecker; }
        }
    }
}
