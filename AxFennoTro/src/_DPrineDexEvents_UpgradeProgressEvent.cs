/*
 * Holds an UpgradeProgress event's device ID, short type, current position and total size. Unlike
 * UpdateProgress it carries no error code, and the constructor copies all four unchecked.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_UpgradeProgressEvent {
        public string szDeviceID;
        public short nType;
        public int nCurPos;
        public int nTotalSize;

        public _DPrineDexEvents_UpgradeProgressEvent(string szDeviceID, short nType, int nCurPos, int nTotalSize) {
            this.szDeviceID = szDeviceID;
            this.nType = nType;
            this.nCurPos = nCurPos;
            this.nTotalSize = nTotalSize;
        }
    }
}
