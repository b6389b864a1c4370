/*
 * Holds one background job as a serializable data object: the JobDelegate to run, scheduling
 * inputs such as priority, start-after date, timeout and cleanup delay, and the status, dates and
 * results that are set as the job moves through JobStatus values. Apart from the constructor
 * stamping CreatedDate, it has no logic, so every rule about these values lives with whoever sets
 * them.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.BackgroundProcess.Contract
{
    [Serializable]
    public class Job
    {
        private string _Name = null;
        private int _Priority = 0;
        private JobDelegate _Delegate = null;
        private JobStatus _Status = JobStatus.New;
        private DateTime _CreatedDate;
        /// <summary>
        /// These dates start at DateTime.MinValue rather than at the creation time; only
        /// CreatedDate is filled in by the constructor.
        /// </summary>
        private DateTime _QueuedDate = DateTime.MinValue;
        private DateTime _StartAfterDate = DateTime.MinValue;
        private DateTime _ProgressStartDate = DateTime.MinValue;
        private DateTime _CompletedDate = DateTime.MinValue;
        private JobCompletion _CompletionStatus = JobCompletion.Uncompleted;
        private JobReturn _Return = null;
        private JobReturn _OccurredException = null;
        private int _WorkstationId = 0;
        private long _UserId = 0;
        /// <summary>
        /// Starts at -1; neither the constructor nor any other member here assigns a different ID.
        /// </summary>
        private long _JobId = -1;
        /// <summary>
        /// Defaults to -1; this class gives it no unit or meaning of its own.
        /// </summary>
        private int _TimeoutTime = -1;
        /// <summary>
        /// Stored in seconds: a TimeSpan of 2 hours, 0 minutes and 0 seconds gives TotalSeconds =
        /// 7200.0.
        /// </summary>
        private double _CleanupDelay = (new TimeSpan(2, 0, 0)).TotalSeconds;
        /// <summary>
        /// Created here and exposed without a setter, so callers change the IDs on this one list
        /// instance instead of replacing it.
        /// </summary>
        private List<long> _DependendJobIDs = new List<long>();


        public Job()
        {
            // Local time when this instance is built; CreatedDate has no setter, so XmlSerializer
            // skips it and a copy rebuilt from XML gets its own construction time.
            _CreatedDate = DateTime.Now;
        }


        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public long JobId
        {
            get { return _JobId; }
            set { _JobId = value; }
        }
        public int Priority
        {
            get { return _Priority; }
            set { _Priority = value; }
        }
        public JobDelegate Delegate
        {
            get { return _Delegate; }
            set { _Delegate = value; }
        }
        public JobStatus Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        public DateTime CreatedDate
        {
            get { return _CreatedDate; }
        }
        public DateTime QueuedDate
        {
            get { return _QueuedDate; }
            set { _QueuedDate = value; }
        }
        public DateTime StartAfterDate
        {
            get { return _StartAfterDate; }
            set { _StartAfterDate = value; }
        }
        public int TimeoutTime
        {
            get { return _TimeoutTime; }
            set { _TimeoutTime = value; }
        }
        public double CleanupDelay
        {
            get { return _CleanupDelay; }
            set { _CleanupDelay = value; }
        }
        public DateTime ProgressStartDate
        {
            get { return _ProgressStartDate; }
            set { _ProgressStartDate = value; }
        }
        public DateTime CompletedDate
        {
            get { return _CompletedDate; }
            set { _CompletedDate = value; }
        }
        public JobCompletion CompletionStatus
        {
            get { return _CompletionStatus; }
            set { _CompletionStatus = value; }
        }
        public JobReturn Return
        {
            get { return _Return; }
            set { _Return = value; }
        }
        public JobReturn OccurredException
        {
            get { return _OccurredException; }
            set { _OccurredException = value; }
        }
        public List<long> DependendJobIDs
        {
            get { return _DependendJobIDs; }
        }
        public int WorkstationId
        {
            get { return _WorkstationId; }
            set { _WorkstationId = value; }
        }
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
    }
}
