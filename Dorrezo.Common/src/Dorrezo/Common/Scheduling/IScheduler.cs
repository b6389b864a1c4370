using System;

namespace Dorrezo.Common.Scheduling
{
    /// <summary>
    /// Runs scheduled tasks at their time and again after their interval.
    /// </summary>
    public interface IScheduler
    {
        void Schedule(ScheduledTask task);
    }
}

namespace Dorrezo.Common.Scheduling.Dsl
{
    /// <summary>
    /// The step of a schedule that sets its repeat interval.
    /// </summary>
    public interface ISpecifyInterval
    {
        ISpecifyAction Every(TimeSpan every);
    }

    /// <summary>
    /// The last step of a schedule: the action to run.
    /// </summary>
    public interface ISpecifyAction
    {
        void Run(Action action);
    }
}
