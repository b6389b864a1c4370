/*
 * Waits on its own background thread for a number of minutes and then calls the given callback
 * with the tracked entry id, unless EndTracking was called first. Because it is a background
 * thread, it does not keep the process alive, and a wait still pending ends with the process.
 */
using System;
using System.Threading;


namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    class WRTimer
    {
        #region Ctor
        /// <summary>
        /// The thread starts at once. Its name includes the current tick count and the entry id, so
        /// that concurrent timers can be told apart in a debugger.
        /// </summary>
        public WRTimer(WaitingRoomManager.WaitingTimeExceeded exceedAlertMethod, long id, int time)
        {
            _Time = time;
            _TrackedEntryId = id;
            _Wte = exceedAlertMethod;
            //start timer
            Thread t = new Thread(new ThreadStart(StartTimer));
            t.Name = "WaitingRoom Timer " + System.DateTime.Now.Ticks.ToString() + " [" + id.ToString() + "]";
            t.IsBackground = true;
            t.Start();
        }
        #endregion

        #region Properties
        private int _Time = 0;

        public long TrackedEntryId
        {
            get { return _TrackedEntryId; }
            set { _TrackedEntryId = value; }
        }

        /// <summary>
        /// Set by EndTracking. It only suppresses the callback; the sleeping thread still runs
        /// until its wait ends.
        /// </summary>
        private bool _Disabled = false;
        #endregion

        #region Public Methods
        public void EndTracking()
        {
            _Disabled = true;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// _Time is in minutes, so 60 gives a sleep of 3,600,000 ms. The callback runs on this
        /// timer thread, not on the caller's thread.
        /// </summary>
        public void StartTimer()
        {
            Thread.Sleep(_Time * 60 * 1000);
            if (_Wte != null && !_Disabled) _Wte(_TrackedEntryId);
        }
        #endregion

        #region Private Members
        private long _TrackedEntryId;
        private WaitingRoomManager.WaitingTimeExceeded _Wte;
        #endregion
    }
}
