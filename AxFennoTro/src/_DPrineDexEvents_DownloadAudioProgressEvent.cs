/*
 * Holds the seven DownloadAudioProgress arguments: a device ID, a channel, an error code and two
 * current-and-total pairs, one for segments and one for frames. The constructor copies them
 * without checks, so nothing keeps a current position within its total or keeps a total above
 * zero. A ratio such as nCurPos_frame / nTotalSize_frame must guard a zero total itself.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_DownloadAudioProgressEvent {
        public string szDeviceID;
        public int nChn;
        public int nErrorCode;
        public int nCurPos_segment;
        public int nTotalSize_segment;
        public int nCurPos_frame;
        public int nTotalSize_frame;

        public _DPrineDexEvents_DownloadAudioProgressEvent(string szDeviceID, int nChn, int nErrorCode, int nCurPos_segment, int nTotalSize_segment, int nCurPos_frame, int nTotalSize_frame) {
            this.szDeviceID = szDeviceID;
            this.nChn = nChn;
            this.nErrorCode = nErrorCode;
            this.nCurPos_segment = nCurPos_segment;
            this.nTotalSize_segment = nTotalSize_segment;
            this.nCurPos_frame = nCurPos_frame;
            this.nTotalSize_frame = nTotalSize_frame;
        }
    }
}
