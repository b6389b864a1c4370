/*
 * Exposes a System.Timers.Timer through ITimer. The interval is fixed at construction, and start,
 * stop, disposal and Elapsed subscriptions are passed on.
 */
using System;

namespace Dorrezo.Common.Util
{
  public class TimerAdapter : ITimer, IDisposable
  {
    readonly System.Timers.Timer _Timer;

    /// <summary>
    /// The TimeSpan becomes milliseconds, so 1.5 seconds gives 1500.
    /// </summary>
    public TimerAdapter(TimeSpan interval)
    {
      _Timer = new System.Timers.Timer(interval.TotalMilliseconds);
    }

    public void Start()
    {
      _Timer.Start();
    }

    public void Stop()
    {
      _Timer.Stop();
    }

    public event EventHandler Elapsed
    {
      // A null handler is ignored. Each handler is attached through its Invoke method, so it
      // receives the timer's arguments typed as EventArgs.
      add
      {
        if (value != null)
          _Timer.Elapsed += value.Invoke;
      }
      remove
      {
        if (value != null)
          _Timer.Elapsed -= value.Invoke;
      }
    }
    
    public void Dispose()
    {
      _Timer.Dispose();
    }
  }
}
