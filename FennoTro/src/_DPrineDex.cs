/*
 * Declares the late-bound COM contract through which .NET code drives an external ActiveX control.
 * The method names cover server login, live and file playback, recording, audio, device and file
 * searches, device configuration, serial passthrough and remote device maintenance. Each call is
 * routed through IDispatch to the control member whose DispId it carries. The match is made by
 * that number alone, not by the method's name or its position here. Results come back as raw ints,
 * shorts, floats, bools or strings. Nothing in this declaration validates arguments or enforces an
 * order between calls.
 */
namespace FennoTro
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means there is no managed implementation: the runtime wraps the COM object and
    /// queries it for the interface identified by this Guid, so the Guid must match the control's
    /// own interface id. InterfaceIsIDispatch makes every call go through IDispatch::Invoke using
    /// the DispIds below. FHidden only hides the interface from type-library browsers.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("D7B38828-C43E-487F-8AEA-569470996DF2")]
    public interface _DPrineDex
    {
        /// <summary>
        /// Each string parameter marked BStr is passed to the control as a COM BSTR. The port is a
        /// plain 32-bit int with no range check here, so any value is forwarded as-is. The bool
        /// result is the control's own answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6)]
        bool LoginServer([MarshalAs(UnmanagedType.BStr)] string szServerIP, int nSeverPort, [MarshalAs(UnmanagedType.BStr)] string szUserName, [MarshalAs(UnmanagedType.BStr)] string szPassWord);
        /// <summary>
        /// The same MethodImpl flags repeat on every member and mark the body as supplied by the
        /// interop runtime. A new member needs them as well as a DispId that the control actually
        /// defines.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        void Logout();
        /// <summary>
        /// Takes no argument and returns an int. Whatever this int means is decided entirely by the
        /// control.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
        int StartGetDeviceList();
        /// <summary>
        /// Takes no parameter, so the call itself selects nothing. The string it returns is
        /// determined only by the control's internal state at that moment.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNextDeviceInfo();
        /// <summary>
        /// Identifies the device by a name string and the channel by a 16-bit short. Channel
        /// numbers above 32,767 cannot be expressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        int PlayVideo([MarshalAs(UnmanagedType.BStr)] string szDeviceName, short nChnNum);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        void StopVideo();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
        void StopRecord();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
        int StartRecord([MarshalAs(UnmanagedType.BStr)] string szPathFileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        int PlayAudio();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(15)]
        void StopAudio();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(16)]
        int StartVOIP([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// The flag is a 16-bit short rather than a bool. The caller must pass the integer value
        /// the control expects, and no conversion from true or false happens here.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(17)]
        void MuteAudio(short bMute);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(18)]
        void StopVOIP([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(19)]
        int SnapPicture([MarshalAs(UnmanagedType.BStr)] string szPathFileName);
        /// <summary>
        /// The channel, type and time arguments are all 32-bit ints. Times therefore cross as whole
        /// integers, in whatever unit the control defines, with no DateTime conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20)]
        int StartRemoteFileSearch([MarshalAs(UnmanagedType.BStr)] string szDeviceID, int nChnComb, int nTypeComb, int nStartTime, int nEndTime);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(21)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNextRemoteFileInfo([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// FileOffset and FileSize are 32-bit signed ints. Each is capped at 2,147,483,647, so an
        /// offset or size beyond roughly 2 GiB cannot be passed through this signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(22)]
        int StartRemoteFileDownload([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szRemoteFileName, int FileOffset, int FileSize, [MarshalAs(UnmanagedType.BStr)] string szSavePathFileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(23)]
        void StopRemoteFileDownload([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(24)]
        int RemoteRestartDevice([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(25)]
        int RemoteUpdateDevice([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szUpdateFileName);
        /// <summary>
        /// This and the other Set...Notify members take a short flag and return nothing, so the
        /// caller gets no confirmation that the setting took effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(26)]
        void SetDeviceOnOffLineNotify(short bOpen);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(27)]
        void SetDeviceRecInfoNotify(short bOpen);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(28)]
        void SetDeviceGPSInfoNotify(short bOpen);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(29)]
        void SetDeviceExceptionNotify(short bOpen);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(30)]
        int StartPlayFile([MarshalAs(UnmanagedType.BStr)] string szFileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(31)]
        void StopPlayFile();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(32)]
        void PlayFilePause(short bPause);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(33)]
        void PlayFileSpeedFast();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(34)]
        void PlayFileSpeedSlow();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(35)]
        void PlayFileSpeedNormal();
        /// <summary>
        /// Uses a short flag in the same way as PlayFilePause. Nothing stops a caller from passing
        /// any other short value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(36)]
        void PlayFileOneByOne(short bNormal);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(37)]
        int PlayFileGetFileTime();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(38)]
        int PlayFileGetFileTotalFrames();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(39)]
        int PlayFileGetGetPlayedFrames();
        /// <summary>
        /// The position is returned as a single-precision float, unlike the int frame and time
        /// counters next to it. Any comparison against those counters needs an explicit conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(40)]
        float PlayFileGetPlayPos();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(41)]
        void PlayFileSetPlayPos(float fRelativePos);
        /// <summary>
        /// The text slot is chosen by a short index. The new text crosses as a BSTR and can be read
        /// back with GetDrawText at DispId 43 using the same index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(42)]
        void SetDrawText(short nIndex, [MarshalAs(UnmanagedType.BStr)] string strNewText);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(43)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDrawText(short nIndex);
        /// <summary>
        /// Identifies the recording by device ID, remote file name and a 32-bit int offset, so it
        /// shares the roughly 2 GiB offset ceiling of StartRemoteFileDownload.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(44)]
        int StartRemoteRecFilePlay([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szRemoteFileName, int FileOffset);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(45)]
        int StartRemoteRecTimePlay([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nChn, int nTypeComb, int nStartTime, int nEndTime);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(46)]
        void StopRemoteRecPlay();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(47)]
        int RemoteRecPlayPause(short bPause);
        /// <summary>
        /// The DispIds jump from 47 to 52 at this point. Because dispatch goes by number, these
        /// values must not be renumbered to close the gap.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(52)]
        float RemoteRecPlayGetPos();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(53)]
        int RemoteRecPlaySetPos(float fRelativePos);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(54)]
        int RemoteRecPlayPrevSeg();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(55)]
        int RemoteRecPlayNextSeg();
        /// <summary>
        /// Key and value both cross as strings. A numeric setting therefore has to be formatted
        /// into text by the caller before this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(56)]
        int SetDeviceConfig([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szKey, [MarshalAs(UnmanagedType.BStr)] string szVal);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(57)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDeviceConfig([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szKey);
        /// <summary>
        /// Returns a short rather than a bool, so callers must compare it against the control's own
        /// values instead of treating it as a managed boolean.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(58)]
        short GetIsLogined();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(59)]
        int OpenTransRS232([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(60)]
        void CloseTransRS232([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// The payload crosses as a BSTR string. Any raw bytes must first be placed into a .NET
        /// string, and how the control turns that text into serial output is not set by this
        /// declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(61)]
        int SendTransRS232Data([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szData);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(62)]
        int StartGetGroupList();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(63)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNextGroupInfo();
        /// <summary>
        /// Device, channel and command are separate arguments, and the channel and command are both
        /// shorts. Swapping them still compiles, so argument order has to be checked by eye.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(64)]
        int PTZCtrl([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nChnNum, short nCmd);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(65)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetTransServerInfo();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(66)]
        int SnapPictureWithTag([MarshalAs(UnmanagedType.BStr)] string szPathFileName, [MarshalAs(UnmanagedType.BStr)] string szTag);
        /// <summary>
        /// Colors are plain ints and the background mode is a short. The x and y coordinates are
        /// ints, while the window index is a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(67)]
        int SetVideoOSDText(short nPlayWndIndex, int x, int y, [MarshalAs(UnmanagedType.BStr)] string strText, short nBackMode, int TextColor, int BackColor);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(68)]
        void SetDeviceOBD2InfoNotify(short bOpen);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(69)]
        void SetDeviceIOInfoNotify(short bOpen);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(70)]
        void SetDeviceGSensorInfoNotify(short bOpen);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(71)]
        void SetDeviceAlarmInfoNotify(short bOpen);
        /// <summary>
        /// Unlike StartRemoteFileSearch at DispId 20, this search takes no device ID, so its four
        /// int arguments alone define the query.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(72)]
        int StartRecDiskFileSearch(int nChnComb, int nTypeComb, int nStartTime, int nEndTime);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(73)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNextRecDiskFileInfo();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(74)]
        int StartPlayFileEx([MarshalAs(UnmanagedType.BStr)] string szFileName, int nFileOffset, int nStartSeekTime);
        /// <summary>
        /// The span to convert is given as two float positions, while the source offset is a 32-bit
        /// int. The float and int arguments are not interchangeable.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(75)]
        int StartConvertFile([MarshalAs(UnmanagedType.BStr)] string szSrcFileName, int nFileOffset, float fBeginPos, float fEndPos, [MarshalAs(UnmanagedType.BStr)] string szDesFileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(76)]
        void CancelConvertFile();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(77)]
        int StartRemoteLogSearch([MarshalAs(UnmanagedType.BStr)] string szDeviceID, int nQueryMode, int nMainType, int nStartTime, int nEndTime);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(78)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNextRemoteLogInfo([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// Returns a bool directly, unlike most commands here that return an int code.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(79)]
        bool FormatDisk([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short hddIndex);
        /// <summary>
        /// Both the devices and the picture files arrive as one string each. The caller must join
        /// multiple entries into the single-string layout the control expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(80)]
        int RemoteUploadPictures([MarshalAs(UnmanagedType.BStr)] string szDeviceLists, [MarshalAs(UnmanagedType.BStr)] string szPicFileList);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(81)]
        bool PlayFileSeekTime(int nSeekTime);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(82)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFileInfo([MarshalAs(UnmanagedType.BStr)] string szFileName, int nOffSet);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(83)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPlayWndState(int nWnd);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(84)]
        int GetGroup();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(85)]
        int RemoteSnap([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szSavePath, short nChnNumComb);
        /// <summary>
        /// The begin and end offsets are 32-bit ints alongside the file offset. The same roughly 2
        /// GiB ceiling applies as in the other download calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(86)]
        int StartRemoteFileCutDownload([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szRemoteFileName, int FileOffset, int nBeginTimeOffset, int nEndTimeOffset, [MarshalAs(UnmanagedType.BStr)] string szSavePathFileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(87)]
        int RemoteResetDevice([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(88)]
        int RemoteGSensorCalibration([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(89)]
        void StopVideoByWndNum(short nWnd);
        /// <summary>
        /// The color value is exposed as a separate get method and set method rather than a C#
        /// property. Each is an int call under its own DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(90)]
        int GetIntervalColor();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(91)]
        void SetIntervalColor(int nNewValue);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(92)]
        int GetShowWndColor();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(93)]
        void SetShowWndColor(int nNewValue);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(94)]
        int OpenTransRS485([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(95)]
        void CloseTransRS485([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(96)]
        int SendTransRS485Data([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szData);
        /// <summary>
        /// Recording is keyed by file name here. StopRecordWithoutPlay at DispId 98 takes that same
        /// file name, so the caller must keep the exact string to stop it later.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(97)]
        int StartRecordWithoutPlay([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nChnNum, [MarshalAs(UnmanagedType.BStr)] string szRecordFileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(98)]
        void StopRecordWithoutPlay([MarshalAs(UnmanagedType.BStr)] string szRecordFileName);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(99)]
        int StartQueryDeviceOffline();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(100)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNextDeviceOfflineInfo();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(101)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetVideoTransServer([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(102)]
        int StartEventSearch([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nType, int nStartTime, int nEndTime);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(103)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNextEventInfo([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(104)]
        int StartUploadUpdateFile([MarshalAs(UnmanagedType.BStr)] string szUpdateFile, short nType);
        /// <summary>
        /// The device count is a short passed separately from the list string. Counts are limited
        /// to 32,767, and nothing checks that the count matches the list.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(105)]
        int UploadUpdateConfig(short nUpdateType, [MarshalAs(UnmanagedType.BStr)] string szUpdateFile, short nDevCnt, [MarshalAs(UnmanagedType.BStr)] string szDeviceList);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(106)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetWebServiceInfo();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(107)]
        int RemoteUpdateDeviceEx([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szUpdateFileName, short nType);
        /// <summary>
        /// Takes a real bool, unlike the short-based flags elsewhere in this interface. Callers
        /// cannot assume every on/off argument here has the same type.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(108)]
        void SetNeedDeviceList(bool bNeed);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(109)]
        int PlayAudioDirectly([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nChnNum);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(110)]
        void StopAudioDirectly([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nChnNum);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(111)]
        int StartDownLoadAudio([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nChn, int nStartTime, int nEndTime, [MarshalAs(UnmanagedType.BStr)] string szSavePath);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(112)]
        int StopDownloadAudio([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(113)]
        int StartFlashLogSearch([MarshalAs(UnmanagedType.BStr)] string szDeviceID, int nStartTime, int nEndTime);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(114)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetNextFlashLogInfo([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// The ByWnd variants add a short window index. The versions without that suffix take no
        /// index, so they do not choose a window through their arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(115)]
        int StartPlayFileByWnd([MarshalAs(UnmanagedType.BStr)] string szFileName, short nWnd);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(116)]
        void StopPlayFileByWnd(short nWnd);
        /// <summary>
        /// Both arguments are shorts, with the pause flag first and the window second. Reversing
        /// them compiles without error.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(117)]
        void PlayFilePauseByWnd(short bPause, short nWnd);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(118)]
        void PlayFileSpeedFastByWnd(short nWnd);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(119)]
        void PlayFileSpeedSlowByWnd(short nWnd);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(120)]
        void PlayFileSpeedNormalByWnd(short nWnd);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(121)]
        void PlayFileOneByOneByWnd(short bNormal, short nWnd);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(122)]
        int PlayFileGetFileTimeByWnd(short nWnd);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(123)]
        int PlayFileGetFileTotalFramesByWnd(short nWnd);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(124)]
        int PlayFileGetGetPlayedFramesByWnd(short nWnd);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(125)]
        float PlayFileGetPlayPosByWnd(short nWnd);
        /// <summary>
        /// The float position comes first and the short window index second. This ordering is the
        /// same one used by the other ByWnd setters.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(126)]
        void PlayFileSetPlayPosByWnd(float fRelativePos, short nWnd);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(127)]
        int StartPlayFileExByWnd([MarshalAs(UnmanagedType.BStr)] string szFileName, int nFileOffset, int nStartSeekTime, short nWnd);
        /// <summary>
        /// The channel and window number are adjacent shorts, so an accidental swap passes type
        /// checking and reaches the control unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(128)]
        int PlayVideoByWnd([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nChnNum, short nWndNum);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(129)]
        int StartVoipByChn([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nChn);
        /// <summary>
        /// Adds a short stream selector to the device-name and channel arguments used by PlayVideo.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(130)]
        int PlayPreview([MarshalAs(UnmanagedType.BStr)] string szDeviceName, short nChnNum, short nStream);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(131)]
        int StartVideoOnlyRawData([MarshalAs(UnmanagedType.BStr)] string szDeviceID, short nChnNum);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(132)]
        int StopVideoOnlyRawData();
        /// <summary>
        /// DispId -552 is the standard dispatch id reserved for an ActiveX control's About box, so
        /// this member maps to the control's built-in dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-552)]
        void AboutBox();
    }
}
