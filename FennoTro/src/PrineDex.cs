/*
 * Declares, for managed callers, the COM interface of a media client control: the runtime gets it
 * from a COM object by the GUID below, and each call crosses into that object with managed strings
 * marshalled as BSTRs and numbers passed by value. No member takes a session or query handle, so
 * the login, the list positions, local and remote playback and any open serial links are held
 * inside the COM object between calls. A Start member begins a list that its GetNext partner then
 * reads one entry per call. Members ending in ByWnd take a window index that their plain forms
 * leave to the control. PrineDexClass repeats each member with the same dispatch id, so both
 * declarations must change together.
 */
namespace FennoTro
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Casting a COM object to PrineDex makes the runtime call QueryInterface for this GUID, and
    /// the cast throws InvalidCastException if the object lacks it. With no InterfaceType attribute
    /// the interface counts as dual. Early-bound calls therefore use vtable slots in declaration
    /// order after the IDispatch methods, and reordering, inserting or removing a member shifts
    /// every later slot. FHidden only hides the interface in type-library browsers.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("7BEFBC17-6415-4013-9C4F-5A488306E8FD")]
    public interface PrineDex
    {
        /// <summary>
        /// PrineDexClass declares AboutBox with -552, the standard about-box dispatch id. This
        /// interface gives it 1.
        /// </summary>
        [DispId(1), Description("Event Handle")]
        void AboutBox();
        /// <summary>
        /// No PreserveSig is set here, so a failing HRESULT is thrown as a COMException and the
        /// bool is the method's retval, marshalled as VARIANT_BOOL. The port goes as a 32-bit int
        /// and the three strings as separate BSTRs.
        /// </summary>
        [DispId(6), Description("Login Media Server")]
        bool LoginServer([MarshalAs(UnmanagedType.BStr)] string szServerIP, [In] int nSeverPort, [MarshalAs(UnmanagedType.BStr)] string szUserName, [MarshalAs(UnmanagedType.BStr)] string szPassWord);
        /// <summary>
        /// Takes no argument because the login opened by LoginServer is held in the COM object.
        /// </summary>
        [DispId(7), Description("Close the connection between client and Media Server")]
        void Logout();
        /// <summary>
        /// Begins the list that GetNextDeviceInfo reads. The int result is handed back unchanged,
        /// and its codes are defined by the control.
        /// </summary>
        [Description("Start to Get Device List"), DispId(8)]
        int StartGetDeviceList();
        /// <summary>
        /// Has no cursor argument, so the read position set up by StartGetDeviceList is kept by the
        /// control. Each entry comes back as one string.
        /// </summary>
        [Description("Get the next device info."), DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNextDeviceInfo();
        /// <summary>
        /// [In] on a by-value short only restates the default direction. nChnNum travels as a
        /// 16-bit value, so channel numbers above 32767 cannot be passed.
        /// </summary>
        [DispId(10), Description("Play Video")]
        int PlayVideo([MarshalAs(UnmanagedType.BStr)] string szDeviceName, [In] short nChnNum);
        /// <summary>
        /// Takes no device or window, so it acts on whatever video the control currently holds.
        /// StopVideoByWndNum names a window instead.
        /// </summary>
        [Description("Stop Videao"), DispId(11)]
        void StopVideo();
        /// <summary>
        /// StopRecord is declared before StartRecord. That order fixes their vtable slots and must
        /// stay as it is.
        /// </summary>
        [Description("Stop Record the Audio"), DispId(12)]
        void StopRecord();
        /// <summary>
        /// The file path goes to the control as a BSTR. StopRecord takes no path, so it cannot
        /// choose among recordings.
        /// </summary>
        [DispId(13), Description("Start Record the Audio of device.")]
        int StartRecord([MarshalAs(UnmanagedType.BStr)] string szPathFileName);
        /// <summary>
        /// Takes no device or channel, unlike PlayAudioDirectly, so its source is whatever the
        /// control already has open.
        /// </summary>
        [Description("Play Audio"), DispId(14)]
        int PlayAudio();
        [Description("Stop Audio"), DispId(15)]
        void StopAudio();
        /// <summary>
        /// 0x10 is 16. From here the ids are mostly written in hex, and each names the same id as
        /// its counterpart in PrineDexClass.
        /// </summary>
        [DispId(0x10), Description("Start VOIP")]
        int StartVOIP([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// bMute is a short, not a bool, so callers pass an integer flag. bOpen, bPause and bNormal
        /// below use the same 16-bit form.
        /// </summary>
        [Description("Mute audio or not."), DispId(0x11)]
        void MuteAudio([In] short bMute);
        /// <summary>
        /// Keyed by the same device id as StartVOIP, while StartVoipByChn also takes a channel.
        /// </summary>
        [DispId(0x12), Description("Always Play the Video")]
        void StopVOIP([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// Writes to the caller's path. SnapPictureWithTag adds a tag string, and RemoteSnap names
        /// a device rather than the current video.
        /// </summary>
        [Description("Snap a Picture from current playing video."), DispId(0x13)]
        int SnapPicture([MarshalAs(UnmanagedType.BStr)] string szPathFileName);
        /// <summary>
        /// 20 is 0x14. The four ints go by value, and their units and the layout of nChnComb and
        /// nTypeComb are defined by the control.
        /// </summary>
        [Description("Start Query the Remote Files."), DispId(20)]
        int StartRemoteFileSearch([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] int nChnComb, [In] int nTypeComb, [In] int nStartTime, [In] int nEndTime);
        /// <summary>
        /// Unlike GetNextDeviceInfo, it takes the device id, so the control can keep a separate
        /// search position for each device.
        /// </summary>
        [DispId(0x15), Description("Get the next remote file info.")]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNextRemoteFileInfo([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// FileOffset and FileSize are 32-bit ints, so no offset or size past 2,147,483,647 can be
        /// passed. The save path is a separate BSTR.
        /// </summary>
        [DispId(0x16), Description("Start Download Remote File")]
        int StartRemoteFileDownload([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szRemoteFileName, [In] int FileOffset, [In] int FileSize, [MarshalAs(UnmanagedType.BStr)] string szSavePathFileName);
        /// <summary>
        /// Stops by device id, so it names the download of one device only.
        /// </summary>
        [Description("Stop Downloading Remote File."), DispId(0x17)]
        void StopRemoteFileDownload([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [Description("Restart the device"), DispId(0x18)]
        int RemoteRestartDevice([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// RemoteUpdateDeviceEx adds an nType short to these same two arguments.
        /// </summary>
        [DispId(0x19), Description("Start Update the Device")]
        int RemoteUpdateDevice([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szUpdateFileName);
        /// <summary>
        /// The descriptions of ids 0x1a to 0x1d, and later 0x44 to 0x47, mark these members
        /// deprecated. Removing them would still shift the vtable slot of every later member.
        /// </summary>
        [Description("[Deprecated:use the InitCallback function to process all events.]"), DispId(0x1a)]
        void SetDeviceOnOffLineNotify([In] short bOpen);
        [DispId(0x1b), Description("[Deprecated:use the InitCallback function to process all events.]")]
        void SetDeviceRecInfoNotify([In] short bOpen);
        [Description("[Deprecated:use the InitCallback function to process all events.]"), DispId(0x1c)]
        void SetDeviceGPSInfoNotify([In] short bOpen);
        [Description("[Deprecated:use the InitCallback function to process all events.]"), DispId(0x1d)]
        void SetDeviceExceptionNotify([In] short bOpen);
        /// <summary>
        /// Opens szFileName for the PlayFile members that take no window index. The ByWnd forms
        /// from 0x73 on address one window each.
        /// </summary>
        [DispId(30), Description("Play File")]
        int StartPlayFile([MarshalAs(UnmanagedType.BStr)] string szFileName);
        [DispId(0x1f), Description("Stop Play File")]
        void StopPlayFile();
        /// <summary>
        /// bPause is a 16-bit flag, not a bool.
        /// </summary>
        [Description("pause"), DispId(0x20)]
        void PlayFilePause([In] short bPause);
        /// <summary>
        /// Fast, slow and normal speed are three argument-free calls at 0x21 to 0x23.
        /// </summary>
        [Description("Speed Up"), DispId(0x21)]
        void PlayFileSpeedFast();
        [Description("Speed Down"), DispId(0x22)]
        void PlayFileSpeedSlow();
        [Description("Restore the normal speed."), DispId(0x23)]
        void PlayFileSpeedNormal();
        /// <summary>
        /// bNormal is a short flag. PlayFileOneByOneByWnd takes the same flag plus a window.
        /// </summary>
        [DispId(0x24), Description("Play one by one")]
        void PlayFileOneByOne([In] short bNormal);
        /// <summary>
        /// Returns an int, and the description gives seconds as its unit.
        /// </summary>
        [DispId(0x25), Description("Get the File Time (seconds)")]
        int PlayFileGetFileTime();
        [DispId(0x26), Description("Get the Total Frame Num")]
        int PlayFileGetFileTotalFrames();
        /// <summary>
        /// With PlayFileGetFileTotalFrames this gives frame progress. For example, 250 played of
        /// 1000 total is one quarter of the file.
        /// </summary>
        [Description("Get the Played Frames."), DispId(0x27)]
        int PlayFileGetGetPlayedFrames();
        /// <summary>
        /// The float crosses COM as a 4-byte real. The description calls it a percentage within one
        /// file.
        /// </summary>
        [Description("Get the Current Position(Percent in one file) of playing"), DispId(40)]
        float PlayFileGetPlayPos();
        /// <summary>
        /// Lacks [In], which changes nothing for a by-value float.
        /// </summary>
        [DispId(0x29), Description("Set the Play Position")]
        void PlayFileSetPlayPos(float fRelativePos);
        /// <summary>
        /// nIndex picks which text slot to set, and GetDrawText at 0x2b reads the same slot back.
        /// </summary>
        [DispId(0x2a), Description("Set the DrawText String.")]
        void SetDrawText([In] short nIndex, [MarshalAs(UnmanagedType.BStr)] string strNewText);
        [DispId(0x2b), Description("GetDrawText String")]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDrawText([In] short nIndex);
        /// <summary>
        /// Selects a remote recording by file name and offset, while StartRemoteRecTimePlay selects
        /// by channel and time range. StopRemoteRecPlay and the RemoteRecPlay pause, position and
        /// segment members take no device, so they act on the playback these start.
        /// </summary>
        [DispId(0x2c), Description("Start Download remote file.")]
        int StartRemoteRecFilePlay([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szRemoteFileName, [In] int FileOffset);
        [Description("Start Download remote file by time."), DispId(0x2d)]
        int StartRemoteRecTimePlay([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChn, [In] int nTypeComb, [In] int nStartTime, [In] int nEndTime);
        [Description("Stop Remote Record Playing"), DispId(0x2e)]
        void StopRemoteRecPlay();
        [DispId(0x2f), Description("Pause/Resume Remote Record Playing")]
        int RemoteRecPlayPause([In] short bPause);
        /// <summary>
        /// The position is read as a float here and written with the same float form by
        /// RemoteRecPlaySetPos.
        /// </summary>
        [Description("Get the current play position."), DispId(0x34)]
        float RemoteRecPlayGetPos();
        [DispId(0x35), Description("Set the play position.")]
        int RemoteRecPlaySetPos([In] float fRelativePos);
        [DispId(0x36), Description("Play Previous Segment")]
        int RemoteRecPlayPrevSeg();
        [DispId(0x37), Description("Play Next Segment")]
        int RemoteRecPlayNextSeg();
        /// <summary>
        /// Key and value are both strings, so a number or flag must be formatted as text before the
        /// call.
        /// </summary>
        [DispId(0x38), Description("Set the configuration of remote device.")]
        int SetDeviceConfig([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szKey, [MarshalAs(UnmanagedType.BStr)] string szVal);
        /// <summary>
        /// Returns the value for szKey as a managed string built from the returned BSTR.
        /// </summary>
        [Description("get the configuration of remote device."), DispId(0x39)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDeviceConfig([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szKey);
        /// <summary>
        /// Returns a short that the type library aliases as FennoTro.PDVR_BOOL, not a .NET bool.
        /// Test it as an integer.
        /// </summary>
        [Description("Is the client logined with Meida Server."), DispId(0x3a)]
        [return: ComAliasName("FennoTro.PDVR_BOOL")]
        short GetIsLogined();
        /// <summary>
        /// Opens a pass-through link for one device id. SendTransRS232Data and CloseTransRS232 name
        /// the same id.
        /// </summary>
        [DispId(0x3b), Description("Open Transparent transaction with serial device.")]
        int OpenTransRS232([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [DispId(60), Description("Close Transparent transaction with serial device.")]
        void CloseTransRS232([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// szData travels as a BSTR, which is UTF-16 text. How its characters map to bytes on the
        /// serial line is left to the control.
        /// </summary>
        [DispId(0x3d), Description("Transparent Transaction with serial device.")]
        int SendTransRS232Data([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szData);
        /// <summary>
        /// Same Start/GetNext form as the device list, with entries read by GetNextGroupInfo.
        /// </summary>
        [Description("Start to Get Group List"), DispId(0x3e)]
        int StartGetGroupList();
        [DispId(0x3f), Description("Get the next group info.")]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNextGroupInfo();
        /// <summary>
        /// nCmd is a 16-bit command code whose values are defined by the control.
        /// </summary>
        [Description("PTZ Control Device."), DispId(0x40)]
        int PTZCtrl([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChnNum, [In] short nCmd);
        [DispId(0x41), Description("Get the video trans server configuration.")]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTransServerInfo();
        [DispId(0x42), Description("Snap a Picture from current playing video and specify the snap picture file tag([Deprecated]).")]
        int SnapPictureWithTag([MarshalAs(UnmanagedType.BStr)] string szPathFileName, [MarshalAs(UnmanagedType.BStr)] string szTag);
        /// <summary>
        /// x, y and both colors are 32-bit ints, while nPlayWndIndex and nBackMode are shorts.
        /// </summary>
        [DispId(0x43), Description("Overlaps text on a snapshot.")]
        int SetVideoOSDText([In] short nPlayWndIndex, [In] int x, [In] int y, [MarshalAs(UnmanagedType.BStr)] string strText, [In] short nBackMode, [In] int TextColor, [In] int BackColor);
        [Description("[Deprecated:use the InitCallback function to process all events.]"), DispId(0x44)]
        void SetDeviceOBD2InfoNotify([In] short bOpen);
        [DispId(0x45), Description("[Deprecated:use the InitCallback function to process all events.]")]
        void SetDeviceIOInfoNotify([In] short bOpen);
        [DispId(70), Description("[Deprecated:use the InitCallback function to process all events.]")]
        void SetDeviceGSensorInfoNotify([In] short bOpen);
        [DispId(0x47), Description("[Deprecated:use the InitCallback function to process all events.]")]
        void SetDeviceAlarmInfoNotify([In] short bOpen);
        /// <summary>
        /// Takes no device id, unlike StartRemoteFileSearch. Its description ties it to a convert
        /// file mode of 1.
        /// </summary>
        [Description("Start query disk file of device. Only valid when convert file mode is 1."), DispId(0x48)]
        int StartRecDiskFileSearch([In] int nChnComb, [In] int nTypeComb, [In] int nStartTime, [In] int nEndTime);
        [DispId(0x49), Description("Get the Next Disk File")]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNextRecDiskFileInfo();
        /// <summary>
        /// Adds a file offset and a start seek time to StartPlayFile. StartPlayFileExByWnd also
        /// takes a window.
        /// </summary>
        [DispId(0x4a), Description("Play file by seek time mode.")]
        int StartPlayFileEx([MarshalAs(UnmanagedType.BStr)] string szFileName, [In] int nFileOffset, [In] int nStartSeekTime);
        /// <summary>
        /// fBeginPos and fEndPos are floats. CancelConvertFile takes no argument, so it cancels
        /// whatever conversion the control holds.
        /// </summary>
        [DispId(0x4b), Description("Convert the file to the specified file.")]
        int StartConvertFile([MarshalAs(UnmanagedType.BStr)] string szSrcFileName, [In] int nFileOffset, [In] float fBeginPos, [In] float fEndPos, [MarshalAs(UnmanagedType.BStr)] string szDesFileName);
        [DispId(0x4c), Description("Cancel Convert File.")]
        void CancelConvertFile();
        /// <summary>
        /// nQueryMode and nMainType are ints whose codes the control defines. Entries are read with
        /// GetNextRemoteLogInfo for the same device.
        /// </summary>
        [DispId(0x4d), Description("Start Query the Device Log Entries.")]
        int StartRemoteLogSearch([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] int nQueryMode, [In] int nMainType, [In] int nStartTime, [In] int nEndTime);
        [DispId(0x4e), Description("Get the next log info.")]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNextRemoteLogInfo([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// Like LoginServer and PlayFileSeekTime, it returns a bool, marshalled as VARIANT_BOOL.
        /// hddIndex is a short.
        /// </summary>
        [DispId(0x4f), Description("Format specified remote disk.")]
        bool FormatDisk([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short hddIndex);
        /// <summary>
        /// Both lists go as single strings, and the separator inside them is set by the control.
        /// </summary>
        [DispId(80), Description("Upload picture files to device.")]
        int RemoteUploadPictures([MarshalAs(UnmanagedType.BStr)] string szDeviceLists, [MarshalAs(UnmanagedType.BStr)] string szPicFileList);
        /// <summary>
        /// nSeekTime is an int, and the description gives it in seconds.
        /// </summary>
        [Description("Play file by specified time offset.(Seconds)"), DispId(0x51)]
        bool PlayFileSeekTime([In] int nSeekTime);
        [DispId(0x52), Description("Get the AMR file info.")]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFileInfo([MarshalAs(UnmanagedType.BStr)] string szFileName, [In] int nOffSet);
        /// <summary>
        /// nWnd is an int here, while the other window-indexed members use a short, and it carries
        /// no [In].
        /// </summary>
        [Description("Get Current Play Window State."), DispId(0x53)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPlayWndState(int nWnd);
        [DispId(0x54), Description("Get the Current Group.")]
        int GetGroup();
        /// <summary>
        /// nChnNumComb is a single short, so it holds at most 16 bits.
        /// </summary>
        [DispId(0x55), Description("Snap a picture from remote device and save the picture to specified directory.")]
        int RemoteSnap([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szSavePath, [In] short nChnNumComb);
        /// <summary>
        /// Like StartRemoteFileDownload, but with begin and end time offsets in place of FileSize.
        /// </summary>
        [Description("Start Download Remote File(For cutting the file.)"), DispId(0x56)]
        int StartRemoteFileCutDownload([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szRemoteFileName, [In] int FileOffset, [In] int nBeginTimeOffset, [In] int nEndTimeOffset, [MarshalAs(UnmanagedType.BStr)] string szSavePathFileName);
        [Description("Reset Remote Device"), DispId(0x57)]
        int RemoteResetDevice([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [DispId(0x58), Description("Start Calibration GSensor the remote device.")]
        int RemoteGSensorCalibration([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// Targets one window by a short index, whereas StopVideo takes none.
        /// </summary>
        [DispId(0x59), Description("Stop Video playing by window num")]
        void StopVideoByWndNum([In] short nWnd);
        /// <summary>
        /// The color travels as a 32-bit int. SetIntervalColor at 0x5b writes it, so the pair works
        /// as a property split into two methods.
        /// </summary>
        [DispId(90), Description("Get the Interval color str in AVB_STYLE")]
        int GetIntervalColor();
        [DispId(0x5b), Description("Set the Interval Color Of the window.")]
        void SetIntervalColor(int nNewValue);
        /// <summary>
        /// Same getter and setter form as the interval color, at 0x5c and 0x5d.
        /// </summary>
        [DispId(0x5c), Description("Get the show wnd color")]
        int GetShowWndColor();
        [DispId(0x5d), Description("Set the show wnd color")]
        void SetShowWndColor(int nNewValue);
        /// <summary>
        /// Mirrors the RS-232 trio at 0x3b to 0x3d for RS-485.
        /// </summary>
        [DispId(0x5e), Description("Open Transparent transaction with RS-485 device.")]
        int OpenTransRS485([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [Description("Close Transparent transaction with RS-485 device."), DispId(0x5f)]
        void CloseTransRS485([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [Description("Transparent Transaction with RS-485 device."), DispId(0x60)]
        int SendTransRS485Data([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szData);
        /// <summary>
        /// Records a device channel into szRecordFileName. StopRecordWithoutPlay is keyed by that
        /// file name, not by device.
        /// </summary>
        [DispId(0x61), Description("Start Record Without play")]
        int StartRecordWithoutPlay([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChnNum, [MarshalAs(UnmanagedType.BStr)] string szRecordFileName);
        [DispId(0x62), Description("Stop Record Without play")]
        void StopRecordWithoutPlay([MarshalAs(UnmanagedType.BStr)] string szRecordFileName);
        /// <summary>
        /// A Start/GetNext pair over offline history in which neither member takes a device id.
        /// </summary>
        [Description("Start Query Device Offline History record."), DispId(0x63)]
        int StartQueryDeviceOffline();
        [DispId(100), Description("Get the next Device Offline History")]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNextDeviceOfflineInfo();
        /// <summary>
        /// Takes a device id, unlike GetTransServerInfo.
        /// </summary>
        [DispId(0x65), Description("Get Video Trans Of The Device.")]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVideoTransServer([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// nType is a short here, while the time bounds are ints as in the other searches.
        /// </summary>
        [DispId(0x66), Description("Start Alarm Event search")]
        int StartEventSearch([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nType, [In] int nStartTime, [In] int nEndTime);
        [Description("Get the next event info."), DispId(0x67)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNextEventInfo([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [Description("Start upload the update file to server."), DispId(0x68)]
        int StartUploadUpdateFile([MarshalAs(UnmanagedType.BStr)] string szUpdateFile, [In] short nType);
        /// <summary>
        /// nDevCnt is a short and szDeviceList a single string, so the count and the list are
        /// passed separately.
        /// </summary>
        [Description("Upload update file to device."), DispId(0x69)]
        int UploadUpdateConfig([In] short nUpdateType, [MarshalAs(UnmanagedType.BStr)] string szUpdateFile, [In] short nDevCnt, [MarshalAs(UnmanagedType.BStr)] string szDeviceList);
        [DispId(0x6a), Description("Get the Web Service configuration.")]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetWebServiceInfo();
        /// <summary>
        /// Same as RemoteUpdateDevice plus an nType short.
        /// </summary>
        [DispId(0x6b), Description("Start Update the Device Extended")]
        int RemoteUpdateDeviceEx([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szUpdateFileName, [In] short nType);
        /// <summary>
        /// Unlike the short flags elsewhere, this takes a bool, which COM interop marshals as
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(0x6c), Description("Set Need Device List")]
        void SetNeedDeviceList([In] bool bNeed);
        /// <summary>
        /// Names a device and channel, so it does not rely on what the control already has open, as
        /// PlayAudio does.
        /// </summary>
        [Description("Play Audio Directly without video"), DispId(0x6d)]
        int PlayAudioDirectly([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChnNum);
        /// <summary>
        /// Takes the same device id and channel as PlayAudioDirectly.
        /// </summary>
        [DispId(110), Description("Stop Audio Playing that was started by PlayAudioDirectly")]
        void StopAudioDirectly([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChnNum);
        /// <summary>
        /// The time range goes as ints along with a save path. StopDownloadAudio stops it by device
        /// id.
        /// </summary>
        [DispId(0x6f), Description("Start Download Device Audio Log")]
        int StartDownLoadAudio([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChn, [In] int nStartTime, [In] int nEndTime, [MarshalAs(UnmanagedType.BStr)] string szSavePath);
        /// <summary>
        /// Unlike most Stop members, it returns an int code.
        /// </summary>
        [Description("Stop Download Device Audio Log"), DispId(0x70)]
        int StopDownloadAudio([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// A Start/GetNext pair keyed by device id, like the remote log search.
        /// </summary>
        [DispId(0x71), Description("Start Query Flash Log Entry.")]
        int StartFlashLogSearch([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] int nStartTime, [In] int nEndTime);
        [Description("Get the next Flash Log Entry."), DispId(0x72)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNextFlashLogInfo([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// The ByWnd members through 0x7f repeat the PlayFile group with a short window index as
        /// the last argument.
        /// </summary>
        [DispId(0x73), Description("Play File By Wnd")]
        int StartPlayFileByWnd([MarshalAs(UnmanagedType.BStr)] string szFileName, [In] short nWnd);
        [Description("Stop Play File By Wnd"), DispId(0x74)]
        void StopPlayFileByWnd([In] short nWnd);
        [Description("pause Wnd"), DispId(0x75)]
        void PlayFilePauseByWnd([In] short bPause, [In] short nWnd);
        [DispId(0x76), Description("Speed Up By Wnd")]
        void PlayFileSpeedFastByWnd([In] short nWnd);
        [DispId(0x77), Description("Speed Down By Wnd")]
        void PlayFileSpeedSlowByWnd([In] short nWnd);
        [Description("Restore the normal speed by Wnd."), DispId(120)]
        void PlayFileSpeedNormalByWnd([In] short nWnd);
        [Description("Play one by one By Wnd"), DispId(0x79)]
        void PlayFileOneByOneByWnd([In] short bNormal, [In] short nWnd);
        [Description("Get the File Time (seconds) By Wnd"), DispId(0x7a)]
        int PlayFileGetFileTimeByWnd([In] short nWnd);
        [Description("Get the Total Frame Num By Wnd"), DispId(0x7b)]
        int PlayFileGetFileTotalFramesByWnd([In] short nWnd);
        [Description("Get the Played Frames. by Wnd"), DispId(0x7c)]
        int PlayFileGetGetPlayedFramesByWnd([In] short nWnd);
        [DispId(0x7d), Description("Get the Current Position(Percent in one file) of playing by Wnd")]
        float PlayFileGetPlayPosByWnd([In] short nWnd);
        [DispId(0x7e), Description("Set the Play Position By Wnd")]
        void PlayFileSetPlayPosByWnd([In] float fRelativePos, [In] short nWnd);
        [DispId(0x7f), Description("Start Play file by seek time mode By Wnd")]
        int StartPlayFileExByWnd([MarshalAs(UnmanagedType.BStr)] string szFileName, [In] int nFileOffset, [In] int nStartSeekTime, [In] short nWnd);
        /// <summary>
        /// nWndNum picks the display window for the given device and channel.
        /// </summary>
        [Description("Play Video By wnd"), DispId(0x80)]
        int PlayVideoByWnd([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChnNum, [In] short nWndNum);
        [Description("Start VOIP By Channel Number"), DispId(0x81)]
        int StartVoipByChn([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChn);
        /// <summary>
        /// nStream is a short whose values are set by the control.
        /// </summary>
        [DispId(130), Description("Play Preview")]
        int PlayPreview([MarshalAs(UnmanagedType.BStr)] string szDeviceName, [In] short nChnNum, [In] short nStream);
        /// <summary>
        /// StopVideoOnlyRawData takes no device, so it ends the raw stream this starts.
        /// </summary>
        [Description("Start Video Stream Only Raw Data"), DispId(0x83)]
        int StartVideoOnlyRawData([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChnNum);
        [DispId(0x84), Description("Stop Video Stream Only Raw Data")]
        int StopVideoOnlyRawData();
    }
}
