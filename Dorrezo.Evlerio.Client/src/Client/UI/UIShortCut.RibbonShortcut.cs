using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.UI
{
    internal partial class UIShortCut
    {
        /// <summary>
        /// Binds the ribbon shortcut: the key names it, shortcut is the key combination.
        /// </summary>
        private void CreateRibbonShortcut(string key, Keys shortcut)
        {
            _Key = key;
            _ShortCut = shortcut;
        }
    }
}
