/*
 * Runs timed and repeating actions from one list of ScheduledTask entries, guarded by a lock on
 * that list. Schedule adds a task and fires a one-shot timer at once. The timer callback runs
 * immediate tasks, then all due tasks, reschedules or drops each, sorts by time and re-arms the
 * timer for the earliest entry. Each run records a wait handle in a dictionary shared by all
 * instances, for WaitForRunningTasks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Common.Scheduling
{
    ///<summary>
    /// An extremly simple implementation of the job scheduler.
    ///</summary>
    public class Scheduler : IDisposable, IScheduler
    {
        /// <summary>
        /// Static, so it tracks runs from every Scheduler in the process; keyed by task, so a newer
        /// run of the same task replaces the older run's handle.
        /// </summary>
        private static Dictionary<ScheduledTask, ManualResetEvent> _AllRunningTasks = new Dictionary<ScheduledTask, ManualResetEvent>();

        private readonly List<ScheduledTask> _ScheduledTasks;

        private readonly Timer _Timer;

        /// <summary>
        /// Initializes a new instance of the <see cref="Scheduler"/> class.
        /// </summary>
        public Scheduler()
        {
            _ScheduledTasks = new List<ScheduledTask>();
            // Created without a due time, the timer stays idle until Schedule or ResetTimer arms
            // it.
            _Timer = new Timer(OnAfterTimerExpired);
        }

        ///<summary>
        /// Schedules the specified task.
        ///</summary>
        ///<param name="task">The task to schedule.</param>
        ///<exception cref="ArgumentNullException">Task cannot be null.</exception>
        public void Schedule(ScheduledTask task)
        {
            Guard.ArgumentNotNull(task, nameof( task ) );

            lock (_ScheduledTasks)
            {
                _ScheduledTasks.Add(task);
                // Due time 0 and period -1 fire the callback once, right away; that pass re-sorts
                // the list and re-arms the timer for the earliest task.
                _Timer.Change(0, -1);
            }
        }

        private void OnAfterTimerExpired(object state)
        {
            lock (_ScheduledTasks)
            {
                RunImmediateTasks();
                RunDelayedTasksUntilNow();
                ResetTimer();
            }
        }

        private void RunImmediateTasks()
        {
            var immediateTasks = GetImmediateTasks();
            RunTasks(immediateTasks);
        }

        private List<ScheduledTask> GetImmediateTasks()
        {
            // A separate list is built because RunTasks removes and re-adds entries, which would
            // break a foreach over _ScheduledTasks.
            List<ScheduledTask> immediateTasks = new List<ScheduledTask>();
            foreach (var scheduledTask in _ScheduledTasks)
            {
                if (!scheduledTask.ShouldStartImmediately)
                    continue;

                immediateTasks.Add(scheduledTask);
            }

            return immediateTasks;
        }

        private void RunDelayedTasksUntilNow()
        {
            var delayedTasksToRun = GetDelayedTasksUntilNow();
            RunTasks(delayedTasksToRun);
        }

        private List<ScheduledTask> GetDelayedTasksUntilNow()
        {
            DateTime now = DateTime.Now;

            List<ScheduledTask> delayedTasksToRun = new List<ScheduledTask>();
            foreach (var scheduledTask in _ScheduledTasks)
            {
                if (scheduledTask.ScheduledTime > now)
                {
                    // Stopping at the first future task relies on the ascending order set by
                    // ResetTimer's sort.
                    break;
                }

                delayedTasksToRun.Add(scheduledTask);
            }

            return delayedTasksToRun;
        }

        private void RunTasks(List<ScheduledTask> tasksToRun)
        {
            tasksToRun.ForEach(task =>
                                   {
                                       ExecuteTask(task);
                                       // Rescheduling follows right after the action is started,
                                       // not after it finishes, so the interval is measured from
                                       // start to start.
                                       RescheduleTask(task);
                                   });
        }

        private void ExecuteTask(ScheduledTask task)
        {
            try
            {
                // The handle starts unsignaled and is set by SchedulerCallback when the run ends;
                // WaitForRunningTasks blocks on it.
                var runningEvent = new ManualResetEvent(false);
                lock (_AllRunningTasks)
                {
                    _AllRunningTasks[task] = runningEvent;
                }
                task.Action.BeginInvoke(SchedulerCallback, Tuple.Create(task, runningEvent));
            }
            catch (Exception e)
            {
                Log.Error("Beim starten des geplanten Tasks ist ein Fehler aufgetreten.", e);
            }

            // Clearing the flag keeps a repeating task from being picked as immediate on every
            // later pass.
            task.ShouldStartImmediately = false;
        }

        private void SchedulerCallback(IAsyncResult result)
        {
            var state = (Tuple<ScheduledTask, ManualResetEvent>)result.AsyncState;
            ScheduledTask task = state.Item1;
            try
            {
                if (result.IsCompleted)
                {
                    // EndInvoke auch wenn die Callback-Methode keine Rückgabe hat.
                    // Damit sorgt man dafür, dass etwaige Exceptions in der weiteren Verarbeitung abgefangen werden.
                    task.Action.EndInvoke(result); 
                }
            }
            catch (Exception e)
            {
                Log.Error("Beim beenden des geplanten Tasks ist ein Fehler aufgetreten.", e);
            }
            finally
            {
                state.Item2.Set();
                lock (_AllRunningTasks)
                {
                    ManualResetEvent current;
                    // The entry is removed only if it still holds this run's handle; a newer run
                    // of the same task may have replaced it, and removing that would let
                    // WaitForRunningTasks miss the newer run.
                    if (_AllRunningTasks.TryGetValue(task, out current) && current == state.Item2) _AllRunningTasks.Remove(task);
                }
            }
        }

        private void RescheduleTask(ScheduledTask task)
        {
            _ScheduledTasks.Remove(task);

            // A zero interval marks a one-shot task, which stays out of the list for good.
            if (task.ScheduledInterval == TimeSpan.Zero)
            {
                return;
            }

            // The next time counts from now, not from the old ScheduledTime: a 10-minute interval
            // for a task run at t gives t+10 minutes, however late the pass ran.
            task.ScheduledTime = DateTime.Now + task.ScheduledInterval;
            _ScheduledTasks.Add(task);
        }

        private void ResetTimer()
        {
            // With no tasks the timer is left unarmed; the next Schedule call fires it again.
            if (_ScheduledTasks.Count <= 0)
            {
                return;
            }

            _ScheduledTasks.Sort((x, y) => Comparer<DateTime>.Default.Compare(x.ScheduledTime, y.ScheduledTime));

            TimeSpan timeUntilNextTask;
            var scheduledTask = _ScheduledTasks[0];
            // An overdue task gives a zero wait, so the next pass runs it at once.
            if (scheduledTask.ScheduledTime < DateTime.Now)
            {
                timeUntilNextTask = TimeSpan.Zero;
            }
            else
            {
                timeUntilNextTask = scheduledTask.ScheduledTime - DateTime.Now;
            }

            try
            {
                // Waits outside -1 to int.MaxValue milliseconds (about 24.8 days) skip re-arming,
                // so the timer stays idle until the next Schedule call.
                if (timeUntilNextTask.TotalMilliseconds < Timeout.Infinite || timeUntilNextTask.TotalMilliseconds > int.MaxValue)
                {
                    // Invalid ranges für timy.change period (see MSDN )
                    return;
                }

                _Timer.Change(timeUntilNextTask, new TimeSpan(Timeout.Infinite));
            }
            catch (Exception e)
            {
                // Exceptions from Change, for instance after Dispose, are only written to debug
                // output.
                Debug.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Releases the timer and clears the scheduled tasks
        /// </summary>
        public void Dispose()
        {
            _Timer.Dispose();
            lock (_ScheduledTasks)
            {
                _ScheduledTasks.Clear();
            }
        }

        /// <summary>
        /// Ensures that closing the application does not result in too much task woken threads.
        /// </summary>
        public static void WaitForRunningTasks()
        {
            List<ManualResetEvent> running;
            lock (_AllRunningTasks)
            {
                // The handles are copied under the lock and waited on outside it, because
                // SchedulerCallback needs the same lock to remove finished entries.
                running = _AllRunningTasks.Values.ToList();
            }
            foreach ( var mre in running )
            {
                mre.WaitOne();
            }
        }
    }
}
