/*
 * Holds a SEIInfo event's short nWnd, int timestamp, short type and SEI string. The constructor
 * copies the four values with no conversion or checks.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_SEIInfoEvent {
        public short nWnd;
        public int nTimestamp;
        public short nType;
        public string szSEIInfo;

        public _DPrineDexEvents_SEIInfoEvent(short nWnd, int nTimestamp, short nType, string szSEIInfo) {
            this.nWnd = nWnd;
            this.nTimestamp = nTimestamp;
            this.nType = nType;
            this.szSEIInfo = szSEIInfo;
        }
    }
}
