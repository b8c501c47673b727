/*
 * Holds a FormatDiskProgress event's short disk index, its error code and its current position. No
 * total is carried, so progress cannot be turned into a fraction from this object alone.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_FormatDiskProgressEvent {
        public short nDiskIndex;
        public int nErrCode;
        public int nCurPos;

        public _DPrineDexEvents_FormatDiskProgressEvent(short nDiskIndex, int nErrCode, int nCurPos) {
            this.nDiskIndex = nDiskIndex;
            this.nErrCode = nErrCode;
            this.nCurPos = nCurPos;
        }
    }
}
