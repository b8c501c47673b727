/*
 * Gives managed code a creatable handle on the same COM control that PrineDex describes.
 * PrineDexClass lists PrineDex among its interfaces and redeclares each member as extern with the
 * same dispatch id, so a call on the class and a call on a PrineDex reference reach the same COM
 * method. Arguments leave as BSTRs and by-value numbers, and results return in the same forms. The
 * class has no fields of its own, so any state between calls lives in the COM object.
 */
namespace FennoTro
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Being a ComImport class, new PrineDexClass() asks the runtime to create the COM object
    /// registered under this GUID. The control must be registered for that call to succeed.
    /// ComSourceInterfaces takes a list of full type names, each ended by a null character, with a
    /// final extra null. It names FennoTro._DPrineDexEvents, so that interface must keep its name
    /// and namespace or the events cannot be bound. The TypeLibType flags mark the class as
    /// creatable and as a control.
    /// </summary>
    [ComImport, Guid("15AB9520-D6EF-499B-AB7F-906AB0BA04AD"), ComSourceInterfaces("FennoTro._DPrineDexEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None)]
    public class PrineDexClass : _DPrineDex, PrineDex, _DPrineDexEvents_Event
    {
        /// <summary>
        /// Every member here is extern with InternalCall. None has a managed body, and the runtime
        /// forwards each call to the COM object. -552 is the standard about-box dispatch id, while
        /// PrineDex declares AboutBox with 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(-552)]
        public virtual extern void AboutBox();
        /// <summary>
        /// Each signature must stay identical to its PrineDex member. The class implements that
        /// interface, so any mismatch is a compile error. The bool return marshals as a
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(6)]
        public virtual extern bool LoginServer([MarshalAs(UnmanagedType.BStr)] string szServerIP, [In] int nSeverPort, [MarshalAs(UnmanagedType.BStr)] string szUserName, [MarshalAs(UnmanagedType.BStr)] string szPassWord);
        /// <summary>
        /// Ends the login inside the COM object but leaves the object alive. Its runtime callable
        /// wrapper holds it until released, for example by Marshal.ReleaseComObject or by
        /// collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(7)]
        public virtual extern void Logout();
        /// <summary>
        /// The flow is StartGetDeviceList once, then GetNextDeviceInfo for each entry. No managed
        /// code here keeps a count between the calls.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int StartGetDeviceList();
        /// <summary>
        /// The returned BSTR is copied into a managed string, and the caller never sees or frees
        /// the BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetNextDeviceInfo();
        /// <summary>
        /// nChnNum has no [In] here, while PrineDex marks it. For a by-value short both mean In, so
        /// the signatures still match.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(10)]
        public virtual extern int PlayVideo([MarshalAs(UnmanagedType.BStr)] string szDeviceName, short nChnNum);
        /// <summary>
        /// Takes no arguments, so the video it stops is whatever the COM object is playing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(11)]
        public virtual extern void StopVideo();
        /// <summary>
        /// StopRecord at 12 comes before StartRecord at 13, in the same order as in PrineDex.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void StopRecord();
        /// <summary>
        /// The path is passed as given, with no check in managed code.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int StartRecord([MarshalAs(UnmanagedType.BStr)] string szPathFileName);
        /// <summary>
        /// Returns an int status from the control, and neither PlayAudio nor StopAudio takes a
        /// device.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(14)]
        public virtual extern int PlayAudio();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(15)]
        public virtual extern void StopAudio();
        /// <summary>
        /// 0x10 is 16, following StopAudio at 15 directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x10)]
        public virtual extern int StartVOIP([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// bMute is passed as a 16-bit integer, not a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x11)]
        public virtual extern void MuteAudio([In] short bMute);
        /// <summary>
        /// 0x12 is 18 and shares the device id argument of StartVOIP at 16.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x12)]
        public virtual extern void StopVOIP([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// 0x13 is 19, and the picture path goes to the control unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x13)]
        public virtual extern int SnapPicture([MarshalAs(UnmanagedType.BStr)] string szPathFileName);
        /// <summary>
        /// 20, or 0x14, is written in decimal between 0x13 and 0x15, so the ids stay consecutive.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(20)]
        public virtual extern int StartRemoteFileSearch([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] int nChnComb, [In] int nTypeComb, [In] int nStartTime, [In] int nEndTime);
        /// <summary>
        /// Takes the device id of the search begun by StartRemoteFileSearch.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetNextRemoteFileInfo([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// Offset and size are ints, which limits both to 2,147,483,647.
        /// </summary>
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int StartRemoteFileDownload([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szRemoteFileName, [In] int FileOffset, [In] int FileSize, [MarshalAs(UnmanagedType.BStr)] string szSavePathFileName);
        /// <summary>
        /// Stops the download for one device id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x17)]
        public virtual extern void StopRemoteFileDownload([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// 0x18 is 24, and RemoteResetDevice at 0x57 is a separate call.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int RemoteRestartDevice([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// 0x19 is 25.
        /// </summary>
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int RemoteUpdateDevice([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szUpdateFileName);
        /// <summary>
        /// Four Notify members sit at 0x1a to 0x1d, that is 26 to 29, each with a short flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x1a)]
        public virtual extern void SetDeviceOnOffLineNotify([In] short bOpen);
        [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void SetDeviceRecInfoNotify([In] short bOpen);
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void SetDeviceGPSInfoNotify([In] short bOpen);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x1d)]
        public virtual extern void SetDeviceExceptionNotify([In] short bOpen);
        /// <summary>
        /// 30 is 0x1e and follows 0x1d directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(30)]
        public virtual extern int StartPlayFile([MarshalAs(UnmanagedType.BStr)] string szFileName);
        /// <summary>
        /// Stops the file opened by StartPlayFile, with no name passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x1f)]
        public virtual extern void StopPlayFile();
        /// <summary>
        /// bPause is a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x20)]
        public virtual extern void PlayFilePause([In] short bPause);
        /// <summary>
        /// 0x21 to 0x23 are 33 to 35, three speed calls with no arguments.
        /// </summary>
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void PlayFileSpeedFast();
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void PlayFileSpeedSlow();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x23)]
        public virtual extern void PlayFileSpeedNormal();
        /// <summary>
        /// 0x24 is 36, and bNormal is a short.
        /// </summary>
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void PlayFileOneByOne([In] short bNormal);
        /// <summary>
        /// 0x25 is 37, returning an int.
        /// </summary>
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int PlayFileGetFileTime();
        [DispId(0x26), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int PlayFileGetFileTotalFrames();
        /// <summary>
        /// 0x27 is 39. Played frames here and total frames at 0x26 together give progress, for
        /// example 500 of 2000 frames is 25 percent.
        /// </summary>
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int PlayFileGetGetPlayedFrames();
        /// <summary>
        /// 40 is 0x28, between 0x27 and 0x29.
        /// </summary>
        [DispId(40), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern float PlayFileGetPlayPos();
        /// <summary>
        /// fRelativePos has no [In] in either declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x29)]
        public virtual extern void PlayFileSetPlayPos(float fRelativePos);
        /// <summary>
        /// nIndex is a short and the new text a BSTR.
        /// </summary>
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void SetDrawText([In] short nIndex, [MarshalAs(UnmanagedType.BStr)] string strNewText);
        /// <summary>
        /// Reads the text stored at nIndex by SetDrawText.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x2b)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDrawText([In] short nIndex);
        /// <summary>
        /// FileOffset is a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x2c)]
        public virtual extern int StartRemoteRecFilePlay([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szRemoteFileName, [In] int FileOffset);
        /// <summary>
        /// nChn is a short, while the type and time bounds are ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x2d)]
        public virtual extern int StartRemoteRecTimePlay([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChn, [In] int nTypeComb, [In] int nStartTime, [In] int nEndTime);
        /// <summary>
        /// 0x2e is 46, taking no argument.
        /// </summary>
        [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void StopRemoteRecPlay();
        /// <summary>
        /// 0x2f is 47. Unlike the void PlayFilePause, it returns an int status.
        /// </summary>
        [DispId(0x2f), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int RemoteRecPlayPause([In] short bPause);
        /// <summary>
        /// The ids jump from 0x2f = 47 to 0x34 = 52, the same gap as in PrineDex.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x34)]
        public virtual extern float RemoteRecPlayGetPos();
        /// <summary>
        /// Returns an int, unlike the void PlayFileSetPlayPos.
        /// </summary>
        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int RemoteRecPlaySetPos([In] float fRelativePos);
        /// <summary>
        /// 0x36 is 54, and the next segment call follows at 0x37, that is 55.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x36)]
        public virtual extern int RemoteRecPlayPrevSeg();
        [DispId(0x37), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int RemoteRecPlayNextSeg();
        /// <summary>
        /// 0x38 is 56, taking three strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x38)]
        public virtual extern int SetDeviceConfig([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szKey, [MarshalAs(UnmanagedType.BStr)] string szVal);
        /// <summary>
        /// 0x39 is 57, returning the value as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x39)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetDeviceConfig([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szKey);
        /// <summary>
        /// ComAliasName appears only on PrineDex. It records a type-library name and does not
        /// change marshalling, so the short return is the same through either path.
        /// </summary>
        [DispId(0x3a), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern short GetIsLogined();
        /// <summary>
        /// 0x3b is 59.
        /// </summary>
        [DispId(0x3b), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int OpenTransRS232([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// 60 is 0x3c, between 0x3b and 0x3d.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(60)]
        public virtual extern void CloseTransRS232([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// 0x3d is 61.
        /// </summary>
        [DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int SendTransRS232Data([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szData);
        /// <summary>
        /// 0x3e is 62, and GetNextGroupInfo follows at 0x3f, that is 63.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x3e)]
        public virtual extern int StartGetGroupList();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x3f)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetNextGroupInfo();
        /// <summary>
        /// 0x40 is 64, and both nChnNum and nCmd are shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x40)]
        public virtual extern int PTZCtrl([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChnNum, [In] short nCmd);
        /// <summary>
        /// 0x41 is 65 and takes no arguments.
        /// </summary>
        [DispId(0x41), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetTransServerInfo();
        /// <summary>
        /// 0x42 is 66.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x42)]
        public virtual extern int SnapPictureWithTag([MarshalAs(UnmanagedType.BStr)] string szPathFileName, [MarshalAs(UnmanagedType.BStr)] string szTag);
        /// <summary>
        /// 0x43 is 67. The seven arguments must keep this order to match PrineDex.
        /// </summary>
        [DispId(0x43), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int SetVideoOSDText([In] short nPlayWndIndex, [In] int x, [In] int y, [MarshalAs(UnmanagedType.BStr)] string strText, [In] short nBackMode, [In] int TextColor, [In] int BackColor);
        /// <summary>
        /// 0x44 to 0x47, that is 68 to 71, hold four more Notify members with short flags.
        /// </summary>
        [DispId(0x44), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void SetDeviceOBD2InfoNotify([In] short bOpen);
        [DispId(0x45), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void SetDeviceIOInfoNotify([In] short bOpen);
        /// <summary>
        /// This is written as 0x46 here and as 70 in PrineDex. Since 0x46 = 70, both name the same
        /// id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x46)]
        public virtual extern void SetDeviceGSensorInfoNotify([In] short bOpen);
        [DispId(0x47), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void SetDeviceAlarmInfoNotify([In] short bOpen);
        /// <summary>
        /// 0x48 is 72, with no device argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x48)]
        public virtual extern int StartRecDiskFileSearch([In] int nChnComb, [In] int nTypeComb, [In] int nStartTime, [In] int nEndTime);
        /// <summary>
        /// 0x49 is 73.
        /// </summary>
        [DispId(0x49), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetNextRecDiskFileInfo();
        /// <summary>
        /// 0x4a is 74.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x4a)]
        public virtual extern int StartPlayFileEx([MarshalAs(UnmanagedType.BStr)] string szFileName, [In] int nFileOffset, [In] int nStartSeekTime);
        /// <summary>
        /// 0x4b is 75, with two floats between the int offset and the output name.
        /// </summary>
        [DispId(0x4b), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int StartConvertFile([MarshalAs(UnmanagedType.BStr)] string szSrcFileName, [In] int nFileOffset, [In] float fBeginPos, [In] float fEndPos, [MarshalAs(UnmanagedType.BStr)] string szDesFileName);
        /// <summary>
        /// 0x4c is 76.
        /// </summary>
        [DispId(0x4c), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void CancelConvertFile();
        /// <summary>
        /// 0x4d is 77.
        /// </summary>
        [DispId(0x4d), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int StartRemoteLogSearch([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] int nQueryMode, [In] int nMainType, [In] int nStartTime, [In] int nEndTime);
        /// <summary>
        /// 0x4e is 78.
        /// </summary>
        [DispId(0x4e), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetNextRemoteLogInfo([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// 0x4f is 79, and its bool return marshals as VARIANT_BOOL.
        /// </summary>
        [DispId(0x4f), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern bool FormatDisk([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short hddIndex);
        /// <summary>
        /// 80 is 0x50.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(80)]
        public virtual extern int RemoteUploadPictures([MarshalAs(UnmanagedType.BStr)] string szDeviceLists, [MarshalAs(UnmanagedType.BStr)] string szPicFileList);
        /// <summary>
        /// 0x51 is 81, returning a bool.
        /// </summary>
        [DispId(0x51), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern bool PlayFileSeekTime([In] int nSeekTime);
        /// <summary>
        /// 0x52 is 82.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x52)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFileInfo([MarshalAs(UnmanagedType.BStr)] string szFileName, [In] int nOffSet);
        /// <summary>
        /// 0x53 is 83, and nWnd is an int here rather than a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x53)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPlayWndState(int nWnd);
        /// <summary>
        /// 0x54 is 84 and takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x54)]
        public virtual extern int GetGroup();
        /// <summary>
        /// 0x55 is 85, and nChnNumComb is a single 16-bit short.
        /// </summary>
        [DispId(0x55), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int RemoteSnap([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szSavePath, [In] short nChnNumComb);
        /// <summary>
        /// 0x56 is 86, with the two time offsets as ints.
        /// </summary>
        [DispId(0x56), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int StartRemoteFileCutDownload([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szRemoteFileName, [In] int FileOffset, [In] int nBeginTimeOffset, [In] int nEndTimeOffset, [MarshalAs(UnmanagedType.BStr)] string szSavePathFileName);
        /// <summary>
        /// 0x57 is 87.
        /// </summary>
        [DispId(0x57), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int RemoteResetDevice([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// 0x58 is 88.
        /// </summary>
        [DispId(0x58), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int RemoteGSensorCalibration([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// 0x59 is 89, with a short window index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x59)]
        public virtual extern void StopVideoByWndNum([In] short nWnd);
        /// <summary>
        /// 90 is 0x5a, and SetIntervalColor follows at 0x5b, that is 91.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(90)]
        public virtual extern int GetIntervalColor();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x5b)]
        public virtual extern void SetIntervalColor(int nNewValue);
        /// <summary>
        /// 0x5c is 92 and 0x5d is 93, the window color getter and setter.
        /// </summary>
        [DispId(0x5c), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int GetShowWndColor();
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x5d)]
        public virtual extern void SetShowWndColor(int nNewValue);
        /// <summary>
        /// 0x5e to 0x60, that is 94 to 96, mirror the RS-232 members for RS-485.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x5e)]
        public virtual extern int OpenTransRS485([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x5f)]
        public virtual extern void CloseTransRS485([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x60)]
        public virtual extern int SendTransRS485Data([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szData);
        /// <summary>
        /// 0x61 is 97. StopRecordWithoutPlay at 98 is keyed by the record file name.
        /// </summary>
        [DispId(0x61), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int StartRecordWithoutPlay([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChnNum, [MarshalAs(UnmanagedType.BStr)] string szRecordFileName);
        [DispId(0x62), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void StopRecordWithoutPlay([MarshalAs(UnmanagedType.BStr)] string szRecordFileName);
        /// <summary>
        /// 0x63 is 99.
        /// </summary>
        [DispId(0x63), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int StartQueryDeviceOffline();
        /// <summary>
        /// 100 is 0x64.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(100)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetNextDeviceOfflineInfo();
        /// <summary>
        /// 0x65 is 101 and takes a device id.
        /// </summary>
        [DispId(0x65), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetVideoTransServer([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// 0x66 is 102, with nType as a short.
        /// </summary>
        [DispId(0x66), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int StartEventSearch([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nType, [In] int nStartTime, [In] int nEndTime);
        /// <summary>
        /// 0x67 is 103.
        /// </summary>
        [DispId(0x67), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetNextEventInfo([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// 0x68 is 104.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x68)]
        public virtual extern int StartUploadUpdateFile([MarshalAs(UnmanagedType.BStr)] string szUpdateFile, [In] short nType);
        /// <summary>
        /// 0x69 is 105, with two short arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x69)]
        public virtual extern int UploadUpdateConfig([In] short nUpdateType, [MarshalAs(UnmanagedType.BStr)] string szUpdateFile, [In] short nDevCnt, [MarshalAs(UnmanagedType.BStr)] string szDeviceList);
        /// <summary>
        /// 0x6a is 106.
        /// </summary>
        [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetWebServiceInfo();
        /// <summary>
        /// 0x6b is 107.
        /// </summary>
        [DispId(0x6b), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int RemoteUpdateDeviceEx([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [MarshalAs(UnmanagedType.BStr)] string szUpdateFileName, [In] short nType);
        /// <summary>
        /// 0x6c is 108, and its bool argument marshals as VARIANT_BOOL.
        /// </summary>
        [DispId(0x6c), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void SetNeedDeviceList([In] bool bNeed);
        /// <summary>
        /// 0x6d is 109.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x6d)]
        public virtual extern int PlayAudioDirectly([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChnNum);
        /// <summary>
        /// 110 is 0x6e, taking the same device and channel as PlayAudioDirectly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(110)]
        public virtual extern void StopAudioDirectly([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChnNum);
        /// <summary>
        /// 0x6f is 111.
        /// </summary>
        [DispId(0x6f), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int StartDownLoadAudio([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChn, [In] int nStartTime, [In] int nEndTime, [MarshalAs(UnmanagedType.BStr)] string szSavePath);
        /// <summary>
        /// 0x70 is 112, returning an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x70)]
        public virtual extern int StopDownloadAudio([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// 0x71 is 113.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x71)]
        public virtual extern int StartFlashLogSearch([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] int nStartTime, [In] int nEndTime);
        /// <summary>
        /// 0x72 is 114.
        /// </summary>
        [DispId(0x72), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetNextFlashLogInfo([MarshalAs(UnmanagedType.BStr)] string szDeviceID);
        /// <summary>
        /// 0x73 is 115, the first of the window-indexed file playback members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x73)]
        public virtual extern int StartPlayFileByWnd([MarshalAs(UnmanagedType.BStr)] string szFileName, [In] short nWnd);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x74)]
        public virtual extern void StopPlayFileByWnd([In] short nWnd);
        [DispId(0x75), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void PlayFilePauseByWnd([In] short bPause, [In] short nWnd);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x76)]
        public virtual extern void PlayFileSpeedFastByWnd([In] short nWnd);
        [DispId(0x77), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void PlayFileSpeedSlowByWnd([In] short nWnd);
        /// <summary>
        /// 120 is 0x78.
        /// </summary>
        [DispId(120), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void PlayFileSpeedNormalByWnd([In] short nWnd);
        [DispId(0x79), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void PlayFileOneByOneByWnd([In] short bNormal, [In] short nWnd);
        /// <summary>
        /// 0x7a is 122.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x7a)]
        public virtual extern int PlayFileGetFileTimeByWnd([In] short nWnd);
        [DispId(0x7b), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int PlayFileGetFileTotalFramesByWnd([In] short nWnd);
        [DispId(0x7c), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int PlayFileGetGetPlayedFramesByWnd([In] short nWnd);
        /// <summary>
        /// 0x7d is 125.
        /// </summary>
        [DispId(0x7d), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern float PlayFileGetPlayPosByWnd([In] short nWnd);
        [DispId(0x7e), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern void PlayFileSetPlayPosByWnd([In] float fRelativePos, [In] short nWnd);
        /// <summary>
        /// 0x7f is 127, with the window last.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x7f)]
        public virtual extern int StartPlayFileExByWnd([MarshalAs(UnmanagedType.BStr)] string szFileName, [In] int nFileOffset, [In] int nStartSeekTime, [In] short nWnd);
        /// <summary>
        /// 0x80 is 128.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x80)]
        public virtual extern int PlayVideoByWnd([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChnNum, [In] short nWndNum);
        /// <summary>
        /// 0x81 is 129.
        /// </summary>
        [DispId(0x81), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int StartVoipByChn([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChn);
        /// <summary>
        /// 130 is 0x82.
        /// </summary>
        [DispId(130), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig)]
        public virtual extern int PlayPreview([MarshalAs(UnmanagedType.BStr)] string szDeviceName, [In] short nChnNum, [In] short nStream);
        /// <summary>
        /// 0x83 is 131.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x83)]
        public virtual extern int StartVideoOnlyRawData([MarshalAs(UnmanagedType.BStr)] string szDeviceID, [In] short nChnNum);
        /// <summary>
        /// 0x84 is 132, the highest id here. A new member needs an unused id in both declarations
        /// and must go at the end of PrineDex so earlier vtable slots stay put.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(0x84)]
        public virtual extern int StopVideoOnlyRawData();
    }
}
