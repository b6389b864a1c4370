/*
 * Turns modem status-line changes on a serial port into switch press and release events. Each
 * input line stands for one switch: CD for Switch1, CTS for Switch2, DSR for Switch3 and Ring for
 * Switch4, and only switches set in ActivatedSwitches are reported. StartListening opens the port
 * and at once reports the current state of switches 1 to 3. After that, the PinChanged handler
 * reports each change through ButtonsChanged, with up and down swapped when SwitchesInverted is
 * set.
 */
using System;
using System.Text;
using System.IO.Ports;

namespace Dorrezo.Evlerio.Module.General.SerialSwitch
{
  public class SerialSwitcher
  {
    private SerialPort internalSerialPort;
    /// <summary>
    /// Bit mask of the switches to report; if it is 0, no event is ever raised.
    /// </summary>
    private Beo.ExternalDevices.Switches _activatedSwitches;
    /// <summary>
    /// When true, a held line counts as released and a dropped line as pressed.
    /// </summary>
    private Boolean _switchesInverted;

    public event SerialSwitcherButtonChangedEventHandler ButtonsChanged;
    
    /// <summary>
    /// Defaults to COM1 at 9600 baud, 8 data bits, no parity and one stop bit.
    /// </summary>
    public SerialSwitcher()
      : this("COM1", 9600, Parity.None, 8, StopBits.One)
    {
    }
    
    public SerialSwitcher(String PortName, Int32 BaudRate, Parity ParityValue, Int32 DataBits, StopBits StopBitsValue)
    {
      WriteToTrace("SFS: ctor", true);
      this.internalSerialPort = new SerialPort(PortName, BaudRate, ParityValue, DataBits, StopBitsValue);
      // DTR and RTS output lines are enabled; the switch state itself is read only from the CD,
      // CTS, DSR and Ring inputs.
      this.internalSerialPort.DtrEnable = true;
      this.internalSerialPort.RtsEnable = true;
      // The port stays closed here, so no PinChanged events arrive until StartListening opens it.
      this.internalSerialPort.PinChanged += new SerialPinChangedEventHandler(internalSerialPort_PinChanged);
    }

    public SerialSwitcher(Beo.ExternalDevices.SerialSwitcherConfiguration config2Use)
      : this(config2Use.ComPortName, config2Use.Baudrate, config2Use.ParityValue, config2Use.DataBits, config2Use.StopBitsValue)
    {
      this.ActivatedSwitches = config2Use.ActivatedSwitches;
      this.SwitchesInverted = config2Use.SwitchesInverted;
    }

    public Beo.ExternalDevices.Switches ActivatedSwitches
    {
      get { return this._activatedSwitches; }
      set { this._activatedSwitches = value; }
    }
    
    public Boolean IsListening
    {
      get { return this.internalSerialPort != null && this.internalSerialPort.IsOpen; }
    }

    public Boolean SwitchesInverted
    {
      get
      {
        return this._switchesInverted;
      }
      set
      {
        this._switchesInverted = value;
      }
    }

    /// <summary>
    /// SerialPort raises PinChanged on a worker thread, so ButtonsChanged handlers run there and
    /// not on the UI thread. One event concerns one line, so at most one switch lands in either
    /// mask. For example, with Switch1 and Switch3 activated and CD going high, switchesDown is
    /// Switch1 and switchesUp is 0.
    /// </summary>
    void internalSerialPort_PinChanged(Object sender, SerialPinChangedEventArgs e)
    {
      Beo.ExternalDevices.Switches switchesUp = 0;    //Switchbutton altach
      Beo.ExternalDevices.Switches switchesDown = 0;  //Switchbutton closed
      switch (e.EventType)
      {
        case SerialPinChange.CDChanged:  //The Carrier Detect(CD) signal is detected, even though CD was not previously detected during transmission.
          if ((this._activatedSwitches & Beo.ExternalDevices.Switches.Switch1) == Beo.ExternalDevices.Switches.Switch1)
          {
            if (this.internalSerialPort.CDHolding)
              switchesDown |= Beo.ExternalDevices.Switches.Switch1;
            else
              switchesUp |= Beo.ExternalDevices.Switches.Switch1;
          }
          break;
        case SerialPinChange.CtsChanged:  //The Clear to Send(CTS) signal is detected, even though CTS is not the current input.
          if ((this._activatedSwitches & Beo.ExternalDevices.Switches.Switch2) == Beo.ExternalDevices.Switches.Switch2)
          {
            if (this.internalSerialPort.CtsHolding)
              switchesDown |= Beo.ExternalDevices.Switches.Switch2;
            else
              switchesUp |= Beo.ExternalDevices.Switches.Switch2;
          }
          break;
        case SerialPinChange.DsrChanged:  //The Data Set Ready(DSR) signal is detected, even though DSR is not the current input.
          if ((this._activatedSwitches & Beo.ExternalDevices.Switches.Switch3) == Beo.ExternalDevices.Switches.Switch3)
          {
            if (this.internalSerialPort.DsrHolding)
              switchesDown |= Beo.ExternalDevices.Switches.Switch3;
            else
              switchesUp |= Beo.ExternalDevices.Switches.Switch3;
          }
          break;
        // Ring only ever reports a press; a Ring change never puts Switch4 into the up mask.
        case SerialPinChange.Ring:
          if ((this._activatedSwitches & Beo.ExternalDevices.Switches.Switch4) == Beo.ExternalDevices.Switches.Switch4)
          {
            switchesDown |= Beo.ExternalDevices.Switches.Switch4;
          }
          break;
      }
      // Changes on lines whose switch is not activated raise nothing.
      if (switchesUp != 0 || switchesDown != 0)
      {
        SerialSwitcherButtonChangedEventArgs arg = null;
        // The event args take up first, then down; inverting swaps the masks, so the CD example
        // above becomes SwitchesUp = Switch1 and SwitchesDown = 0.
        if (this._switchesInverted)
          arg = new SerialSwitcherButtonChangedEventArgs(switchesDown, switchesUp);
        else
          arg = new SerialSwitcherButtonChangedEventArgs(switchesUp, switchesDown);
        this.OnButtonsChanged(arg);
      }
    }

    /// <summary>
    /// PortName is read inside a try block, with placeholder text if reading fails; a default
    /// instance gives "Port: COM1; Inverted: False; IsListening: False".
    /// </summary>
    public override String ToString()
    {
      StringBuilder sb = new StringBuilder("Port: ");
      try
      {
        sb.Append(internalSerialPort.PortName);
      }
      catch
      {
        sb.Append("(Port not available)");
      }

      sb.Append("; Inverted: ");
      sb.Append(this.SwitchesInverted.ToString());
      sb.Append("; IsListening: ");
      sb.Append(this.IsListening.ToString());
      
      return sb.ToString();
    }

    public void StartListening()
    {      
      try
      {
        WriteToTrace("SFS: StartListening", true);
        // Opening an already open port is skipped, so a second call only reports the current state
        // again.
        if (this.internalSerialPort == null)
          this.internalSerialPort = new SerialPort();

        if (!this.internalSerialPort.IsOpen)
          this.internalSerialPort.Open();

        // Raises ButtonsChanged on the calling thread with the current state of the activated
        // switches.
        InitialiseStatus();
      }
      catch (Exception e)
      {
        WriteToTrace("SFS: StartListening => Error: " + e.Message, true);
        throw;
      }
    }
            
    /// <summary>
    /// Unlike the change handler, this can put several switches into one event, because it reads
    /// every activated line at once; Switch4 is never included.
    /// </summary>
    private void InitialiseStatus()
    {
      Beo.ExternalDevices.Switches switchesUp = 0;    //Switchbutton altach
      Beo.ExternalDevices.Switches switchesDown = 0;  //Switchbutton closed

      if ((this._activatedSwitches & Beo.ExternalDevices.Switches.Switch1) == Beo.ExternalDevices.Switches.Switch1)
      {
        if (this.internalSerialPort.CDHolding)
          switchesDown |= Beo.ExternalDevices.Switches.Switch1;
        else
          switchesUp |= Beo.ExternalDevices.Switches.Switch1;
      }

      if ((this._activatedSwitches & Beo.ExternalDevices.Switches.Switch2) == Beo.ExternalDevices.Switches.Switch2)
      {
        if (this.internalSerialPort.CtsHolding)
          switchesDown |= Beo.ExternalDevices.Switches.Switch2;
        else
          switchesUp |= Beo.ExternalDevices.Switches.Switch2;
      }
      
      if ((this._activatedSwitches & Beo.ExternalDevices.Switches.Switch3) == Beo.ExternalDevices.Switches.Switch3)
      {
        if (this.internalSerialPort.DsrHolding)
          switchesDown |= Beo.ExternalDevices.Switches.Switch3;
        else
          switchesUp |= Beo.ExternalDevices.Switches.Switch3;
      }

      //RING signal is a special case.
      //Not sure we can read out the status.
      //Also, too many changes...

      if (switchesUp != 0 || switchesDown != 0)
      {
        SerialSwitcherButtonChangedEventArgs arg = null;
        if (this._switchesInverted)
          arg = new SerialSwitcherButtonChangedEventArgs(switchesDown, switchesUp);
        else
          arg = new SerialSwitcherButtonChangedEventArgs(switchesUp, switchesDown);
        this.OnButtonsChanged(arg);
      }
    }

    public void StopListening()
    {
      try
      {
        WriteToTrace("SFS: StopListening", true);
        // With no port it returns at once; otherwise it closes an open port and then blocks the
        // caller for 300 ms.
        if (this.internalSerialPort == null)
          return;

        if (this.internalSerialPort.IsOpen)
          this.internalSerialPort.Close();

        System.Threading.Thread.Sleep(300);
      }
      catch (Exception e)
      {
        WriteToTrace("SFS: StopListening => Error: " + e.Message, true);
        throw;
      }
    }

    protected virtual void OnButtonsChanged(SerialSwitcherButtonChangedEventArgs e)
    {
      // The delegate is copied to a local before the null check, so a handler removed on another
      // thread between the check and the call cannot leave a null to invoke.
      SerialSwitcherButtonChangedEventHandler handler = this.ButtonsChanged;
      if (handler != null)
      {
        WriteToTrace("SFS: Calling ButtonsChanged", true);
        handler(this, e);
      }
    }

    private void WriteToTrace(String msg)
    {
      WriteToTrace(msg, false);
    }

    /// <summary>
    /// With addTimeStamp, the line is prefixed by the local time in long time format followed by ":
    /// ".
    /// </summary>
    private void WriteToTrace(String msg, Boolean addTimeStamp)
    {
      if (addTimeStamp)
      {
        System.Diagnostics.Trace.Write(DateTime.Now.ToLongTimeString());
        System.Diagnostics.Trace.Write(": ");
      }
      System.Diagnostics.Trace.WriteLine(msg);
    }

  }
}
