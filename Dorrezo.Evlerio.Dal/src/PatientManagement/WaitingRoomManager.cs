/*
 * Keeps process-wide waiting room state and tracks how long entries wait, raising
 * WaitingTimeExceedEvent when a tracked entry's time runs out. InitWaitingRoomManager must run
 * first. Apart from GetTrackedEntries and the parameterless EndTracking, every other public method
 * throws ComponentInitializationException until it has. Tracking adds one WRTimer per entry id to
 * _RunningTimers. The methods that call RefreshWaitingRoomList with true drop timers whose entries
 * no longer appear in _WaitingRooms. Alerts reach subscribers on the expired timer's own thread.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Dal.PatientManagement.Exceptions;

namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    public static class WaitingRoomManager
    {
        #region Events
        /// <summary>
        /// Signature shared by the WRTimer callback and the public event; the argument is the id of
        /// the entry whose time ran out.
        /// </summary>
        public delegate void WaitingTimeExceeded(long waitingRoomEntryId);

        /// <summary>
        /// Raised through WaitingTimeAlert on the thread of the timer that expired, not on the
        /// thread that started tracking.
        /// </summary>
        public static event WaitingTimeExceeded WaitingTimeExceedEvent;
        #endregion

        #region Properties
        /// <summary>
        /// Returns the live list, not a copy. Whatever callers put into it is what
        /// GetTrackedEntries and FindDeadTrackingEntries search.
        /// </summary>
        public static List<Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom> WaitingRooms
        {
            get { return _WaitingRooms; }
        }
        /// <summary>
        /// Minutes used by TrackWaitingTime when it is given a negative time. A change affects only
        /// timers started afterwards, because each WRTimer takes its time at construction.
        /// </summary>
        public static int TimeLimit
        {
            get { return _TimeLimit; }
            set { _TimeLimit = value; }
        }
        public static bool IsInitialized
        {
            get { return _IsInitialized; }
        }
        #endregion

        #region Initialization
        /// <summary>
        /// _IsInitialized is set only if both steps succeed. A PMBaseException is rewrapped; any
        /// other exception type passes through unchanged and leaves the manager uninitialized.
        /// </summary>
        public static void InitWaitingRoomManager()
        {
            try
            {
                CleanWaitingRoomEntries();
                RefreshWaitingRoomList(false);
                _IsInitialized = true;
            }
            catch (PMBaseException ex)
            {
                throw new ComponentInitializationException(SR.WaitingRoomInitializationException, ex);
            }
        }
        #endregion

        #region Edit Methods
        public static void CreateWaitingRoom(Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom room)
        {
            if (!_IsInitialized) throw new ComponentInitializationException(SR.WaitingRoomInitializationException);

            RefreshWaitingRoomList(false);
        }

        public static void CreateWaitingRoomEntry(Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry entry)
        {
            if (!_IsInitialized) throw new ComponentInitializationException(SR.WaitingRoomInitializationException);

            RefreshWaitingRoomList(false);
        }

        /// <summary>
        /// Timers are ended while the room is still in _WaitingRooms, because
        /// EndTrackingForWaitingRoom finds the entries through that list. The refresh then also
        /// drops any other timer without a matching entry.
        /// </summary>
        public static void DeleteWaitingRoom(long roomId)
        {
            if (!_IsInitialized) throw new ComponentInitializationException(SR.WaitingRoomInitializationException);

            EndTrackingForWaitingRoom(roomId);
            RefreshWaitingRoomList(true);
        }

        /// <summary>
        /// Ends the timers for this id, then prunes any timer whose entry has disappeared from
        /// every room.
        /// </summary>
        public static void DeleteWaitingRoomEntry(long entryId)
        {
            if (!_IsInitialized) throw new ComponentInitializationException(SR.WaitingRoomInitializationException);

            EndTracking(entryId);
            RefreshWaitingRoomList(true);
        }

        public static void UpdateWaitingRoom(Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom room)
        {
            if (!_IsInitialized) throw new ComponentInitializationException(SR.WaitingRoomInitializationException);

            RefreshWaitingRoomList(false);
        }

        public static void UpdateWaitingRoomEntry(Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry entry)
        {
            if (!_IsInitialized) throw new ComponentInitializationException(SR.WaitingRoomInitializationException);

            RefreshWaitingRoomList(false);
        }

        public static void RemoveAll(long roomID)
        {
            if (!_IsInitialized) throw new ComponentInitializationException(SR.WaitingRoomInitializationException);

            RefreshWaitingRoomList(true);
        }
        #endregion

        #region Data Read Methods
        public static List<Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry> GetWaitingRoomEntries(long waitingRoomID)
        {
            if (!_IsInitialized) throw new ComponentInitializationException(SR.WaitingRoomInitializationException);
            return new List<Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry>();
        }

        public static void CallPatient(Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry e)
        {
            if (!_IsInitialized) throw new ComponentInitializationException(SR.WaitingRoomInitializationException);
            RefreshWaitingRoomList(true);
        }

        /// <summary>
        /// For each running timer, scans every entry of every room and collects those with the
        /// timer's id. An id that appears in two rooms is added twice, and a timer with no matching
        /// entry contributes nothing. This method does not need initialization.
        /// </summary>
        public static List<Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry> GetTrackedEntries()
        {
            List<Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry> trackedEntries = new List<Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry>();

            foreach (WRTimer wrt in _RunningTimers)
            {
                foreach (Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom wr in _WaitingRooms)
                {
                    foreach (Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry entry in wr.WaitingRoomEntries)
                    {
                        if (entry.WaitingRoomEntryID == wrt.TrackedEntryId)
                        {
                            trackedEntries.Add(entry);
                        }
                    }
                }
            }

            return trackedEntries;
        }
        #endregion

        #region Timer Methods
        /// <summary>
        /// Does nothing if a timer for this entry id already exists, so a second call cannot
        /// restart or shorten the wait. A negative time selects _TimeLimit, so -1 gives 60 minutes
        /// by default, while 0 makes the alert fire almost at once.
        /// </summary>
        public static void TrackWaitingTime(int time, Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry wp)
        {
            if (!_IsInitialized) throw new ComponentInitializationException(SR.WaitingRoomInitializationException);

            if (!IsTracking(wp))
            {
                // After it fires, the timer stays in _RunningTimers, so the entry still counts as
                // tracked until EndTracking or a refresh removes the timer.
                WRTimer wrt = new WRTimer(new WaitingTimeExceeded(WaitingTimeAlert), wp.WaitingRoomEntryID, time > -1 ? time : _TimeLimit);
                
                _RunningTimers.Add(wrt);
            }
        }

        /// <summary>
        /// Ends every timer with this id, in case there are several. Removal waits for the second
        /// loop because _RunningTimers cannot change while the first loop enumerates it.
        /// </summary>
        public static void EndTracking(long waitingRoomEntryId)
        {
            if (!_IsInitialized)
            {
                throw new ComponentInitializationException(SR.WaitingRoomInitializationException);
            }

            List<WRTimer> killList = new List<WRTimer>();

            foreach (WRTimer wrt in _RunningTimers)
            {
                if (wrt.TrackedEntryId == waitingRoomEntryId)
                {
                    wrt.EndTracking();
                    killList.Add(wrt);
                }
            }

            foreach (WRTimer wrt in killList)
            {
                _RunningTimers.Remove(wrt);
            }
        }

        /// <summary>
        /// Because of the break, only the first room with the given id is handled. For each tracked
        /// entry, EndTracking(long) removes the timer from _RunningTimers, which works here because
        /// these loops enumerate rooms and entries, not the timer list.
        /// </summary>
        public static void EndTrackingForWaitingRoom(long waitingRoomId)
        {
            if (!_IsInitialized)
            {
                throw new ComponentInitializationException(SR.WaitingRoomInitializationException);
            }

            List<WRTimer> killList = new List<WRTimer>();

            foreach (Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom wr in _WaitingRooms)
            {
                if (wr.WaitingRoomID == waitingRoomId)
                {
                    foreach (Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry entry in wr.WaitingRoomEntries)
                    {
                        if (IsTracking(entry)) EndTracking(entry.WaitingRoomEntryID);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Works without initialization. It disables every timer and empties the list, so
        /// afterwards IsTracking returns false and any entry can be tracked again.
        /// </summary>
        public static void EndTracking()
        {
            foreach (WRTimer wrt in _RunningTimers)
            {
                wrt.EndTracking();
            }

            _RunningTimers.Clear();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Called by a WRTimer on its own thread; does nothing when no handler is subscribed.
        /// </summary>
        private static void WaitingTimeAlert(long waitingRoomEntryID)
        {
            if (WaitingTimeExceedEvent != null) WaitingTimeExceedEvent(waitingRoomEntryID);
        }

        /// <summary>
        /// With false this does nothing. With true it ends and removes the timers whose entry ids
        /// no longer appear in any room.
        /// </summary>
        private static void RefreshWaitingRoomList(bool refreshTrackingList)
        {
            if (refreshTrackingList) FindDeadTrackingEntries();
        }

        private static void CleanWaitingRoomEntries()
        {
        }

        /// <summary>
        /// Compares ids, not object references, so a different instance with the same
        /// WaitingRoomEntryID counts as tracked.
        /// </summary>
        private static bool IsTracking(Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry entry)
        {
            foreach (WRTimer wrt in _RunningTimers)
            {
                if (wrt.TrackedEntryId == entry.WaitingRoomEntryID) return true;
            }
            return false;
        }

        /// <summary>
        /// A timer survives only if some entry in some room has its id, so when _WaitingRooms is
        /// empty every timer is ended and removed. aliveList can hold the same timer several times,
        /// which Contains handles.
        /// </summary>
        private static void FindDeadTrackingEntries()
        {
            List<WRTimer> aliveList = new List<WRTimer>();

            foreach (WRTimer wrt in _RunningTimers)
            {
                foreach (Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom wr in _WaitingRooms)
                {
                    foreach (Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoomEntry entry in wr.WaitingRoomEntries)
                    {
                        if (entry.WaitingRoomEntryID == wrt.TrackedEntryId) aliveList.Add(wrt);
                    }
                }
            }

            // This foreach runs over a copy, because removing from _RunningTimers while
            // enumerating it throws InvalidOperationException.
            foreach (WRTimer wrt in new List<WRTimer>(_RunningTimers))
            {
                if (!aliveList.Contains(wrt))
                {
                    wrt.EndTracking();
                    _RunningTimers.Remove(wrt);
                }
            }
        }
        #endregion

        #region Private Members
        private static List<Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom> _WaitingRooms = new List<Dorrezo.Evlerio.Beo.PatientManagement.WaitingRoom>();
        /// <summary>
        /// Default wait in minutes, used when TrackWaitingTime gets a negative time.
        /// </summary>
        private static int _TimeLimit = 60;
        /// <summary>
        /// Holds at most one timer per entry id when timers are added through TrackWaitingTime,
        /// since it checks IsTracking first.
        /// </summary>
        private static List<WRTimer> _RunningTimers = new List<WRTimer>();
        private static bool _IsInitialized = false;
        #endregion
    }
}
