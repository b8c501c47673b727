/*
 * Bridges a COM object's outgoing events to .NET delegates using the COM connection-point
 * protocol. The constructor keeps the source object as an IConnectionPointContainer and does
 * nothing else. The first add_ call runs Init, which looks up the connection point and creates the
 * helper list. Each add_ method advises a new _DPrineDexEvents_SinkHelper that carries just that
 * one handler and its cookie. Each remove_ method unadvises the first helper whose matching
 * delegate equals the handler. Removing the only remaining helper releases the connection point
 * and nulls both fields, so the next add_ connects again through Init; every add_ and remove_
 * serializes on a lock on the provider instance.
 */
using System;

namespace FennoTro
{
    internal sealed partial class _DPrineDexEvents_EventProvider : _DPrineDexEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never reassigned. Init queries it whenever the
        /// connection point has to be acquired again, so it must stay usable for the whole life of
        /// the provider.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one entry per successful add_ call, across every event, in subscription order. It
        /// is null before the first add_ and again after the last helper is removed, and remove_
        /// methods treat null as nothing subscribed. Its Count, read before a removal, decides when
        /// the connection point is let go.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means disconnected, and every add_ calls Init when it sees null. Init sets it, and
        /// only a remove_ that takes out the final helper clears it, right after ReleaseComObject.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Acquires the connection point for the GUID below and starts an empty helper list. It is
        /// called only from add_ methods, under the lock, when m_ConnectionPoint is null, so a
        /// provider that was fully released reconnects on its next subscription. If
        /// FindConnectionPoint throws, neither field changes and the next add_ simply tries again.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pPoint = null;
            // Retrives the Guid for the coclass's default source interface.
            System.Guid g = new System.Guid(0x1193E196, 0x1EDF, 0x4F7E, 0xB4, 0x84, 0xAE, 0x7F, 0x79, 0x77, 0xBF, 0xEF);
            // The interop signature takes the GUID by ref and returns the connection point through
            // the out parameter.
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pPoint);
            // Assigned only after the lookup has returned, so a failed lookup leaves the provider
            // still marked as disconnected.
            m_ConnectionPoint = pPoint;
            // On every path through these methods the list is already null when Init runs: at
            // construction, and after the teardown branch of a remove_. No recorded helper is
            // discarded here.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes a handler by registering a brand-new sink helper with the COM source, so each
        /// call costs one Advise and one list entry. Adding the same handler twice produces two
        /// helpers with two cookies, and remove_UpgradeProgress must then be called twice to drop
        /// both registrations.
        /// </summary>
        public void add_UpgradeProgress(_DPrineDexEvents_UpgradeProgressEventHandler handler)
        {
            // The lock on this instance makes the null check, Init, Advise and the list add one
            // step relative to every other add_ and remove_ here. Two threads subscribing at once
            // therefore cannot both run Init or interleave their list updates.
            lock (this)
            {
                // Lazy connect: the first subscription, or the first one after the last helper was
                // removed, goes through Init.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                // Advise hands the helper to the COM source as its sink and returns the cookie
                // that names this registration, which remove_ needs for Unadvise. If Advise
                // throws, the helper never reaches the list.
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // Only m_UpgradeProgressDelegate is assigned on this helper, and
                // remove_UpgradeProgress matches on that field alone.
                oSinkHelper.m_UpgradeProgressDelegate = handler;
                // Recording the helper is what lets a later remove_ find it, and it counts toward
                // keeping the connection point alive.
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Unsubscribes one registration of the handler. The scan starts at index 0 and stops at
        /// the first helper whose m_UpgradeProgressDelegate is non-null and Equals the handler.
        /// Delegate equality compares target and method, so a new delegate built from the same
        /// method on the same object still matches. With no match, or a null list, nothing changes
        /// and no error is raised.
        /// </summary>
        public void remove_UpgradeProgress(_DPrineDexEvents_UpgradeProgressEventHandler handler)
        {
            lock (this)
            {
                // A null list means nothing is subscribed, either never or since the last full
                // release.
                if ((m_aEventSinkHelpers != null))
                {
                    // iCnt is the count before any removal. It bounds the loop, and below it tells
                    // whether the helper being removed is the last one of any event.
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            // Helpers added by other add_ methods sit in the same list. They never
                            // had this field assigned by their add_ call and are passed over by
                            // the check below.
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_UpgradeProgressDelegate != null) && (oSink.m_UpgradeProgressDelegate.Equals(handler))))
                            {
                                // The list entry is removed before Unadvise is called. If Unadvise
                                // throws, the helper is already out of the list when the exception
                                // leaves the lock.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Worked case: one helper for UpgradeProgress and one for
                                // FingerData give iCnt 2. Removing the UpgradeProgress helper
                                // takes this branch and keeps the connection point for FingerData;
                                // only iCnt 1 reaches the else branch.
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // The last helper is gone, so the runtime wrapper for the
                                    // connection point is released. Both fields are then nulled so
                                    // the next add_ call rebuilds them through Init.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            // The index advances only when there was no match. A match always
                            // exits with break, so the shortened list is never indexed past its
                            // end.
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same subscription path as the other add_ methods, storing the handler in
        /// m_UploadErrorDelegate. Only that field is assigned here, and remove_UploadError looks at
        /// no other field when matching.
        /// </summary>
        public void add_UploadError(_DPrineDexEvents_UploadErrorEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                // The cookie is the only handle the source gives back for this registration. It is
                // put on the helper before the helper joins the list, so any helper a remove_ can
                // find also has the cookie that Unadvise needs.
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                oSinkHelper.m_UploadErrorDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes at most one UploadError registration per call. Example: handler h added three
        /// times gives three helpers. Each call to remove_UploadError(h) takes out the earliest
        /// remaining one, so three calls are needed to unadvise all of them.
        /// </summary>
        public void remove_UploadError(_DPrineDexEvents_UploadErrorEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_UploadErrorDelegate != null) && (oSink.m_UploadErrorDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Compares against the count taken before removal. iCnt 1 means
                                // the list is now empty; any larger value means some helper, for
                                // this event or any other, still needs the connection point.
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Registers a DownloadAudioProgress handler. A fresh provider and one whose last helper
        /// was removed both have m_ConnectionPoint null, so the check below covers both.
        /// </summary>
        public void add_DownloadAudioProgress(_DPrineDexEvents_DownloadAudioProgressEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                // The out cookie starts at 0 and Advise overwrites it. The helper object passed
                // here is the sink the source calls back into.
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                oSinkHelper.m_DownloadAudioProgressDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Looks for the first helper whose m_DownloadAudioProgressDelegate equals the handler.
        /// Helpers from other add_ methods are stepped over, so the scan grows with the total
        /// number of subscriptions across all events.
        /// </summary>
        public void remove_DownloadAudioProgress(_DPrineDexEvents_DownloadAudioProgressEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_DownloadAudioProgressDelegate != null) && (oSink.m_DownloadAudioProgressDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Reached only when this was the sole helper left. For
                                    // example, after subscribing one DownloadAudioProgress handler
                                    // and removing it, the connection point is released, and a
                                    // later add_ of any event reconnects.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a DownloadAudioFileName handler with its own sink helper and cookie.
        /// Subscriptions to different events never share a helper, so a successful call grows the
        /// list by exactly one.
        /// </summary>
        public void add_DownloadAudioFileName(_DPrineDexEvents_DownloadAudioFileNameEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // Only m_DownloadAudioFileNameDelegate is filled in, and
                // remove_DownloadAudioFileName finds this helper by that field alone.
                oSinkHelper.m_DownloadAudioFileNameDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Reverses one add_DownloadAudioFileName call. A null handler matches nothing, because
        /// Equals with null returns false, so passing null changes nothing. A helper added with a
        /// null handler has a null field and is skipped by this method.
        /// </summary>
        public void remove_DownloadAudioFileName(_DPrineDexEvents_DownloadAudioFileNameEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_DownloadAudioFileNameDelegate != null) && (oSink.m_DownloadAudioFileNameDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise uses the cookie saved at subscription time, ending the
                                // source's connection to this particular helper.
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Registers a FingerData handler, kept apart from FingerDataString. Subscribing to both
        /// creates two helpers, and removing one leaves the other connected.
        /// </summary>
        public void add_FingerData(_DPrineDexEvents_FingerDataEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                // Advise runs inside the lock, so the cookie and helper are in the list before any
                // concurrent remove_ can scan it.
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                oSinkHelper.m_FingerDataDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes the first FingerData registration equal to the handler. A delegate that wraps a
        /// different method or a different target object does not match, and then nothing is
        /// removed.
        /// </summary>
        public void remove_FingerData(_DPrineDexEvents_FingerDataEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_FingerDataDelegate != null) && (oSink.m_FingerDataDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Worked case: the list holds [FingerData h, FingerDataString g],
                                // so iCnt is 2. Removing h takes this branch, leaving one helper
                                // and the connection point open for g.
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a FingerDataString handler through the same lazy-connect and Advise sequence
        /// as the other add_ methods. The lock is held across Init, so only one caller can create
        /// the connection point.
        /// </summary>
        public void add_FingerDataString(_DPrineDexEvents_FingerDataStringEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // The handler goes into m_FingerDataStringDelegate, the field
                // remove_FingerDataString later compares against.
                oSinkHelper.m_FingerDataStringDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Detaches one FingerDataString subscription. Continuing the FingerData example, if g is
        /// the only helper left, iCnt is 1 and this removal also releases the connection point.
        /// </summary>
        public void remove_FingerDataString(_DPrineDexEvents_FingerDataStringEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_FingerDataStringDelegate != null) && (oSink.m_FingerDataStringDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // After this the provider holds no connection point.
                                    // m_ConnectionPointContainer is kept, which is what lets Init
                                    // run again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Adds a RegionDashShipAlarm handler. Each helper keeps its own cookie, so several
        /// registrations of this event stay removable one at a time.
        /// </summary>
        public void add_RegionDashShipAlarm(_DPrineDexEvents_RegionDashShipAlarmEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // Set on a helper that Advise has already accepted. The list add follows, so the
                // helper becomes findable only once both its cookie and its delegate are set.
                oSinkHelper.m_RegionDashShipAlarmDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Finds and unadvises the earliest RegionDashShipAlarm helper whose delegate Equals the
        /// handler. Later duplicates of the same handler stay advised.
        /// </summary>
        public void remove_RegionDashShipAlarm(_DPrineDexEvents_RegionDashShipAlarmEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_RegionDashShipAlarmDelegate != null) && (oSink.m_RegionDashShipAlarmDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // iCnt was read before RemoveAt. With two helpers it is still 2
                                // here, even though only one remains.
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a VideoRawData handler. Construction only stores the container, so no setup
        /// call is needed first; this call connects on demand.
        /// </summary>
        public void add_VideoRawData(_DPrineDexEvents_VideoRawDataEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                // If Advise throws, the exception leaves the lock with the list unchanged, so the
                // list holds only registrations the source accepted.
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                oSinkHelper.m_VideoRawDataDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes one VideoRawData subscription. The do-while runs only when iCnt is above 0, and
        /// that guard also skips a list that is non-null but empty, which is left after Init when
        /// an Advise call threw.
        /// </summary>
        public void remove_VideoRawData(_DPrineDexEvents_VideoRawDataEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_VideoRawDataDelegate != null) && (oSink.m_VideoRawDataDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    // Nulling the field makes the next add_ call see a
                                    // disconnected provider and go through Init again.
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Registers a DownloadProgress handler on a new helper. There is no check for an existing
        /// identical subscription, so duplicates accumulate.
        /// </summary>
        public void add_DownloadProgress(_DPrineDexEvents_DownloadProgressEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                oSinkHelper.m_DownloadProgressDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Undoes one add_DownloadProgress. Example: list [DownloadProgress a, UploadError b,
        /// DownloadProgress a]. The scan stops at index 0, and the copy of a at index 2 stays
        /// advised.
        /// </summary>
        public void remove_DownloadProgress(_DPrineDexEvents_DownloadProgressEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            // The null test comes first because Equals would otherwise be called
                            // on a null field and throw.
                            if (((oSink.m_DownloadProgressDelegate != null) && (oSink.m_DownloadProgressDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an UpdateProgress handler. DownloadProgress and UpgradeProgress each have
        /// their own delegate field on the helper, so this subscription is separate from both.
        /// </summary>
        public void add_UpdateProgress(_DPrineDexEvents_UpdateProgressEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                // The cookie belongs to this one registration. Under the connection-point protocol
                // it identifies the connection, so two subscriptions of the same handler get
                // different cookies.
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                oSinkHelper.m_UpdateProgressDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes one UpdateProgress registration. If it was the only helper of any kind, the
        /// connection point is torn down as well.
        /// </summary>
        public void remove_UpdateProgress(_DPrineDexEvents_UpdateProgressEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_UpdateProgressDelegate != null) && (oSink.m_UpdateProgressDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // ReleaseComObject drops the runtime wrapper's reference to
                                    // the connection point. The field is cleared right after, so
                                    // nothing here uses the released wrapper.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Adds a DeviceOnOffLineMsg handler. The whole sequence runs under the same lock as every
        /// remove_, so a subscription cannot interleave with a full teardown.
        /// </summary>
        public void add_DeviceOnOffLineMsg(_DPrineDexEvents_DeviceOnOffLineMsgEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                // Advise always goes to the current connection point. After a teardown, that is
                // the one Init has just created, not the released one.
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                oSinkHelper.m_DeviceOnOffLineMsgDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Detaches a DeviceOnOffLineMsg handler registered earlier. When nothing matches, the loop
        /// runs to iCnt and exits without touching the connection point.
        /// </summary>
        public void remove_DeviceOnOffLineMsg(_DPrineDexEvents_DeviceOnOffLineMsgEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_DeviceOnOffLineMsgDelegate != null) && (oSink.m_DeviceOnOffLineMsgDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Both branches end in break. Only one helper is removed per call,
                                // and the loop never continues over the shortened list.
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a DeviceRecInfoMsg handler. Like every add_ here it returns nothing; a
        /// failure in Init or Advise reaches the caller as an exception.
        /// </summary>
        public void add_DeviceRecInfoMsg(_DPrineDexEvents_DeviceRecInfoMsgEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // The helper's m_DeviceRecInfoMsgDelegate is the link between this registration
                // and remove_DeviceRecInfoMsg.
                oSinkHelper.m_DeviceRecInfoMsgDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Walks the shared list for the first DeviceRecInfoMsg match. Example: three helpers with
        /// the match at index 1. i goes 0 then 1, the entry is removed and unadvised, and the loop
        /// breaks.
        /// </summary>
        public void remove_DeviceRecInfoMsg(_DPrineDexEvents_DeviceRecInfoMsgEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_DeviceRecInfoMsgDelegate != null) && (oSink.m_DeviceRecInfoMsgDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Reached only with iCnt 1. The list is set to null rather
                                    // than left empty, so remove_ calls made before the next add_
                                    // stop at the null check.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Registers a DeviceGPSInfo handler by advising a fresh helper and keeping it for later
        /// lookup by the matching remove_.
        /// </summary>
        public void add_DeviceGPSInfo(_DPrineDexEvents_DeviceGPSInfoEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                // Cookie 0 is only the initial value; Advise replaces it before it is stored.
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                oSinkHelper.m_DeviceGPSInfoDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Unsubscribes the first matching DeviceGPSInfo handler. Other DeviceGPSInfo handlers, and
        /// helpers for every other event, remain advised.
        /// </summary>
        public void remove_DeviceGPSInfo(_DPrineDexEvents_DeviceGPSInfoEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            // The null check comes first so that Equals is never called on an
                            // unset field.
                            if (((oSink.m_DeviceGPSInfoDelegate != null) && (oSink.m_DeviceGPSInfoDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a DeviceExceptionMsg handler. Each successful add_ adds one helper and each
        /// matched remove_ takes one away, so the list length equals the number of live
        /// subscriptions across all events.
        /// </summary>
        public void add_DeviceExceptionMsg(_DPrineDexEvents_DeviceExceptionMsgEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                oSinkHelper.m_DeviceExceptionMsgDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes one DeviceExceptionMsg subscription. Example: a list with one helper gives iCnt
        /// 1; the match is at index 0, RemoveAt empties the list, Unadvise runs, and the else
        /// branch releases the connection point.
        /// </summary>
        public void remove_DeviceExceptionMsg(_DPrineDexEvents_DeviceExceptionMsgEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_DeviceExceptionMsgDelegate != null) && (oSink.m_DeviceExceptionMsgDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // The release comes after Unadvise, so the cookie is handed
                                    // back while the connection point is still held.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Adds a ServerConnectMsg handler, connecting first if the provider is currently
        /// disconnected.
        /// </summary>
        public void add_ServerConnectMsg(_DPrineDexEvents_ServerConnectMsgEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // Assigned after the cookie and before the list add, so every helper in the list
                // carries both.
                oSinkHelper.m_ServerConnectMsgDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Removes the earliest ServerConnectMsg helper whose delegate Equals the handler, then
        /// unadvises it using its cookie.
        /// </summary>
        public void remove_ServerConnectMsg(_DPrineDexEvents_ServerConnectMsgEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_ServerConnectMsgDelegate != null) && (oSink.m_ServerConnectMsgDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    // With iCnt above 1 the connection point stays, even if no
                                    // ServerConnectMsg subscription is left, because helpers for
                                    // other events may still be in the list.
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a TransRS232Msg handler. TransRS485Msg stores its handlers in a different
        /// field, so the two events are tracked separately.
        /// </summary>
        public void add_TransRS232Msg(_DPrineDexEvents_TransRS232MsgEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                oSinkHelper.m_TransRS232MsgDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }


        /// <summary>
        /// Removes one TransRS232Msg registration. A TransRS485Msg handler cannot remove it: the
        /// delegate types differ and the scan reads only m_TransRS232MsgDelegate.
        /// </summary>
        public void remove_TransRS232Msg(_DPrineDexEvents_TransRS232MsgEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_TransRS232MsgDelegate != null) && (oSink.m_TransRS232MsgDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // This is the teardown on the last helper, using the same
                                    // three-step release as every other remove_: release the
                                    // wrapper, null the connection point, null the list.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Registers an RButtonDown handler. Mouse events and device events share one connection
        /// point and one list in this provider.
        /// </summary>
        public void add_RButtonDown(_DPrineDexEvents_RButtonDownEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                // One Advise per handler: ten RButtonDown subscriptions mean ten helpers and ten
                // cookies on the same connection point.
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                oSinkHelper.m_RButtonDownDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes one RButtonDown handler. An unknown handler leaves both the list and the
        /// connection untouched.
        /// </summary>
        public void remove_RButtonDown(_DPrineDexEvents_RButtonDownEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            // Delegate Equals compares invocation lists, so a multicast handler
                            // matches only another delegate with the same targets and methods in
                            // the same order.
                            if (((oSink.m_RButtonDownDelegate != null) && (oSink.m_RButtonDownDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a DeviceOBD2Msg handler: connect lazily, Advise, then record the helper with
        /// its cookie.
        /// </summary>
        public void add_DeviceOBD2Msg(_DPrineDexEvents_DeviceOBD2MsgEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                oSinkHelper.m_DeviceOBD2MsgDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Removes one DeviceOBD2Msg subscription. Each call costs a linear scan of the shared list
        /// plus one Unadvise.
        /// </summary>
        public void remove_DeviceOBD2Msg(_DPrineDexEvents_DeviceOBD2MsgEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_DeviceOBD2MsgDelegate != null) && (oSink.m_DeviceOBD2MsgDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Example: five helpers with the match at index 3. iCnt is 5, so
                                // the connection point stays and four helpers remain.
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Registers a DeviceIOMsg handler on a new helper. The list and connection point are
        /// shared with every other event.
        /// </summary>
        public void add_DeviceIOMsg(_DPrineDexEvents_DeviceIOMsgEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // Only this event's delegate field is set on the helper.
                oSinkHelper.m_DeviceIOMsgDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first DeviceIOMsg helper whose stored delegate Equals the handler.
        /// </summary>
        public void remove_DeviceIOMsg(_DPrineDexEvents_DeviceIOMsgEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_DeviceIOMsgDelegate != null) && (oSink.m_DeviceIOMsgDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // If Unadvise throws here, the helper has already left the list
                                // and the teardown branch below is skipped for this call.
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a DeviceGSensorMsg handler. When m_ConnectionPoint is null, Init rebuilds
        /// both the connection point and the list before Advise.
        /// </summary>
        public void add_DeviceGSensorMsg(_DPrineDexEvents_DeviceGSensorMsgEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                // Advise must come before the list add. A helper in the list without a valid
                // cookie could not be unadvised by remove_DeviceGSensorMsg.
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                oSinkHelper.m_DeviceGSensorMsgDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Undoes one DeviceGSensorMsg subscription. The same handler subscribed again later is a
        /// separate helper, and this call touches only the earliest one.
        /// </summary>
        public void remove_DeviceGSensorMsg(_DPrineDexEvents_DeviceGSensorMsgEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_DeviceGSensorMsgDelegate != null) && (oSink.m_DeviceGSensorMsgDelegate.Equals(handler))))
                            {
                                // RemoveAt shifts later entries down by one. Because the loop
                                // breaks right after, the shift never causes a helper to be
                                // skipped.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Adds a DeviceAlarmMsg handler. This is distinct from RegionDashShipAlarm and the
        /// EfGpsAlarm events, which have their own delegate fields and their own add_ and remove_
        /// methods.
        /// </summary>
        public void add_DeviceAlarmMsg(_DPrineDexEvents_DeviceAlarmMsgEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                // A failed Advise leaves this helper unreferenced. Nothing was added to the list,
                // so nothing needs undoing.
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                oSinkHelper.m_DeviceAlarmMsgDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }


        }
        /// <summary>
        /// Removes one DeviceAlarmMsg registration. It has no effect if the handler was only
        /// subscribed to a different alarm event.
        /// </summary>
        public void remove_DeviceAlarmMsg(_DPrineDexEvents_DeviceAlarmMsgEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_DeviceAlarmMsgDelegate != null) && (oSink.m_DeviceAlarmMsgDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Executed only when this DeviceAlarmMsg helper was the final
                                    // entry of any kind. The connection point is released and the
                                    // provider returns to its freshly constructed state.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Registers a ConvertProgress handler with its own sink helper and cookie.
        /// </summary>
        public void add_ConvertProgress(_DPrineDexEvents_ConvertProgressEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // Matching in remove_ConvertProgress reads this field only.
                oSinkHelper.m_ConvertProgressDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes the first ConvertProgress helper whose delegate Equals the handler, then
        /// unadvises its cookie.
        /// </summary>
        public void remove_ConvertProgress(_DPrineDexEvents_ConvertProgressEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_ConvertProgressDelegate != null) && (oSink.m_ConvertProgressDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Example: [ConvertProgress c] alone gives iCnt 1, so the else
                                // branch runs. [ConvertProgress c, SEIInfo s] gives iCnt 2, so
                                // this branch keeps the connection.
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an SEIInfo handler. Like the other add_ methods, it does not check whether
        /// the handler is already subscribed.
        /// </summary>
        public void add_SEIInfo(_DPrineDexEvents_SEIInfoEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                // The helper itself, not the handler, is what the source receives. The handler is
                // reached only through the helper's m_SEIInfoDelegate field.
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                oSinkHelper.m_SEIInfoDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes one SEIInfo subscription. Calling it on a provider that was never subscribed
        /// returns at the null check.
        /// </summary>
        public void remove_SEIInfo(_DPrineDexEvents_SEIInfoEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_SEIInfoDelegate != null) && (oSink.m_SEIInfoDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Reads the pre-removal count. For a list of one SEIInfo helper
                                // this is false, and the teardown follows.
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Registers a RecDiskLost handler, connecting on demand.
        /// </summary>
        public void add_RecDiskLost(_DPrineDexEvents_RecDiskLostEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // Stored in m_RecDiskLostDelegate, the only field remove_RecDiskLost compares.
                oSinkHelper.m_RecDiskLostDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Detaches one RecDiskLost registration. Remaining duplicates of the same handler, and
        /// other events' helpers, stay advised.
        /// </summary>
        public void remove_RecDiskLost(_DPrineDexEvents_RecDiskLostEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_RecDiskLostDelegate != null) && (oSink.m_RecDiskLostDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // The cookie read from the helper is the one Advise returned in
                                // add_RecDiskLost.
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an EfGpsAlarmOverSpeed handler. It is separate from EfGpsAlarmInOutArea, so a
        /// delegate subscribed to one is not found by the other's remove_.
        /// </summary>
        public void add_EfGpsAlarmOverSpeed(_DPrineDexEvents_EfGpsAlarmOverSpeedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // Only the over-speed delegate field is assigned on this helper.
                oSinkHelper.m_EfGpsAlarmOverSpeedDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes the first EfGpsAlarmOverSpeed helper equal to the handler, then unadvises it. If
        /// none matches, the method returns after the scan.
        /// </summary>
        public void remove_EfGpsAlarmOverSpeed(_DPrineDexEvents_EfGpsAlarmOverSpeedEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_EfGpsAlarmOverSpeedDelegate != null) && (oSink.m_EfGpsAlarmOverSpeedDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // The connection point is shared by all events, so its lifetime
                                // follows the total helper count, not the number of over-speed
                                // subscriptions.
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Adds an EfGpsAlarmInOutArea handler with a new helper, cookie and list entry.
        /// </summary>
        public void add_EfGpsAlarmInOutArea(_DPrineDexEvents_EfGpsAlarmInOutAreaEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // remove_EfGpsAlarmInOutArea finds this helper through this field.
                oSinkHelper.m_EfGpsAlarmInOutAreaDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Unsubscribes one EfGpsAlarmInOutArea handler. Example: [InOutArea x, OverSpeed y] with x
        /// removed gives iCnt 2, so only x's cookie is unadvised and the connection stays.
        /// </summary>
        public void remove_EfGpsAlarmInOutArea(_DPrineDexEvents_EfGpsAlarmInOutAreaEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_EfGpsAlarmInOutAreaDelegate != null) && (oSink.m_EfGpsAlarmInOutAreaDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // The wrapper is released only after the list has been emptied
                                    // and the last cookie unadvised.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Registers an LButtonUp handler. It is unrelated to RButtonDown's helpers apart from
        /// sharing the list.
        /// </summary>
        public void add_LButtonUp(_DPrineDexEvents_LButtonUpEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // Only m_LButtonUpDelegate is set.
                oSinkHelper.m_LButtonUpDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes one LButtonUp registration. Delegate equality decides the match, so pass the
        /// same method and target that were subscribed.
        /// </summary>
        public void remove_LButtonUp(_DPrineDexEvents_LButtonUpEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_LButtonUpDelegate != null) && (oSink.m_LButtonUpDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // True whenever other subscriptions of any event were present
                                // before this removal.
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a MouseEnter handler, connecting first if needed.
        /// </summary>
        public void add_MouseEnter(_DPrineDexEvents_MouseEnterEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // Assigned on a helper already known to the source, before the helper is listed.
                oSinkHelper.m_MouseEnterDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes the earliest MouseEnter helper matching the handler. MouseLeave subscriptions of
        /// the same delegate object are untouched.
        /// </summary>
        public void remove_MouseEnter(_DPrineDexEvents_MouseEnterEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_MouseEnterDelegate != null) && (oSink.m_MouseEnterDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise ends this one registration; other cookies on the same
                                // connection point stay valid.
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Registers a MouseLeave handler. It pairs naturally with MouseEnter but is tracked in its
        /// own field.
        /// </summary>
        public void add_MouseLeave(_DPrineDexEvents_MouseLeaveEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // This field, and no other, identifies the helper to remove_MouseLeave.
                oSinkHelper.m_MouseLeaveDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Detaches one MouseLeave subscription. With a null list the method returns at once.
        /// </summary>
        public void remove_MouseLeave(_DPrineDexEvents_MouseLeaveEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_MouseLeaveDelegate != null) && (oSink.m_MouseLeaveDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Final-helper teardown: after this, m_ConnectionPoint is null
                                    // and the next add_ of any event calls Init.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an AccState handler through a fresh sink helper.
        /// </summary>
        public void add_AccState(_DPrineDexEvents_AccStateEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // The AccState delegate field is the only one assigned.
                oSinkHelper.m_AccStateDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes one AccState registration. Each call removes at most one helper, even if several
        /// match.
        /// </summary>
        public void remove_AccState(_DPrineDexEvents_AccStateEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_AccStateDelegate != null) && (oSink.m_AccStateDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Example: three AccState helpers for the same handler give iCnt
                                // 3. The first call removes index 0 and takes this branch; the
                                // third call sees iCnt 1 and releases the connection point.
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Adds a TpmsInfo handler, with one Advise per call.
        /// </summary>
        public void add_TpmsInfo(_DPrineDexEvents_TpmsInfoEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // Stored for lookup by remove_TpmsInfo.
                oSinkHelper.m_TpmsInfoDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes the first TpmsInfo helper whose delegate Equals the handler and unadvises it.
        /// </summary>
        public void remove_TpmsInfo(_DPrineDexEvents_TpmsInfoEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            // Both conditions must hold; the null test keeps Equals from running
                            // on a null field.
                            if (((oSink.m_TpmsInfoDelegate != null) && (oSink.m_TpmsInfoDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Registers a FormatDiskProgress handler. The lock serializes it with every other
        /// subscription change on this provider.
        /// </summary>
        public void add_FormatDiskProgress(_DPrineDexEvents_FormatDiskProgressEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // Only the FormatDiskProgress field is set on the new helper.
                oSinkHelper.m_FormatDiskProgressDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Detaches one FormatDiskProgress subscription. Unknown handlers fall through the loop
        /// with no change.
        /// </summary>
        public void remove_FormatDiskProgress(_DPrineDexEvents_FormatDiskProgressEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_FormatDiskProgressDelegate != null) && (oSink.m_FormatDiskProgressDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Released here because no helper of any event remains after
                                    // this removal.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a TempratureInfo handler, with the name spelled as the event interface
        /// declares it.
        /// </summary>
        public void add_TempratureInfo(_DPrineDexEvents_TempratureInfoEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // remove_TempratureInfo compares against this field.
                oSinkHelper.m_TempratureInfoDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes one TempratureInfo registration. It stops at the first match in subscription
        /// order.
        /// </summary>
        public void remove_TempratureInfo(_DPrineDexEvents_TempratureInfoEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_TempratureInfoDelegate != null) && (oSink.m_TempratureInfoDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Pre-removal count above 1 means other helpers still hold the
                                // connection open.
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Adds a RemoteSnapMsg handler via the usual lazy connect, Advise and record sequence.
        /// </summary>
        public void add_RemoteSnapMsg(_DPrineDexEvents_RemoteSnapMsgEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // This field alone ties the helper to RemoteSnapMsg.
                oSinkHelper.m_RemoteSnapMsgDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Unsubscribes the earliest matching RemoteSnapMsg helper, unadvising it with its saved
        /// cookie.
        /// </summary>
        public void remove_RemoteSnapMsg(_DPrineDexEvents_RemoteSnapMsgEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_RemoteSnapMsgDelegate != null) && (oSink.m_RemoteSnapMsgDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                // Uses the cookie from the matching add_RemoteSnapMsg call.
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Registers a PlayFileFinished handler on a new helper.
        /// </summary>
        public void add_PlayFileFinished(_DPrineDexEvents_PlayFileFinishedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // Only m_PlayFileFinishedDelegate is assigned.
                oSinkHelper.m_PlayFileFinishedDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes one PlayFileFinished subscription; the remaining helpers keep their cookies and
        /// positions in order.
        /// </summary>
        public void remove_PlayFileFinished(_DPrineDexEvents_PlayFileFinishedEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_PlayFileFinishedDelegate != null) && (oSink.m_PlayFileFinishedDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    // The connection point stays because at least one other helper
                                    // was present before this removal.
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a TransRS485Msg handler. Its field is distinct from TransRS232Msg's.
        /// </summary>
        public void add_TransRS485Msg(_DPrineDexEvents_TransRS485MsgEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // remove_TransRS485Msg matches on this field only.
                oSinkHelper.m_TransRS485MsgDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes one TransRS485Msg registration and tears down the connection if it was the sole
        /// helper.
        /// </summary>
        public void remove_TransRS485Msg(_DPrineDexEvents_TransRS485MsgEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_TransRS485MsgDelegate != null) && (oSink.m_TransRS485MsgDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Sole-helper case: release the wrapper, then null both fields
                                    // so Init runs on the next add_.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Adds a LocalRecordState handler with its own cookie.
        /// </summary>
        public void add_LocalRecordState(_DPrineDexEvents_LocalRecordStateEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // Only the LocalRecordState field is set.
                oSinkHelper.m_LocalRecordStateDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes the first LocalRecordState helper equal to the handler. A second subscription of
        /// the same handler needs a second call.
        /// </summary>
        public void remove_LocalRecordState(_DPrineDexEvents_LocalRecordStateEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_LocalRecordStateDelegate != null) && (oSink.m_LocalRecordStateDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Example: [LocalRecordState r, NetworkState n], removing r: iCnt
                                // 2, break, and n keeps the connection.
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Registers a NetworkState handler, connecting lazily under the lock.
        /// </summary>
        public void add_NetworkState(_DPrineDexEvents_NetworkStateEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // Stored where remove_NetworkState will look for it.
                oSinkHelper.m_NetworkStateDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Continuing the example above, removing n when it is the only helper gives iCnt 1 and
        /// fully disconnects.
        /// </summary>
        public void remove_NetworkState(_DPrineDexEvents_NetworkStateEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_NetworkStateDelegate != null) && (oSink.m_NetworkStateDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // After this release the provider holds no connection point
                                    // until another add_ runs Init.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes a VideoArrived handler. It is separate from VideoRawData, which has its own
        /// field and methods.
        /// </summary>
        public void add_VideoArrived(_DPrineDexEvents_VideoArrivedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // Only m_VideoArrivedDelegate is assigned on this helper.
                oSinkHelper.m_VideoArrivedDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }


        /// <summary>
        /// Removes one VideoArrived registration. A handler subscribed only to VideoRawData is not
        /// matched here.
        /// </summary>
        public void remove_VideoArrived(_DPrineDexEvents_VideoArrivedEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_VideoArrivedDelegate != null) && (oSink.m_VideoArrivedDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Kept open when any other helper existed before this removal.
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an UploadUpdateFile handler through the shared connection point.
        /// </summary>
        public void add_UploadUpdateFile(_DPrineDexEvents_UploadUpdateFileEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DPrineDexEvents_SinkHelper oSinkHelper = new _DPrineDexEvents_SinkHelper();
                int intCookie = 0;
                m_ConnectionPoint.Advise(oSinkHelper, out intCookie);
                oSinkHelper.m_dwCookie = intCookie;
                // remove_UploadUpdateFile identifies the helper by this field.
                oSinkHelper.m_UploadUpdateFileDelegate = handler;
                m_aEventSinkHelpers.Add(oSinkHelper);
            }

        }

        /// <summary>
        /// Removes the first UploadUpdateFile helper whose delegate Equals the handler, unadvises
        /// it, and disconnects if it was the only helper.
        /// </summary>
        public void remove_UploadUpdateFile(_DPrineDexEvents_UploadUpdateFileEventHandler handler)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int iCnt = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if ((0 < iCnt))
                    {
                        do
                        {
                            _DPrineDexEvents_SinkHelper oSink =((_DPrineDexEvents_SinkHelper) (m_aEventSinkHelpers [i]));
                            if (((oSink.m_UploadUpdateFileDelegate != null) && (oSink.m_UploadUpdateFileDelegate.Equals(handler))))
                            {
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((iCnt > 1))
                                {
                                    break;
                                }
                                else
                                {
                                    // Last-helper teardown, the same as in every other remove_
                                    // method.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                            i = (i + 1);
                        }
                        while ((i < iCnt));
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the source object; no connection is made until the first add_. The cast
        /// throws InvalidCastException if the object does not expose IConnectionPointContainer. A
        /// null argument passes the cast, and the first add_ then fails inside Init.
        /// </summary>
        public _DPrineDexEvents_EventProvider(object a)        {
            m_ConnectionPointContainer =(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)a;        }

        /// <summary>
        /// Runs Finalize on this provider and then stops the garbage collector from finalizing it
        /// again. It takes no lock, unlike the add_ and remove_ methods.
        /// </summary>
        public void Dispose()         {            Finalize();            
// Called after Finalize, so if Finalize throws, the object is still registered for finalization.
System.GC.SuppressFinalize(this);        }

    }
}
