/*
 * Holds a snapshot of the job service's load, the type GetWorkload returns: worker-thread counts
 * and averages, job totals and rate, the queued-job count and the jobs being worked on. Every
 * member is a plain get/set pair with no checks or calculation, so each value is only what the
 * producer assigns.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.BackgroundProcess.Contract
{
    [Serializable]
    public class Workload
    {
        /// <summary>
        /// The numeric fields start at 0 until set; nothing here keeps FreeWorkerThreads at or
        /// below MaximumWorkerThreads.
        /// </summary>
        private int _MaximumWorkerThreads;
        private int _FreeWorkerThreads;
        private double _AvgDelayForNextFreeWorkerThread;
        private double _AvgFreeWorkerThreads;
        private int _ProcessedJobsTotal;
        private double _ProcessedJobsPerHour;
        private int _CurrentQueuedJobs;
        /// <summary>
        /// Not created here, unlike Job.DependendJobIDs, so it stays null until a list is assigned.
        /// </summary>
        private List<Job> _WorkingJobs;


        public int MaximumWorkerThreads
        {
            get { return _MaximumWorkerThreads; }
            set { _MaximumWorkerThreads = value; }
        }
        public double AvgDelayForNextFreeWorkerThread
        {
            get { return _AvgDelayForNextFreeWorkerThread; }
            set { _AvgDelayForNextFreeWorkerThread = value; }
        }
        public int FreeWorkerThreads
        {
            get { return _FreeWorkerThreads; }
            set { _FreeWorkerThreads = value; }
        }
        public double AvgFreeWorkerThreads
        {
            get { return _AvgFreeWorkerThreads; }
            set { _AvgFreeWorkerThreads = value; }
        }
        public List<Job> WorkingJobs
        {
            get { return _WorkingJobs; }
            set { _WorkingJobs = value; }
        }
        public int ProcessedJobsTotal
        {
            get { return _ProcessedJobsTotal; }
            set { _ProcessedJobsTotal = value; }
        }
        public double ProcessedJobsPerHour
        {
            get { return _ProcessedJobsPerHour; }
            set { _ProcessedJobsPerHour = value; }
        }
        public int CurrentQueuedJobs
        {
            get { return _CurrentQueuedJobs; }
            set { _CurrentQueuedJobs = value; }
        }
    }
}
