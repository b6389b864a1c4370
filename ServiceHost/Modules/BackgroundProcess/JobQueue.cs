using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Services.BackgroundProcess.Contract;

namespace Dorrezo.Evlerio.ServerModule.BackgroundProcess
{
    /// <summary>
    /// The host's background jobs, in memory. A queued job gets the next id and waits until its
    /// StartAfterDate has passed and its dependent jobs are completed (or cleaned up); then, highest
    /// Priority first, a worker thread (one per processor at most) runs its delegate: the class
    /// named (a type name as Type.GetType resolves it), the method with the delegate's parameter
    /// types, called with the parameters deserialized by those types, on a new instance unless it is
    /// static. The job keeps its return value (XML-serialized, as JobReturn.Deserialize reads it) or
    /// the text of the exception that occurred. A job running longer than its TimeoutTime
    /// (milliseconds, -1 for none) is aborted; a job terminated on request completes as a client
    /// abort. A completed job is removed after its CleanupDelay (seconds).
    /// </summary>
    internal static class JobQueue
    {
        private const int Tick = 100;
        private static readonly object _Lock = new object();
        private static readonly Dictionary<long, Job> _Jobs = new Dictionary<long, Job>();
        private static readonly Dictionary<long, Thread> _Workers = new Dictionary<long, Thread>();
        private static readonly int _MaximumWorkerThreads = Environment.ProcessorCount;
        private static readonly DateTime _Started = DateTime.Now;
        private static Thread _Dispatcher;
        private static long _LastJobId;
        private static int _ProcessedJobs, _StartedJobs;
        private static double _WaitedSeconds, _FreeWorkerThreadsSum;
        private static long _Samples;

        public static void Start()
        {
            lock (_Lock)
            {
                if (_Dispatcher != null)
                    return;
                _Dispatcher = new Thread(Dispatch) { IsBackground = true, Name = "JobQueue" };
                _Dispatcher.Start();
            }
        }

        public static long Add(Job job)
        {
            lock (_Lock)
            {
                job.JobId = ++_LastJobId;
                job.QueuedDate = DateTime.Now;
                job.CompletionStatus = JobCompletion.Uncompleted;
                job.Status = JobStatus.Queued;
                _Jobs.Add(job.JobId, job);
                return job.JobId;
            }
        }

        public static Job[] List(JobStatus status)
        {
            lock (_Lock)
                return _Jobs.Values.Where(j => status == JobStatus.Any || j.Status == status).OrderBy(j => j.JobId).ToArray();
        }

        public static Job Find(long jobId)
        {
            lock (_Lock)
            {
                Job job;
                return _Jobs.TryGetValue(jobId, out job) ? job : null;
            }
        }

        /// <summary>Ends a job not yet completed; false for a completed or unknown one.</summary>
        public static bool Terminate(long jobId)
        {
            Thread worker;
            lock (_Lock)
            {
                Job job;
                if (!_Jobs.TryGetValue(jobId, out job) || job.Status == JobStatus.Completed)
                    return false;
                if (_Workers.TryGetValue(jobId, out worker))
                    _Workers.Remove(jobId);
                Complete(job, JobCompletion.ClientAbort);
            }
            if (worker != null)
                worker.Abort();
            return true;
        }

        /// <summary>
        /// The queue's state. AvgDelayForNextFreeWorkerThread: the seconds a started job waited
        /// after it could start (queued, its StartAfterDate passed); AvgFreeWorkerThreads: the free
        /// worker threads on average over the queue's rounds.
        /// </summary>
        public static Workload GetWorkload()
        {
            lock (_Lock)
            {
                return new Workload
                {
                    MaximumWorkerThreads = _MaximumWorkerThreads,
                    FreeWorkerThreads = _MaximumWorkerThreads - _Workers.Count,
                    AvgDelayForNextFreeWorkerThread = _StartedJobs == 0 ? 0 : _WaitedSeconds / _StartedJobs,
                    AvgFreeWorkerThreads = _Samples == 0 ? _MaximumWorkerThreads : _FreeWorkerThreadsSum / _Samples,
                    ProcessedJobsTotal = _ProcessedJobs,
                    ProcessedJobsPerHour = _ProcessedJobs / Math.Max((DateTime.Now - _Started).TotalHours, 1.0 / 3600),
                    CurrentQueuedJobs = _Jobs.Values.Count(j => j.Status == JobStatus.Queued),
                    WorkingJobs = _Jobs.Values.Where(j => j.Status == JobStatus.InProgress).ToList()
                };
            }
        }

        private static void Dispatch()
        {
            while (true)
            {
                Thread.Sleep(Tick);
                List<Thread> timedOut = new List<Thread>();
                lock (_Lock)
                {
                    DateTime now = DateTime.Now;
                    foreach (Job job in _Jobs.Values.Where(j => j.Status == JobStatus.Completed && j.CompletedDate.AddSeconds(j.CleanupDelay) <= now).ToList())
                    {
                        job.Status = JobStatus.Cleanup;
                        _Jobs.Remove(job.JobId);
                    }
                    foreach (KeyValuePair<long, Thread> worker in _Workers.ToList())
                    {
                        Job job = _Jobs[worker.Key];
                        if (job.TimeoutTime < 0 || job.ProgressStartDate.AddMilliseconds(job.TimeoutTime) > now)
                            continue;
                        _Workers.Remove(worker.Key);
                        Complete(job, JobCompletion.Timeout);
                        timedOut.Add(worker.Value);
                    }
                    List<Job> ready = _Jobs.Values
                        .Where(j => j.Status == JobStatus.Queued && j.StartAfterDate <= now && j.DependendJobIDs.All(IsDone))
                        .OrderByDescending(j => j.Priority).ThenBy(j => j.JobId)
                        .Take(_MaximumWorkerThreads - _Workers.Count).ToList();
                    foreach (Job job in ready)
                    {
                        job.ProgressStartDate = now;
                        job.Status = JobStatus.InProgress;
                        _WaitedSeconds += (now - (job.StartAfterDate > job.QueuedDate ? job.StartAfterDate : job.QueuedDate)).TotalSeconds;
                        _StartedJobs++;
                        Thread thread = new Thread(() => Run(job)) { IsBackground = true, Name = "Job " + job.JobId };
                        _Workers.Add(job.JobId, thread);
                        thread.Start();
                    }
                    _FreeWorkerThreadsSum += _MaximumWorkerThreads - _Workers.Count;
                    _Samples++;
                }
                foreach (Thread thread in timedOut)
                    thread.Abort();
            }
        }

        /// <summary>A dependent job is done when it is completed or no longer held (cleaned up).</summary>
        private static bool IsDone(long jobId)
        {
            Job job;
            return !_Jobs.TryGetValue(jobId, out job) || job.Status == JobStatus.Completed;
        }

        private static void Run(Job job)
        {
            JobReturn result = null, error = null;
            try
            {
                result = ToReturn(Invoke(job.Delegate));
            }
            catch (ThreadAbortException)
            {
                return; // terminated or timed out: the job is completed already
            }
            catch (Exception exc)
            {
                error = ToReturn((exc is TargetInvocationException && exc.InnerException != null ? exc.InnerException : exc).ToString());
            }
            lock (_Lock)
            {
                if (!_Workers.Remove(job.JobId))
                    return;
                job.Return = result;
                job.OccurredException = error;
                Complete(job, error == null ? JobCompletion.Successfull : JobCompletion.Failure);
            }
        }

        private static void Complete(Job job, JobCompletion completion)
        {
            job.CompletedDate = DateTime.Now;
            job.CompletionStatus = completion;
            job.Status = JobStatus.Completed;
            _ProcessedJobs++;
        }

        private static object Invoke(JobDelegate call)
        {
            Type type = Type.GetType(call.Class, true);
            Type[] types = (call.ParameterTypes ?? new string[0]).Select(n => Type.GetType(n, true)).ToArray();
            object[] parameters = (call.Parameters ?? new string[0])
                .Select((xml, i) => new XmlSerializer(types[i]).Deserialize(new StringReader(xml))).ToArray();
            MethodInfo method = type.GetMethod(call.Method, types);
            if (method == null)
                throw new MissingMethodException(call.Class, call.Method);
            return method.Invoke(method.IsStatic ? null : Activator.CreateInstance(type), parameters);
        }

        private static JobReturn ToReturn(object value)
        {
            if (value == null)
                return null;
            StringBuilder data = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(data))
                new XmlSerializer(value.GetType()).Serialize(writer, value);
            return new JobReturn { ReturnType = value.GetType().AssemblyQualifiedName, Data = data.ToString() };
        }
    }
}
