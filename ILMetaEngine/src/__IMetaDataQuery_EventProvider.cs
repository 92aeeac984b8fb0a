/*
 * Bridges .NET event subscriptions to a COM connection point that carries two events, SQL progress
 * percentages and engine errors. Each add creates a sink helper, advises it on the connection
 * point and keeps it together with its cookie. Each remove unadvises and drops the first helper
 * that holds an equal delegate. The connection point is looked up lazily on the first add and
 * released when the last helper is removed or on Dispose, and all of these paths lock on the
 * provider instance.
 */
namespace ILMetaEngine
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;
    using System.Collections;

    internal sealed partial class __IMetaDataQuery_EventProvider : __IMetaDataQuery_Event, IDisposable
    {
        /// <summary>
        /// The constructor sets this field, and Init needs it before any event can be added.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per subscribed delegate, in subscription order. It is null before
        /// the first add and again after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means there is no live connection, and add checks this to decide whether Init must
        /// run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface by its interface id and starts an
        /// empty helper list; both callers run it under the lock.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point;
            Guid guid;
            // These sixteen bytes make up the interface id passed to FindConnectionPoint.
            byte[] pBytes = new byte[0x10];
            pBytes[0] = 0x66;
            pBytes[1] = 0xe3;
            pBytes[2] = 0x65;
            pBytes[3] = 0xb8;
            pBytes[4] = 0;
            pBytes[5] = 0xa4;
            pBytes[6] = 11;
            pBytes[7] = 0x42;
            pBytes[8] = 0x94;
            pBytes[9] = 0xe1;
            pBytes[10] = 0xd3;
            pBytes[11] = 70;
            pBytes[12] = 0xbd;
            pBytes[13] = 0x5c;
            pBytes[14] = 0x7c;
            pBytes[15] = 4;
            guid = new Guid(pBytes);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public event __IMetaDataQuery_SQLProgressPercentEventHandler SQLProgressPercent
        {
            add
            {
                // Locking on the provider serializes add, remove and Dispose, so the list and the
                // connection point are never seen half-updated.
                Monitor.Enter(this);
                try
                {
                    // This is the first subscription, or the first one after the last remove or
                    // Dispose released the point, so the point is found again and a fresh list is
                    // started.
                    if (null == this.m_ConnectionPoint)
                    {
                        this.Init();
                    }
                    // Each delegate gets its own sink and its own advise, so subscribing the same
                    // handler twice gives two sinks and two callbacks per event.
                    __IMetaDataQuery_SinkHelper helper = new __IMetaDataQuery_SinkHelper();
                    int pdwCookie = 0;
                    // Advise returns the cookie that identifies this sink, and it is kept on the
                    // helper because Unadvise needs it on removal.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SQLProgressPercentDelegate = value;
                    // The helper is stored only after Advise succeeds, so if Advise throws, no
                    // entry is kept.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (null != this.m_aEventSinkHelpers)
                    {
                        // count is taken before removal, so count <= 1 below means the list held
                        // only the helper being removed.
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < this.m_aEventSinkHelpers.Count)
                        {
                            do
                            {
                                __IMetaDataQuery_SinkHelper helper = (__IMetaDataQuery_SinkHelper) this.m_aEventSinkHelpers[index];
                                // Only helpers created by this event's add carry this delegate, so
                                // error-event helpers are skipped. Delegates compare equal when
                                // their target and method match.
                                if ((null != helper.m_SQLProgressPercentDelegate) && helper.m_SQLProgressPercentDelegate.Equals(value))
                                {
                                    // Only the first match is removed, so a handler added twice
                                    // must be removed twice.
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        // With no sinks left, the connection point is released and
                                        // both fields are cleared, so the next add runs Init
                                        // again.
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    return;
                                }
                                // A remove for a delegate that is not subscribed walks the whole
                                // list and changes nothing.
                                index++;
                            }
                            while (index < this.m_aEventSinkHelpers.Count);
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Follows the same scheme as SQLProgressPercent but sets the helper's error delegate
        /// instead. Both events share one list and one connection point.
        /// </summary>
        public event __IMetaDataQuery_EngineRaiseErrorEventHandler EngineRaiseError
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (null == this.m_ConnectionPoint)
                    {
                        this.Init();
                    }
                    __IMetaDataQuery_SinkHelper helper = new __IMetaDataQuery_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_EngineRaiseErrorDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (null != this.m_aEventSinkHelpers)
                    {
                        // As above, taking count before removal lets the last helper of either
                        // event release the shared connection point.
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if (0 < this.m_aEventSinkHelpers.Count)
                        {
                            do
                            {
                                __IMetaDataQuery_SinkHelper helper = (__IMetaDataQuery_SinkHelper) this.m_aEventSinkHelpers[index];
                                if ((null != helper.m_EngineRaiseErrorDelegate) && helper.m_EngineRaiseErrorDelegate.Equals(value))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if (count <= 1)
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    return;
                                }
                                index++;
                            }
                            while (index < this.m_aEventSinkHelpers.Count);
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Takes the event source's wrapper, and the cast throws if it does not implement
        /// IConnectionPointContainer. No connection is made until the first add.
        /// </summary>
        public __IMetaDataQuery_EventProvider(object RCWofConnectionPointContainer)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) RCWofConnectionPointContainer;
        }

        public void Dispose()
        {
            // Dispose runs the finalizer logic itself and then suppresses it, so cleanup happens
            // only once.
            // No finalizer is declared here, so the cleanup a tlbimp finalizer does runs inline:
            // every sink is unadvised and the connection point released.
            lock (this)
            {
                if (null != this.m_ConnectionPoint)
                {
                    // Each sink still in the list is unadvised with its cookie before the point is
                    // released. The list itself is left in place, and Init replaces it on a later
                    // add.
                    foreach (__IMetaDataQuery_SinkHelper helper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
