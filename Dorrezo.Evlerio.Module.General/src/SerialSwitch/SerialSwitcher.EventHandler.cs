/*
 * Declares the handler signature for events carrying SerialSwitcherButtonChangedEventArgs.
 */
using System.IO.Ports;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.General.SerialSwitch
{
    public delegate void SerialSwitcherButtonChangedEventHandler(object sender, SerialSwitcherButtonChangedEventArgs e);
}
