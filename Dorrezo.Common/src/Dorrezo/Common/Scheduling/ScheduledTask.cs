using System;

namespace Dorrezo.Common.Scheduling
{
    /// <summary>
    /// Represents a task to be executed by schedule scheduler
    /// </summary>
    public class ScheduledTask
    {
        ///<summary>
        /// Gets or sets next task execution time.
        ///</summary>
        public DateTime ScheduledTime { get; set; }

        ///<summary>
        /// Gets or sets interval between task executions. If interval is <see cref="TimeSpan.Zero">equal to zero</see>, task is executed only once
        ///</summary>
        public TimeSpan ScheduledInterval { get; set; }

        ///<summary>
        /// Gets or sets a value indicating whether task should be started immediately after being added to schedule. If value is <c>true</c>, task will be run ASAP, otherwise, task run will be delayed
        /// until the time set in ScheduledTime
        ///</summary>
        public bool ShouldStartImmediately { get; set; }

        ///<summary>
        /// Gets or sets a task to be executed by the schedule scheduler.
        ///</summary>
        public Action Action { get; set; }
    }
}
