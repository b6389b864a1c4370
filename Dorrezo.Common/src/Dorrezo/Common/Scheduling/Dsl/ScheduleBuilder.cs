/*
 * Collects a start time, an optional repeat interval and an immediate-start flag through chained
 * calls that each return this same builder. Run then packs them into one ScheduledTask and hands
 * it to the scheduler.
 */
using System;

namespace Dorrezo.Common.Scheduling.Dsl
{
    public class ScheduleBuilder : ISpecifyInterval, ISpecifyAction
    {
        private readonly IScheduler scheduler;
        private DateTime scheduledTime;
        private TimeSpan scheduledInterval;
        private bool shouldStartImmediately;

        public ScheduleBuilder(IScheduler scheduler)
        {
            this.scheduler = scheduler;
        }

        public ISpecifyInterval After(TimeSpan after)
        {
            // The offset is added to the clock when After is called, not when Run is called, so
            // After(5 minutes) called at t gives t+5 minutes.
            scheduledTime = DateTime.Now + after;
            shouldStartImmediately = false;

            return this;
        }

        public ISpecifyInterval At(DateTime at)
        {
            scheduledTime = at;
            shouldStartImmediately = false;

            return this;
        }

        public ISpecifyInterval FromNowOn()
        {
            // MinValue also sorts the task ahead of every other entry in the scheduler's list.
            scheduledTime = DateTime.MinValue;
            shouldStartImmediately = true;

            return this;
        }

        public ISpecifyAction Every(TimeSpan every)
        {
            scheduledInterval = every;
            return this;
        }

        /// <summary>
        /// If Every was never called, the interval stays TimeSpan.Zero and the scheduler runs the
        /// task once.
        /// </summary>
        public void Run(Action action)
        {
            scheduler.Schedule(new ScheduledTask
                                   {
                                       ScheduledTime = scheduledTime,
                                       Action = action,
                                       ScheduledInterval = scheduledInterval,
                                       ShouldStartImmediately = shouldStartImmediately,
                                   });
        }
    }
}
