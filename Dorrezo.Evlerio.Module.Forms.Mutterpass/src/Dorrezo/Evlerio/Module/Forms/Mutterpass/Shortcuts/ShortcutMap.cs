using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.Shortcuts
{
    /// <summary>
    /// Class that holds shortcut definition
    /// </summary>
    public class ShortcutMap
    {
        /// <summary>
        /// The shortcut list
        /// </summary>
        public List<Shortcut> List
        {
            // List and Map share the same backing field, so assigning through either replaces what
            // both return. Assigning null makes both return null.
            get { return Map; }
            set { Map = value; }
        }

        private List<Shortcut> _Shortcuts = new List<Shortcut>();

        /// <summary>
        /// The shortcut list
        /// </summary>
        public List<Shortcut> Map
        {
            get { return _Shortcuts; }
            set { _Shortcuts = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ShortcutMap()
        {
        }
    }
}
