/*
 * Holds the five DownloadProgress arguments in public fields copied by the constructor. nCurPos
 * and nTotalSize are plain ints with no checks, so a consumer turning, say, 300 and 1200 into 25
 * percent must handle a zero total itself.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_DownloadProgressEvent {
        public string szDeviceID;
        public string szSaveFileName;
        public int nErrCode;
        public int nCurPos;
        public int nTotalSize;

        public _DPrineDexEvents_DownloadProgressEvent(string szDeviceID, string szSaveFileName, int nErrCode, int nCurPos, int nTotalSize) {
            this.szDeviceID = szDeviceID;
            this.szSaveFileName = szSaveFileName;
            this.nErrCode = nErrCode;
            this.nCurPos = nCurPos;
            this.nTotalSize = nTotalSize;
        }
    }
}
