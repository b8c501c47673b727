/*
 * Holds the five UpdateProgress arguments: a device ID, a short step, an error code, a current
 * position and a total size. The constructor copies them unchecked, so any fraction built from
 * nCurPos and nTotalSize must guard a zero total.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_UpdateProgressEvent {
        public string szDeviceID;
        public short nStep;
        public int nErrCode;
        public int nCurPos;
        public int nTotalSize;

        public _DPrineDexEvents_UpdateProgressEvent(string szDeviceID, short nStep, int nErrCode, int nCurPos, int nTotalSize) {
            this.szDeviceID = szDeviceID;
            this.nStep = nStep;
            this.nErrCode = nErrCode;
            this.nCurPos = nCurPos;
            this.nTotalSize = nTotalSize;
        }
    }
}
