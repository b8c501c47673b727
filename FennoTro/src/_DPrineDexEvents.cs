/*
 * Declares the managed view of a COM dispatch interface through which a native component reports
 * device, download, playback, alarm and mouse notifications, along with one delegate type per
 * notification. The native side calls each method by its DispId through IDispatch, and BSTR
 * strings arrive as managed strings. The Guid has to match the interface the component fires on,
 * or no call reaches these methods. The delegates repeat every method's parameter list, so code
 * receiving a call on the interface can pass the same arguments on to a handler of the matching
 * type. The declarations share no state and put no order on the notifications.
 */
namespace FennoTro
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType(4096) is the FDispatchable flag of TypeLibTypeFlags. Because the interface is
    /// IDispatch-based, each incoming call is matched to a method by its DispId rather than by its
    /// position. Reordering the methods below therefore changes nothing, but renumbering a DispId
    /// or changing the Guid stops the matching notifications from arriving.
    /// </summary>
    [ComImport, TypeLibType(4096), Guid("1193E196-1EDF-4F7E-B484-AE7F7977BFEF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPrineDexEvents
    {
        /// <summary>
        /// Position and total come as two ints rather than a percentage. Turning them into one, for
        /// example 250 of 1000 giving 25, means computing nCurPos * 100 / nTotalSize. In int
        /// arithmetic that throws when nTotalSize is 0, and it overflows once nCurPos passes
        /// 21,474,836.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DownloadProgress([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szSaveFileName, int nErrCode, int nCurPos, int nTotalSize);
        /// <summary>
        /// Uses the same error, position and total triple as DownloadProgress, plus a 16-bit nStep
        /// whose values must fit between -32768 and 32767.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void UpdateProgress([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nStep, int nErrCode, int nCurPos, int nTotalSize);
        /// <summary>
        /// This and the other single-string notifications below carry their whole payload in one
        /// BSTR. Examples are GPS, alarm, OBD2, IO, G-sensor, TPMS and network state. These
        /// declarations leave the layout of that text open, so any parsing has to happen in the
        /// handler.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeviceOnOffLineMsg([MarshalAs(UnmanagedType.BStr)] string szDeviceInfo);
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeviceRecInfoMsg([MarshalAs(UnmanagedType.BStr)] string szRecInfo);
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeviceGPSInfo([MarshalAs(UnmanagedType.BStr)] string szGPSInfo);
        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeviceExceptionMsg([MarshalAs(UnmanagedType.BStr)] string szExceptionMsg);
        [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ServerConnectMsg([MarshalAs(UnmanagedType.BStr)] string szConnectMsg);
        /// <summary>
        /// Carries the device ID and the data as two separate strings. TransRS485Msg has the same
        /// shape under its own DispId, so a handler tells the two apart only by which event fired.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TransRS232Msg([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szData);
        /// <summary>
        /// The coordinates are plain ints with no stated unit or origin. LButtonUp and MouseEnter
        /// pass the same pair.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RButtonDown(int x, int y);
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeviceOBD2Msg([MarshalAs(UnmanagedType.BStr)] string szOBD2Msg);
        [DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeviceIOMsg([MarshalAs(UnmanagedType.BStr)] string szIOMsg);
        [DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeviceGSensorMsg([MarshalAs(UnmanagedType.BStr)] string szGSensorMsg);
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DeviceAlarmMsg([MarshalAs(UnmanagedType.BStr)] string szAlarmMsg);
        /// <summary>
        /// Unlike the other progress events, which report int position and total pairs, this one
        /// reports progress as a single float. Any scaling of that value is left to the handler.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ConvertProgress([MarshalAs(UnmanagedType.BStr)] string szDesFileName, int nErrCode, float fProgress);
        /// <summary>
        /// The short nWnd parameter also appears in PlayFileFinished and VideoArrived, which gives
        /// handlers one shared value to compare across those three events.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SEIInfo(short nWnd, int nTimestamp, short nType, [MarshalAs(UnmanagedType.BStr)] string szSEIInfo);
        /// <summary>
        /// DispId 0x10 is 16, so the hexadecimal ids continue the decimal sequence. Across all 40
        /// methods the ids run without gaps from 1 to 40.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RecDiskLost([MarshalAs(UnmanagedType.BStr)] string szDirver);
        [DispId(0x11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EfGpsAlarmOverSpeed([MarshalAs(UnmanagedType.BStr)] string szAlarmOverSpeed);
        [DispId(0x12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EfGpsAlarmInOutArea([MarshalAs(UnmanagedType.BStr)] string szAlarmInOutArea);
        [DispId(0x13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void LButtonUp(int x, int y);
        /// <summary>
        /// DispId 20 sits between 0x13 (19) and 0x15 (21). The mix of decimal and hexadecimal
        /// literals has no effect on the values.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseEnter(int x, int y);
        /// <summary>
        /// This is the only notification with no arguments. Its delegate is correspondingly
        /// parameterless.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void MouseLeave();
        [DispId(0x16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AccState([MarshalAs(UnmanagedType.BStr)] string szState);
        [DispId(0x17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TpmsInfo([MarshalAs(UnmanagedType.BStr)] string szTpmsInfo);
        /// <summary>
        /// Reports a disk index, an error code and a current position, but no total. A handler
        /// therefore cannot compute a fraction from this event alone.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void FormatDiskProgress(short nDiskIndex, int nErrCode, int nCurPos);
        [DispId(0x19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TempratureInfo([MarshalAs(UnmanagedType.BStr)] string szTempInfo);
        /// <summary>
        /// nChn is a short here, while DownloadAudioProgress and DownloadAudioFileName declare
        /// their nChn as int. Each delegate has to keep the width of its own method.
        /// </summary>
        [DispId(0x1a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoteSnapMsg([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nChn, int nTimestamp, [MarshalAs(UnmanagedType.BStr)] string szPicSaveName);
        [DispId(0x1b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PlayFileFinished(short nWnd);
        [DispId(0x1c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TransRS485Msg([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szData);
        [DispId(0x1d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void LocalRecordState(short nState, [MarshalAs(UnmanagedType.BStr)] string szRecordFileName);
        [DispId(30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void NetworkState([MarshalAs(UnmanagedType.BStr)] string szNetworkState);
        [DispId(0x1f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void VideoArrived(short nWnd);
        /// <summary>
        /// Carries only position and total, with no device ID. UpgradeProgress, by contrast, names
        /// the device and adds a 16-bit nType.
        /// </summary>
        [DispId(0x20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void UploadUpdateFile(int nCurPos, int nTotalSize);
        [DispId(0x21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void UpgradeProgress([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nType, int nCurPos, int nTotalSize);
        /// <summary>
        /// The MethodImpl and DispId attributes appear in the opposite order from the other
        /// methods. Attribute order carries no meaning, so the DispId 0x22 (34) still governs
        /// dispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x22)]
        void UploadError(short nErrorId);
        /// <summary>
        /// Reports two independent position and total pairs, one per segment and one per frame. For
        /// example, segment 2 of 5 and frame 30 of 120 arrive together in one call. Each pair has
        /// to be read on its own, and either total may need a zero check before any division.
        /// </summary>
        [DispId(0x23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DownloadAudioProgress([MarshalAs(UnmanagedType.BStr)] string szDeviceID, int nChn, int nErrorCode, int nCurPos_segment, int nTotalSize_segment, int nCurPos_frame, int nTotalSize_frame);
        [DispId(0x24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DownloadAudioFileName([MarshalAs(UnmanagedType.BStr)] string szDeviceID, int nChn, [MarshalAs(UnmanagedType.BStr)] string szFileName);
        /// <summary>
        /// sDataLen travels as a value, but sData is passed by reference as one 16-bit short. That
        /// means a handler can read the referenced short and also write back to it through this
        /// signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x25)]
        void FingerData([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short sDataLen, ref short sData);
        [DispId(0x26), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void FingerDataString([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szFingerData);
        [DispId(0x27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RegionDashShipAlarm([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szAlaram);
        /// <summary>
        /// The frame payload arrives as a BSTR string passed by reference, with its length in
        /// lFrameLen alongside. ullPts is declared as a 32-bit int, so its value is limited to the
        /// int range whatever its name suggests.
        /// </summary>
        [DispId(40), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void VideoRawData(int lFrameType, int lStreamType, int lFrameLen, int ullPts, [MarshalAs(UnmanagedType.BStr)] ref string byteVideoData);
    }

    /// <summary>
    /// Each delegate below mirrors one method of _DPrineDexEvents with the same parameters and
    /// marshaling, so handlers see the same values that reach the interface. ComVisible(false)
    /// keeps these delegate types out of what the assembly exposes to COM. Any change to an
    /// interface method signature has to be repeated in its delegate.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPrineDexEvents_AccStateEventHandler([MarshalAs(UnmanagedType.BStr)] string szState);

    /// <summary>
    /// Keeps the float fProgress of ConvertProgress. Switching it to an int would no longer match
    /// the method's parameter list.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPrineDexEvents_ConvertProgressEventHandler([MarshalAs(UnmanagedType.BStr)] string szDesFileName, int nErrCode, float fProgress);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_DeviceAlarmMsgEventHandler([MarshalAs(UnmanagedType.BStr)] string szAlarmMsg);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_DeviceExceptionMsgEventHandler([MarshalAs(UnmanagedType.BStr)] string szExceptionMsg);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_DeviceGPSInfoEventHandler([MarshalAs(UnmanagedType.BStr)] string szGPSInfo);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_DeviceGSensorMsgEventHandler([MarshalAs(UnmanagedType.BStr)] string szGSensorMsg);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_DeviceIOMsgEventHandler([MarshalAs(UnmanagedType.BStr)] string szIOMsg);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_DeviceOBD2MsgEventHandler([MarshalAs(UnmanagedType.BStr)] string szOBD2Msg);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_DeviceOnOffLineMsgEventHandler([MarshalAs(UnmanagedType.BStr)] string szDeviceInfo);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_DeviceRecInfoMsgEventHandler([MarshalAs(UnmanagedType.BStr)] string szRecInfo);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_DownloadAudioFileNameEventHandler([MarshalAs(UnmanagedType.BStr)] string szDeviceID, int nChn, [MarshalAs(UnmanagedType.BStr)] string szFileName);

    /// <summary>
    /// The seven parameters must stay in the same order as in DownloadAudioProgress. All of them
    /// are ints after the device ID, so a swapped segment pair and frame pair would still compile
    /// but hand the handler the wrong counts.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPrineDexEvents_DownloadAudioProgressEventHandler([MarshalAs(UnmanagedType.BStr)] string szDeviceID, int nChn, int nErrorCode, int nCurPos_segment, int nTotalSize_segment, int nCurPos_frame, int nTotalSize_frame);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_DownloadProgressEventHandler([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szSaveFileName, int nErrCode, int nCurPos, int nTotalSize);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_EfGpsAlarmInOutAreaEventHandler([MarshalAs(UnmanagedType.BStr)] string szAlarmInOutArea);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_EfGpsAlarmOverSpeedEventHandler([MarshalAs(UnmanagedType.BStr)] string szAlarmOverSpeed);

    /// <summary>
    /// Keeps the ref on sData so the handler works on the same referenced short that the interface
    /// method receives.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPrineDexEvents_FingerDataEventHandler([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short sDataLen, ref short sData);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_FingerDataStringEventHandler([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szFingerData);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_FormatDiskProgressEventHandler(short nDiskIndex, int nErrCode, int nCurPos);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_LButtonUpEventHandler(int x, int y);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_LocalRecordStateEventHandler(short nState, [MarshalAs(UnmanagedType.BStr)] string szRecordFileName);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_MouseEnterEventHandler(int x, int y);

    /// <summary>
    /// Parameterless, matching MouseLeave, which is the only notification with no arguments.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPrineDexEvents_MouseLeaveEventHandler();

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_NetworkStateEventHandler([MarshalAs(UnmanagedType.BStr)] string szNetworkState);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_PlayFileFinishedEventHandler(short nWnd);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_RButtonDownEventHandler(int x, int y);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_RecDiskLostEventHandler([MarshalAs(UnmanagedType.BStr)] string szDirver);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_RegionDashShipAlarmEventHandler([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szAlaram);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_RemoteSnapMsgEventHandler([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nChn, int nTimestamp, [MarshalAs(UnmanagedType.BStr)] string szPicSaveName);

    /// <summary>
    /// Mirrors SEIInfo, including both short parameters. Widening either one to int would make this
    /// delegate differ from the interface method.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPrineDexEvents_SEIInfoEventHandler(short nWnd, int nTimestamp, short nType, [MarshalAs(UnmanagedType.BStr)] string szSEIInfo);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_ServerConnectMsgEventHandler([MarshalAs(UnmanagedType.BStr)] string szConnectMsg);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_TempratureInfoEventHandler([MarshalAs(UnmanagedType.BStr)] string szTempInfo);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_TpmsInfoEventHandler([MarshalAs(UnmanagedType.BStr)] string szTpmsInfo);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_TransRS232MsgEventHandler([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szData);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_TransRS485MsgEventHandler([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szData);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_UpdateProgressEventHandler([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nStep, int nErrCode, int nCurPos, int nTotalSize);

    /// <summary>
    /// Keeps nType as a short to match UpgradeProgress, even though the neighbouring progress
    /// delegates use int for everything but the device ID.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPrineDexEvents_UpgradeProgressEventHandler([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nType, int nCurPos, int nTotalSize);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_UploadErrorEventHandler(short nErrorId);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_UploadUpdateFileEventHandler(int nCurPos, int nTotalSize);

    [ComVisible(false)]
    public delegate void _DPrineDexEvents_VideoArrivedEventHandler(short nWnd);

    /// <summary>
    /// Keeps byteVideoData as a by-reference BSTR, just as VideoRawData declares it. A handler may
    /// therefore assign a new string to it, and ullPts stays an int here too.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPrineDexEvents_VideoRawDataEventHandler(int lFrameType, int lStreamType, int lFrameLen, int ullPts, [MarshalAs(UnmanagedType.BStr)] ref string byteVideoData);
}
