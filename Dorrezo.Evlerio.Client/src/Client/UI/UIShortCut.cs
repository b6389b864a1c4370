/*
 * Wraps a keyboard shortcut as a UIBase, leaving creation to CreateRibbonShortcut and exposing the
 * shortcut's Keys name as read-only text.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.UI
{
    internal partial class UIShortCut : UIBase
    {
        private Keys _ShortCut;
        private string _Key = "";

        public UIShortCut(string key, Keys shortcut)
        {
            CreateRibbonShortcut(key, shortcut);
        }

        /// <summary>
        /// Returns the flags enum name, e.g. Control plus S gives "S, Control"; setting Text is
        /// ignored.
        /// </summary>
        public override string Text
        {
            get
            {
                return _ShortCut.ToString();
            }
            set
            {
                //Not implemented
            }
        }

        public override string Key
        {
            get { return _Key; }
        }
    }//end class
}
