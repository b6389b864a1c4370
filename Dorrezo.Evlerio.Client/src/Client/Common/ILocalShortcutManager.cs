/*
 * Matches key combinations against shortcut definitions and fires commands by keys or by name.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Client.Common
{
    public interface ILocalShortcutManager
    {
        bool MatchShortcutDefinition(Keys keys);
        bool FireCommand(Keys keys);
        bool FireCommand(string name);
    }
}
