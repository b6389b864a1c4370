/*
 * Carries the switches released and pressed in one ButtonsChanged event as two Switches bit masks
 * that are fixed at construction.
 */
using System;

namespace Dorrezo.Evlerio.Module.General.SerialSwitch
{
  public class SerialSwitcherButtonChangedEventArgs : EventArgs
  {
    private Beo.ExternalDevices.Switches _upSwitches;
    private Beo.ExternalDevices.Switches _downSwitches;

    public Beo.ExternalDevices.Switches SwitchesUp
    {
      get { return this._upSwitches; }
    }

    public Beo.ExternalDevices.Switches SwitchesDown
    {
      get { return this._downSwitches; }
    }

    /// <summary>
    /// The argument order is up, then down; SerialSwitcher swaps them when its switches are
    /// inverted.
    /// </summary>
    public SerialSwitcherButtonChangedEventArgs(Beo.ExternalDevices.Switches Switches_Up, Beo.ExternalDevices.Switches Switches_Down)
    {
      this._upSwitches = Switches_Up;
      this._downSwitches = Switches_Down;
    }
  }
}
