/*
 * Holds a FingerData event's device ID, length and data. sData is one short value copied by the
 * constructor, so this object keeps no reference to the caller's variable.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_FingerDataEvent {
        public string szDeviceID;
        public short sDataLen;
        public short sData;

        public _DPrineDexEvents_FingerDataEvent(string szDeviceID, short sDataLen, short sData) {
            this.szDeviceID = szDeviceID;
            this.sDataLen = sDataLen;
            this.sData = sData;
        }
    }
}
