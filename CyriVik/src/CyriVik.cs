/*
 * Bridges a COM connection point to .NET events. The provider holds a COM object's connection
 * point container, and the first handler added makes Init look up the connection point. Each add
 * creates a sink, advises it and keeps its cookie in a list, and the server then calls the sink,
 * which forwards to its one delegate. Removing a handler unadvises its sink, and removing the last
 * sink or calling Dispose releases the connection point, so the next add starts over at Init.
 */
namespace CyriVik
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Hidden sink handed to the connection point. The provider gives each instance one cookie and
    /// sets just one of the three delegates.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IPlatformEvents_SinkHelper : _IPlatformEvents
    {
        /// <summary>
        /// Public so the provider can set the delegate after Advise; the two delegates for other
        /// events stay null.
        /// </summary>
        public _IPlatformEvents_OnLogMessageEventHandler m_OnLogMessageDelegate = null;
        public _IPlatformEvents_OnConnectionProgressEventHandler m_OnConnectionProgressDelegate = null;
        public _IPlatformEvents_OnConnectorEventEventHandler m_OnConnectorEventDelegate = null;
        /// <summary>
        /// Cookie returned by Advise, needed later to Unadvise this sink.
        /// </summary>
        public int m_dwCookie = 0;

        internal _IPlatformEvents_SinkHelper()
        {
        }

        /// <summary>
        /// The connection point calls every advised sink, so sinks made for other events also
        /// receive this call and ignore it because their log delegate is null.
        /// </summary>
        public void OnLogMessage(int severity, string message)
        {
            if(m_OnLogMessageDelegate != null)
                m_OnLogMessageDelegate(severity, message);
        }
        /// <summary>
        /// Returns the handler's answer, or false when this sink has no progress handler, which is
        /// what sinks made for the other two events send back.
        /// </summary>
        public bool OnConnectionProgress(dorrezoConnectionStatus status)
        {
            if (m_OnConnectionProgressDelegate != null)
                return m_OnConnectionProgressDelegate(status);
            else
                return false;
        }
        /// <summary>
        /// Forwards to the handler if this sink has one; otherwise the call is ignored.
        /// </summary>
        public void OnConnectorEvent(dorrezoConnectorEventType eventType, ConnectorEvent evt)
        {
            if (m_OnConnectorEventDelegate != null)
                m_OnConnectorEventDelegate(eventType, evt);
        }
    }

    /// <summary>
    /// Event provider behind _IPlatformEvents_Event. Add, remove and Dispose all lock the instance,
    /// so the sink list and the connection point change together.
    /// </summary>
    internal sealed class _IPlatformEvents_EventProvider : _IPlatformEvents_Event, IDisposable
    {
        // Connection point container object for IPlatformEvents
        private IConnectionPointContainer m_ConnectionPointContainer;
        // ArrayList to store active Sinks
        private System.Collections.ArrayList m_aEventSinkHelpers = null;
        /// <summary>
        /// Null until the first add calls Init, and null again after the last sink is removed or
        /// Dispose runs; each add checks it to decide whether to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint = null;

        /// <summary>
        /// The cast throws InvalidCastException here if the object does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public _IPlatformEvents_EventProvider (Object pContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Looks up the connection point for the event interface id and starts an empty sink list;
        /// callers hold the lock and call it only when the connection point is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            Guid tmpIID = new Guid(0xba8e4312u, 0x7f7b, 0x42f1, 170, 58, 251, 117, 69, 244, 116, 203);
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = (IConnectionPoint) tmpConnectionPoint;
            // The list is made after the lookup, so if FindConnectionPoint throws, the connection
            // point stays null and the next add tries Init again.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call gets its own sink and cookie, so adding the same handler twice advises two
        /// sinks and the handler runs twice per event.
        /// </summary>
        public void add_OnLogMessage(_IPlatformEvents_OnLogMessageEventHandler eventSink)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) Init();
                _IPlatformEvents_SinkHelper tmpSinkHelper = new _IPlatformEvents_SinkHelper();
                Int32 tmpCookie = 0;
                // If Advise throws, the sink is never stored. A call that arrives before the
                // delegate is set finds it null and is dropped.
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnLogMessageDelegate = eventSink;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Unadvises the first sink whose log delegate equals the given one; nothing happens if
        /// none matches or nothing was ever added.
        /// </summary>
        public void remove_OnLogMessage(_IPlatformEvents_OnLogMessageEventHandler eventSink)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 tmpIndex = 0;
                    // Count is read once, and the loop breaks right after RemoveAt, so the
                    // shrinking list is never indexed past its end.
                    Int32 tmpCount = m_aEventSinkHelpers.Count;
                    while (tmpIndex < tmpCount)
                    {
                        _IPlatformEvents_SinkHelper tmpSinkHelper = (_IPlatformEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
                        // Delegate Equals compares target and methods, so a new but equal delegate
                        // instance matches.
                        if (tmpSinkHelper.m_OnLogMessageDelegate != null && tmpSinkHelper.m_OnLogMessageDelegate.Equals(eventSink))
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // tmpCount is the size before removal. With one log handler, tmpCount
                            // is 1, the list becomes empty, and the connection point is released.
                            if (tmpCount == 1)
                            {
                                // dont need this anymore, release the connection point
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        tmpIndex++;
                    }    
                }
            }
        }

        /// <summary>
        /// Same pattern as add_OnLogMessage, but the sink carries only the progress delegate.
        /// </summary>
        public void add_OnConnectionProgress(_IPlatformEvents_OnConnectionProgressEventHandler eventSink)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) Init();
                _IPlatformEvents_SinkHelper tmpSinkHelper = new _IPlatformEvents_SinkHelper();
                Int32 tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnConnectionProgressDelegate = eventSink;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        public void remove_OnConnectionProgress(_IPlatformEvents_OnConnectionProgressEventHandler eventSink)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 tmpIndex = 0;
                    Int32 tmpCount = m_aEventSinkHelpers.Count;
                    while (tmpIndex < tmpCount)
                    {
                        _IPlatformEvents_SinkHelper tmpSinkHelper = (_IPlatformEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
                        if (tmpSinkHelper.m_OnConnectionProgressDelegate != null && tmpSinkHelper.m_OnConnectionProgressDelegate.Equals(eventSink))
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // With one progress sink and one log sink, removing the progress sink
                            // sees tmpCount 2 and keeps the connection point; removing the log
                            // sink afterwards sees 1 and releases it.
                            if (tmpCount == 1)
                            {
                                // dont need this anymore, release the connection point
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        tmpIndex++;
                    }    
                }
            }
        }

        /// <summary>
        /// Same pattern; only the connector delegate is set on the new sink.
        /// </summary>
        public void add_OnConnectorEvent(_IPlatformEvents_OnConnectorEventEventHandler eventSink)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) Init();
                _IPlatformEvents_SinkHelper tmpSinkHelper = new _IPlatformEvents_SinkHelper();
                Int32 tmpCookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnConnectorEventDelegate = eventSink;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first sink whose connector delegate matches. The connection point is
        /// released when that was the last sink of any event.
        /// </summary>
        public void remove_OnConnectorEvent(_IPlatformEvents_OnConnectorEventEventHandler eventSink)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Int32 tmpIndex = 0;
                    Int32 tmpCount = m_aEventSinkHelpers.Count;
                    while (tmpIndex < tmpCount)
                    {
                        _IPlatformEvents_SinkHelper tmpSinkHelper = (_IPlatformEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
                        if (tmpSinkHelper.m_OnConnectorEventDelegate != null && tmpSinkHelper.m_OnConnectorEventDelegate.Equals(eventSink))
                        {
                            m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (tmpCount == 1)
                            {
                                // dont need this anymore, release the connection point
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        tmpIndex++;
                    }    
                }
            }
        }

        // C# cannot let the add_/remove_ methods above stand as the interface's event accessors
        // themselves, so the accessors hand on to them.
        event _IPlatformEvents_OnLogMessageEventHandler _IPlatformEvents_Event.OnLogMessage
        {
            add { add_OnLogMessage(value); }
            remove { remove_OnLogMessage(value); }
        }

        /// <summary>
        /// Like OnLogMessage, implemented explicitly, so it is reachable only through an
        /// _IPlatformEvents_Event reference.
        /// </summary>
        event _IPlatformEvents_OnConnectionProgressEventHandler _IPlatformEvents_Event.OnConnectionProgress
        {
            add { add_OnConnectionProgress(value); }
            remove { remove_OnConnectionProgress(value); }
        }

        event _IPlatformEvents_OnConnectorEventEventHandler _IPlatformEvents_Event.OnConnectorEvent
        {
            add { add_OnConnectorEvent(value); }
            remove { remove_OnConnectorEvent(value); }
        }

        /// <summary>
        /// Unadvises any remaining sinks, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            lock(this)
            {
                try
                {
                    // Null when no sink remains or none was ever added, so nothing is unadvised.
                    if (m_ConnectionPoint != null)
                    {
                        foreach (_IPlatformEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                    // A COM server that is already gone cannot be unadvised; it is released anyway.
                }
                finally
                {
                    // Cleared in finally, so a later add runs Init and builds a fresh connection
                    // point and list.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // A second Dispose finds the connection point null and only clears the fields again.
            GC.SuppressFinalize(this);
        }
    }
}
