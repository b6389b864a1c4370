/*
 * Times a block of code and appends one semicolon-separated line to a fixed profiler text file,
 * for use in a using statement. The constructor writes a header row when the file does not exist,
 * then records the start ticks. Dispose records the stop ticks and writes the name path, the
 * duration in milliseconds and both tick values. The _Written flag makes that write happen once.
 * The finalizer writes it only if Dispose never ran.
 */
using System;
using System.IO;


namespace ElvoDor
{
  public class ElvoDorTimerClass : IDisposable
  {
    private long _Start;
    private long _Stop;
    private string _NameSpace;
    private string _Class;
    private string _Function;

    private bool _Written;



    public ElvoDorTimerClass(string CallingNameSpace, string CallingClass, string CallingFunction)
    {
      this._NameSpace = CallingNameSpace;
      this._Class = CallingClass;
      this._Function = CallingFunction;
      this._Written = false;

      if (!File.Exists(@"c:\Temp\Profiler.txt"))
      {
        using (StreamWriter Sw = new StreamWriter(@"c:\Temp\Profiler.txt", true))
        {
          Sw.WriteLine("Procedure;Duration;TimeStampStart;TimeStampEnde;Stack");
          Sw.Flush();
        }
      }

      // Start is taken after the header write, so that file work is not timed.
      this._Start = DateTime.Now.Ticks;
    }

    ~ElvoDorTimerClass()
    {
      if (!this._Written)
        Dispose();
    }

    #region IDisposable Members

    public void Dispose()
    {
      if (!this._Written)
      {
        this._Stop = DateTime.Now.Ticks;

        using (StreamWriter Sw = new StreamWriter(@"c:\Temp\Profiler.txt", true))
        {
          // Ticks are 100 ns each. A difference of 5,000,000 ticks becomes 500 ms. TimeOfDay drops
          // whole days, so a duration of 25 hours shows as 1 hour.
          string s = this._NameSpace + "." + this._Class + "." + this._Function + "; " +
              new DateTime(this._Stop - this._Start).TimeOfDay.TotalMilliseconds.ToString() + "; " + _Start.ToString() + "; " + _Stop.ToString();
          Sw.WriteLine(s);
          Sw.Flush();
        }

        this._Written = true;
      }

      // Stops the finalizer from running for an object that is already disposed.
      GC.SuppressFinalize(this);
    }
    #endregion
  }
}
