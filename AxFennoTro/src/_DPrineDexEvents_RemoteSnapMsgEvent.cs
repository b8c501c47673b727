/*
 * Holds a RemoteSnapMsg event's device ID, short channel, int timestamp and picture save name. The
 * constructor copies all four unchanged, so nTimestamp keeps whatever units the control sent.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_RemoteSnapMsgEvent {
        public string szDeviceID;
        public short nChn;
        public int nTimestamp;
        public string szPicSaveName;

        public _DPrineDexEvents_RemoteSnapMsgEvent(string szDeviceID, short nChn, int nTimestamp, string szPicSaveName) {
            this.szDeviceID = szDeviceID;
            this.nChn = nChn;
            this.nTimestamp = nTimestamp;
            this.szPicSaveName = szPicSaveName;
        }
    }
}
