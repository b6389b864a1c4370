/*
 * Supplies local time through ISystemClock from one shared instance, so callers can depend on the
 * interface.
 */
using System;

namespace Dorrezo.Common.Util
{
  public class SystemClock : ISystemClock
  {
    private static readonly ISystemClock _Instance = new SystemClock();

    private SystemClock()
    {
    }

    public static ISystemClock Instance
    {
      get
      {
        return _Instance;
      }
    }

    public DateTime CurrentTime
    {
      get
      {
        return DateTime.Now;
      }
    }
  }
}
