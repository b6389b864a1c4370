/*
 * Hands out SDK platform connections, one per configuration and calling thread, from a dictionary
 * shared by all pool instances. On a lookup miss it first disposes and removes entries whose
 * thread has ended, then creates a connection with the next Id. All map access happens under a
 * lock on the dictionary.
 */
using System;
using System.Collections.Generic;
using CyriVik;
using System.Threading;
using Dorrezo.Common.Diagnostics;


namespace Dorrezo.Communication.Sdk
{
    class DorrezoPlatformConnectionPool : IDisposable
    {
        private static ILog log = LogManager.GetLogger("Dorrezo.Communication.Sdk.DorrezoPlatformConnectionPool");

        /// <summary>
        /// A static int starting at zero, so the first connection gets Id 0, the second Id 1, and
        /// so on, across all pool instances.
        /// </summary>
        private static Int32 _NextConnectionId;
        /// <summary>
        /// Static, so every pool instance shares the same connections and the same _NextConnectionId.
        /// </summary>
        private static Dictionary<DorrezoPlatformConnectionLookup, DorrezoPlatformConnection> _Connections
          = new Dictionary<DorrezoPlatformConnectionLookup, DorrezoPlatformConnection>();

        public DorrezoPlatformConnection GetConnection(SdkConfiguration config)
        {
            // The current thread is part of the key, so calls from different threads never share a
            // connection, even with the same configuration.
            Thread t = Thread.CurrentThread;
            DorrezoPlatformConnectionLookup cl = new DorrezoPlatformConnectionLookup(config, t);
            return this.GetConnection(cl);
        }

        private DorrezoPlatformConnection GetConnection(DorrezoPlatformConnectionLookup cl)
        {
            DorrezoPlatformConnection connection;

            lock (_Connections)
            {
                if (_Connections.ContainsKey(cl))
                {
                    connection = _Connections[cl];
                }
                else
                {
                    // Pruning happens only when a new connection is needed; connections of
                    // finished threads stay in the map until then.
                    CheckThreads();
                    DorrezoPlatformConnection ic = new DorrezoPlatformConnection(_NextConnectionId, cl.Config);
                    // Ids come from the shared counter, so every pool instance hands out distinct Ids.
                    _NextConnectionId++;
                    _Connections.Add(cl, ic);
                    connection = ic;
                }
            }

            return connection;
        }

        private void CheckThreads()
        {
            if (_Connections.Count > 0)
            {
                // Dead keys are gathered first because removing from the dictionary while
                // enumerating its Keys would throw.
                List<DorrezoPlatformConnectionLookup> TerminatedThreadLookups = new List<DorrezoPlatformConnectionLookup>();
                foreach (DorrezoPlatformConnectionLookup cl in _Connections.Keys)
                {
                    if (!cl.thread.IsAlive)
                        TerminatedThreadLookups.Add(cl);
                }
                if (TerminatedThreadLookups.Count > 0)
                {
                    foreach (DorrezoPlatformConnectionLookup t in TerminatedThreadLookups)
                    {
                        // Removed connections are disposed and dropped from the map.
                        _Connections[t].Dispose();
                        _Connections.Remove(t);
                    }
                }
            }

        }

        #region IDisposable Members

        /// <summary>
        /// Clears the shared static map, which affects every pool instance; this runs while
        /// holding the lock.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock (_Connections)
            {
                // Each connection is disposed before the map is emptied, so later GetConnection
                // calls build fresh connections while the Id counter keeps counting.
                foreach (DorrezoPlatformConnection c in _Connections.Values)
                {
                    c.Dispose();
                }
                _Connections.Clear();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        #endregion
    }
}
