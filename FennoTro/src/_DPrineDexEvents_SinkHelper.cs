/*
 * Carries events from the control into .NET handlers. The control calls one interface method per
 * event, and each BStr argument is marshalled into a .NET string first. The method then hands its
 * arguments, unchanged and in the same order, to the delegate field of the same stem. No method
 * returns anything to the control except through the ref parameters of FingerData and
 * VideoRawData. The provider's Finalize reads m_dwCookie on every listed sink to unadvise it, so
 * that cookie is the only link from a sink back to its connection.
 */
namespace FennoTro
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The sink that _DPrineDexEvents_EventProvider advises on the control's connection point. Each
    /// sink carries the cookie of its own Advise call and fills one delegate slot; every event
    /// method calls its slot when one is set and does nothing otherwise.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    internal sealed class _DPrineDexEvents_SinkHelper : _DPrineDexEvents
    {
        /// <summary>
        /// Set from this sink's Advise call and read back by the provider's Finalize, which passes
        /// it to Unadvise so that exactly this sink is disconnected.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Each delegate field pairs with the event method of the same stem, and its signature
        /// mirrors that method's parameters, so a handler gets the control's arguments in the
        /// control's order. A field left null makes the matching event a no-op for this sink.
        /// </summary>
        public _DPrineDexEvents_DownloadProgressEventHandler m_DownloadProgressDelegate;
        public _DPrineDexEvents_UpdateProgressEventHandler m_UpdateProgressDelegate;
        public _DPrineDexEvents_DeviceOnOffLineMsgEventHandler m_DeviceOnOffLineMsgDelegate;
        public _DPrineDexEvents_DeviceRecInfoMsgEventHandler m_DeviceRecInfoMsgDelegate;
        public _DPrineDexEvents_DeviceGPSInfoEventHandler m_DeviceGPSInfoDelegate;
        public _DPrineDexEvents_DeviceExceptionMsgEventHandler m_DeviceExceptionMsgDelegate;
        public _DPrineDexEvents_ServerConnectMsgEventHandler m_ServerConnectMsgDelegate;
        public _DPrineDexEvents_TransRS232MsgEventHandler m_TransRS232MsgDelegate;
        public _DPrineDexEvents_RButtonDownEventHandler m_RButtonDownDelegate;
        public _DPrineDexEvents_DeviceOBD2MsgEventHandler m_DeviceOBD2MsgDelegate;
        public _DPrineDexEvents_DeviceIOMsgEventHandler m_DeviceIOMsgDelegate;
        public _DPrineDexEvents_DeviceGSensorMsgEventHandler m_DeviceGSensorMsgDelegate;
        public _DPrineDexEvents_DeviceAlarmMsgEventHandler m_DeviceAlarmMsgDelegate;
        public _DPrineDexEvents_ConvertProgressEventHandler m_ConvertProgressDelegate;
        public _DPrineDexEvents_SEIInfoEventHandler m_SEIInfoDelegate;
        public _DPrineDexEvents_RecDiskLostEventHandler m_RecDiskLostDelegate;
        public _DPrineDexEvents_EfGpsAlarmOverSpeedEventHandler m_EfGpsAlarmOverSpeedDelegate;
        public _DPrineDexEvents_EfGpsAlarmInOutAreaEventHandler m_EfGpsAlarmInOutAreaDelegate;
        public _DPrineDexEvents_LButtonUpEventHandler m_LButtonUpDelegate;
        public _DPrineDexEvents_MouseEnterEventHandler m_MouseEnterDelegate;
        public _DPrineDexEvents_MouseLeaveEventHandler m_MouseLeaveDelegate;
        public _DPrineDexEvents_AccStateEventHandler m_AccStateDelegate;
        public _DPrineDexEvents_TpmsInfoEventHandler m_TpmsInfoDelegate;
        public _DPrineDexEvents_FormatDiskProgressEventHandler m_FormatDiskProgressDelegate;
        public _DPrineDexEvents_TempratureInfoEventHandler m_TempratureInfoDelegate;
        public _DPrineDexEvents_RemoteSnapMsgEventHandler m_RemoteSnapMsgDelegate;
        public _DPrineDexEvents_PlayFileFinishedEventHandler m_PlayFileFinishedDelegate;
        public _DPrineDexEvents_TransRS485MsgEventHandler m_TransRS485MsgDelegate;
        public _DPrineDexEvents_LocalRecordStateEventHandler m_LocalRecordStateDelegate;
        public _DPrineDexEvents_NetworkStateEventHandler m_NetworkStateDelegate;
        public _DPrineDexEvents_VideoArrivedEventHandler m_VideoArrivedDelegate;
        public _DPrineDexEvents_UploadUpdateFileEventHandler m_UploadUpdateFileDelegate;
        public _DPrineDexEvents_UpgradeProgressEventHandler m_UpgradeProgressDelegate;
        public _DPrineDexEvents_UploadErrorEventHandler m_UploadErrorDelegate;
        public _DPrineDexEvents_DownloadAudioProgressEventHandler m_DownloadAudioProgressDelegate;
        public _DPrineDexEvents_DownloadAudioFileNameEventHandler m_DownloadAudioFileNameDelegate;
        public _DPrineDexEvents_FingerDataEventHandler m_FingerDataDelegate;
        public _DPrineDexEvents_FingerDataStringEventHandler m_FingerDataStringDelegate;
        public _DPrineDexEvents_RegionDashShipAlarmEventHandler m_RegionDashShipAlarmDelegate;
        public _DPrineDexEvents_VideoRawDataEventHandler m_VideoRawDataDelegate;

        /// <summary>
        /// Passes the device ID, save file name, error code, current position and total size
        /// through unchanged. No ratio is computed here, so a handler dividing nCurPos by
        /// nTotalSize must deal with a total of 0 itself.
        /// </summary>
        public void DownloadProgress([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szSaveFileName, int nErrCode, int nCurPos, int nTotalSize)
        {
            // This check runs on every call because the control may call any event method on any
            // sink. Calling a null delegate would throw NullReferenceException back into the
            // control's call.
            if (m_DownloadProgressDelegate != null)
            {
                m_DownloadProgressDelegate(szDeviceID, szSaveFileName, nErrCode, nCurPos, nTotalSize);
            }
        }

        /// <summary>
        /// Same shape as DownloadProgress, but a short nStep takes the place of the file name;
        /// nStep reaches the handler as a 16-bit value.
        /// </summary>
        public void UpdateProgress([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nStep, int nErrCode, int nCurPos, int nTotalSize)
        {
            if (m_UpdateProgressDelegate != null)
            {
                m_UpdateProgressDelegate(szDeviceID, nStep, nErrCode, nCurPos, nTotalSize);
            }
        }

        /// <summary>
        /// A single-string event: the marshalled string goes straight to the handler, and a null
        /// BSTR from the control arrives as null.
        /// </summary>
        public void DeviceOnOffLineMsg([MarshalAs(UnmanagedType.BStr)] string szDeviceInfo)
        {
            if (m_DeviceOnOffLineMsgDelegate != null)
            {
                m_DeviceOnOffLineMsgDelegate(szDeviceInfo);
            }
        }

        /// <summary>
        /// Forwards the record-info string as received, with no parsing in the sink.
        /// </summary>
        public void DeviceRecInfoMsg([MarshalAs(UnmanagedType.BStr)] string szRecInfo)
        {
            if (m_DeviceRecInfoMsgDelegate != null)
            {
                m_DeviceRecInfoMsgDelegate(szRecInfo);
            }
        }

        /// <summary>
        /// Forwards the GPS string as received; any splitting into fields is left to the handler.
        /// </summary>
        public void DeviceGPSInfo([MarshalAs(UnmanagedType.BStr)] string szGPSInfo)
        {
            if (m_DeviceGPSInfoDelegate != null)
            {
                m_DeviceGPSInfoDelegate(szGPSInfo);
            }
        }

        /// <summary>
        /// Forwards the exception string as received, so the handler sees exactly what the control
        /// sent.
        /// </summary>
        public void DeviceExceptionMsg([MarshalAs(UnmanagedType.BStr)] string szExceptionMsg)
        {
            if (m_DeviceExceptionMsgDelegate != null)
            {
                m_DeviceExceptionMsgDelegate(szExceptionMsg);
            }
        }

        /// <summary>
        /// Forwards the connect-message string as received, with no parsing in the sink.
        /// </summary>
        public void ServerConnectMsg([MarshalAs(UnmanagedType.BStr)] string szConnectMsg)
        {
            if (m_ServerConnectMsgDelegate != null)
            {
                m_ServerConnectMsgDelegate(szConnectMsg);
            }
        }

        /// <summary>
        /// Takes two strings, device ID then data, and keeps that order. TransRS485Msg has the same
        /// shape but its own slot, so subscribing to one does not deliver the other.
        /// </summary>
        public void TransRS232Msg([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szData)
        {
            if (m_TransRS232MsgDelegate != null)
            {
                m_TransRS232MsgDelegate(szDeviceID, szData);
            }
        }

        /// <summary>
        /// Both coordinates arrive as ints and reach the handler untouched. LButtonUp and
        /// MouseEnter share this shape but each has its own slot.
        /// </summary>
        public void RButtonDown(int x, int y)
        {
            if (m_RButtonDownDelegate != null)
            {
                m_RButtonDownDelegate(x, y);
            }
        }

        /// <summary>
        /// Forwards the OBD2 string as received, with no parsing in the sink.
        /// </summary>
        public void DeviceOBD2Msg([MarshalAs(UnmanagedType.BStr)] string szOBD2Msg)
        {
            if (m_DeviceOBD2MsgDelegate != null)
            {
                m_DeviceOBD2MsgDelegate(szOBD2Msg);
            }
        }

        /// <summary>
        /// Forwards the IO-message string as received, with no parsing in the sink.
        /// </summary>
        public void DeviceIOMsg([MarshalAs(UnmanagedType.BStr)] string szIOMsg)
        {
            if (m_DeviceIOMsgDelegate != null)
            {
                m_DeviceIOMsgDelegate(szIOMsg);
            }
        }

        /// <summary>
        /// Forwards the G-sensor string as received, with no parsing in the sink.
        /// </summary>
        public void DeviceGSensorMsg([MarshalAs(UnmanagedType.BStr)] string szGSensorMsg)
        {
            if (m_DeviceGSensorMsgDelegate != null)
            {
                m_DeviceGSensorMsgDelegate(szGSensorMsg);
            }
        }

        /// <summary>
        /// Forwards the alarm string as received, with no parsing in the sink.
        /// </summary>
        public void DeviceAlarmMsg([MarshalAs(UnmanagedType.BStr)] string szAlarmMsg)
        {
            if (m_DeviceAlarmMsgDelegate != null)
            {
                m_DeviceAlarmMsgDelegate(szAlarmMsg);
            }
        }

        /// <summary>
        /// The only event with a float argument; fProgress is passed on as sent, with no scaling or
        /// clamping here.
        /// </summary>
        public void ConvertProgress([MarshalAs(UnmanagedType.BStr)] string szDesFileName, int nErrCode, float fProgress)
        {
            if (m_ConvertProgressDelegate != null)
            {
                m_ConvertProgressDelegate(szDesFileName, nErrCode, fProgress);
            }
        }

        /// <summary>
        /// nWnd and nType are 16-bit shorts while nTimestamp is a 32-bit int, and the handler
        /// receives them at these widths.
        /// </summary>
        public void SEIInfo(short nWnd, int nTimestamp, short nType, [MarshalAs(UnmanagedType.BStr)] string szSEIInfo)
        {
            if (m_SEIInfoDelegate != null)
            {
                m_SEIInfoDelegate(nWnd, nTimestamp, nType, szSEIInfo);
            }
        }

        /// <summary>
        /// szDirver is handed on as the handler's only argument.
        /// </summary>
        public void RecDiskLost([MarshalAs(UnmanagedType.BStr)] string szDirver)
        {
            if (m_RecDiskLostDelegate != null)
            {
                m_RecDiskLostDelegate(szDirver);
            }
        }

        /// <summary>
        /// Forwards the over-speed string as received, with no parsing in the sink.
        /// </summary>
        public void EfGpsAlarmOverSpeed([MarshalAs(UnmanagedType.BStr)] string szAlarmOverSpeed)
        {
            if (m_EfGpsAlarmOverSpeedDelegate != null)
            {
                m_EfGpsAlarmOverSpeedDelegate(szAlarmOverSpeed);
            }
        }

        /// <summary>
        /// Forwards the in-out-area string as received, with no parsing in the sink.
        /// </summary>
        public void EfGpsAlarmInOutArea([MarshalAs(UnmanagedType.BStr)] string szAlarmInOutArea)
        {
            if (m_EfGpsAlarmInOutAreaDelegate != null)
            {
                m_EfGpsAlarmInOutAreaDelegate(szAlarmInOutArea);
            }
        }

        /// <summary>
        /// Passes x and y to the LButtonUp slot, which is separate from the RButtonDown slot.
        /// </summary>
        public void LButtonUp(int x, int y)
        {
            if (m_LButtonUpDelegate != null)
            {
                m_LButtonUpDelegate(x, y);
            }
        }

        /// <summary>
        /// Passes x and y to the MouseEnter slot; MouseLeave, by contrast, sends no coordinates.
        /// </summary>
        public void MouseEnter(int x, int y)
        {
            if (m_MouseEnterDelegate != null)
            {
                m_MouseEnterDelegate(x, y);
            }
        }

        /// <summary>
        /// The only event with no arguments, so the handler is called with none.
        /// </summary>
        public void MouseLeave()
        {
            if (m_MouseLeaveDelegate != null)
            {
                m_MouseLeaveDelegate();
            }
        }

        /// <summary>
        /// Forwards the state string as received, with no parsing in the sink.
        /// </summary>
        public void AccState([MarshalAs(UnmanagedType.BStr)] string szState)
        {
            if (m_AccStateDelegate != null)
            {
                m_AccStateDelegate(szState);
            }
        }

        /// <summary>
        /// Forwards the TPMS string as received, with no parsing in the sink.
        /// </summary>
        public void TpmsInfo([MarshalAs(UnmanagedType.BStr)] string szTpmsInfo)
        {
            if (m_TpmsInfoDelegate != null)
            {
                m_TpmsInfoDelegate(szTpmsInfo);
            }
        }

        /// <summary>
        /// Carries no device ID and no total, only a short disk index, an error code and nCurPos.
        /// </summary>
        public void FormatDiskProgress(short nDiskIndex, int nErrCode, int nCurPos)
        {
            if (m_FormatDiskProgressDelegate != null)
            {
                m_FormatDiskProgressDelegate(nDiskIndex, nErrCode, nCurPos);
            }
        }

        /// <summary>
        /// Forwards the temperature string as received, with no parsing in the sink.
        /// </summary>
        public void TempratureInfo([MarshalAs(UnmanagedType.BStr)] string szTempInfo)
        {
            if (m_TempratureInfoDelegate != null)
            {
                m_TempratureInfoDelegate(szTempInfo);
            }
        }

        /// <summary>
        /// Passes four values in this order: device ID, short channel, int timestamp, then picture
        /// save name.
        /// </summary>
        public void RemoteSnapMsg([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nChn, int nTimestamp, [MarshalAs(UnmanagedType.BStr)] string szPicSaveName)
        {
            if (m_RemoteSnapMsgDelegate != null)
            {
                m_RemoteSnapMsgDelegate(szDeviceID, nChn, nTimestamp, szPicSaveName);
            }
        }

        /// <summary>
        /// Takes a short nWnd; VideoArrived has the same shape but a separate slot.
        /// </summary>
        public void PlayFileFinished(short nWnd)
        {
            if (m_PlayFileFinishedDelegate != null)
            {
                m_PlayFileFinishedDelegate(nWnd);
            }
        }

        /// <summary>
        /// Same two-string shape as TransRS232Msg, routed only to the RS485 slot.
        /// </summary>
        public void TransRS485Msg([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szData)
        {
            if (m_TransRS485MsgDelegate != null)
            {
                m_TransRS485MsgDelegate(szDeviceID, szData);
            }
        }

        /// <summary>
        /// Passes the short state first and then the record file name.
        /// </summary>
        public void LocalRecordState(short nState, [MarshalAs(UnmanagedType.BStr)] string szRecordFileName)
        {
            if (m_LocalRecordStateDelegate != null)
            {
                m_LocalRecordStateDelegate(nState, szRecordFileName);
            }
        }

        /// <summary>
        /// Forwards the network-state string as received, with no parsing in the sink.
        /// </summary>
        public void NetworkState([MarshalAs(UnmanagedType.BStr)] string szNetworkState)
        {
            if (m_NetworkStateDelegate != null)
            {
                m_NetworkStateDelegate(szNetworkState);
            }
        }

        /// <summary>
        /// Takes a short nWnd, routed only to the VideoArrived slot.
        /// </summary>
        public void VideoArrived(short nWnd)
        {
            if (m_VideoArrivedDelegate != null)
            {
                m_VideoArrivedDelegate(nWnd);
            }
        }

        /// <summary>
        /// Takes two ints and no device ID; nothing here guards a zero nTotalSize.
        /// </summary>
        public void UploadUpdateFile(int nCurPos, int nTotalSize)
        {
            if (m_UploadUpdateFileDelegate != null)
            {
                m_UploadUpdateFileDelegate(nCurPos, nTotalSize);
            }
        }

        /// <summary>
        /// Takes four values and, unlike UpdateProgress, no error code.
        /// </summary>
        public void UpgradeProgress([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nType, int nCurPos, int nTotalSize)
        {
            if (m_UpgradeProgressDelegate != null)
            {
                m_UpgradeProgressDelegate(szDeviceID, nType, nCurPos, nTotalSize);
            }
        }

        /// <summary>
        /// Passes the short error ID as received.
        /// </summary>
        public void UploadError(short nErrorId)
        {
            if (m_UploadErrorDelegate != null)
            {
                m_UploadErrorDelegate(nErrorId);
            }
        }

        /// <summary>
        /// Passes seven values: the device ID, channel and error code, then the segment pair and
        /// the frame pair, each pair as current then total.
        /// </summary>
        public void DownloadAudioProgress([MarshalAs(UnmanagedType.BStr)] string szDeviceID, int nChn, int nErrorCode, int nCurPos_segment, int nTotalSize_segment, int nCurPos_frame, int nTotalSize_frame)
        {
            if (m_DownloadAudioProgressDelegate != null)
            {
                m_DownloadAudioProgressDelegate(szDeviceID, nChn, nErrorCode, nCurPos_segment, nTotalSize_segment, nCurPos_frame, nTotalSize_frame);
            }
        }

        /// <summary>
        /// Passes the device ID, an int channel and the file name, in that order.
        /// </summary>
        public void DownloadAudioFileName([MarshalAs(UnmanagedType.BStr)] string szDeviceID, int nChn, [MarshalAs(UnmanagedType.BStr)] string szFileName)
        {
            if (m_DownloadAudioFileNameDelegate != null)
            {
                m_DownloadAudioFileNameDelegate(szDeviceID, nChn, szFileName);
            }
        }

        /// <summary>
        /// sData is passed by ref, so a value the handler assigns to it is written back to the
        /// variable the control passed in. With no handler set, sData is left as received.
        /// </summary>
        public void FingerData([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short sDataLen, ref short sData)
        {
            if (m_FingerDataDelegate != null)
            {
                m_FingerDataDelegate(szDeviceID, sDataLen, ref sData);
            }
        }

        /// <summary>
        /// Passes the device ID and the finger data as two strings, in that order.
        /// </summary>
        public void FingerDataString([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szFingerData)
        {
            if (m_FingerDataStringDelegate != null)
            {
                m_FingerDataStringDelegate(szDeviceID, szFingerData);
            }
        }

        /// <summary>
        /// Passes the device ID first and then szAlaram.
        /// </summary>
        public void RegionDashShipAlarm([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szAlaram)
        {
            if (m_RegionDashShipAlarmDelegate != null)
            {
                m_RegionDashShipAlarmDelegate(szDeviceID, szAlaram);
            }
        }

        /// <summary>
        /// byteVideoData is a BStr passed by ref, so the handler sees the frame data as a .NET
        /// string, and any string it assigns is marshalled back as a BStr. lFrameLen travels
        /// separately and is not checked against the string's length here.
        /// </summary>
        public void VideoRawData(int lFrameType, int lStreamType, int lFrameLen, int ullPts, [MarshalAs(UnmanagedType.BStr)] ref string byteVideoData)
        {
            if (m_VideoRawDataDelegate != null)
            {
                m_VideoRawDataDelegate(lFrameType, lStreamType, lFrameLen, ullPts, ref byteVideoData);
            }
        }
    }
}
