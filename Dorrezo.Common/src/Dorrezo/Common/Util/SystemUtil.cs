/*
 * Declares abstractions for reading the current time and for a timer that can be started and
 * stopped and raises Elapsed.
 */
using System;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Threading;
using System.Timers;
using System.Web;

namespace Dorrezo.Common.Util
{
  public interface ISystemClock
  {
    DateTime CurrentTime { get; }
  }

  public interface ITimer: IDisposable
  {
    event EventHandler Elapsed;
    void Start();
    void Stop();
  }
}
