/*
 * Each method starts a fresh ScheduleBuilder bound to the scheduler, so every chain builds its own
 * task without shared state. Every alone leaves the start time at DateTime.MinValue, which the
 * scheduler treats as already due.
 */
using System;
using Dorrezo.Common.Scheduling.Dsl;

namespace Dorrezo.Common.Scheduling
{
    public static class SchedulerExtensions
    {
        public static ISpecifyInterval After(this IScheduler scheduler, TimeSpan after)
        {
            return new ScheduleBuilder(scheduler).After(after);
        }

        public static ISpecifyInterval At(this IScheduler scheduler, DateTime at)
        {
            return new ScheduleBuilder(scheduler).At(at);
        }

        public static ISpecifyInterval FromNowOn(this IScheduler scheduler)
        {
            return new ScheduleBuilder(scheduler).FromNowOn();
        }

        public static ISpecifyAction Every(this IScheduler scheduler, TimeSpan every)
        {
            return new ScheduleBuilder(scheduler).Every(every);
        }
    }
}
