/*
 * Holds a DownloadAudioFileName event's device ID, channel number and file name; the constructor
 * copies all three into public fields and keeps nChn as an int.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_DownloadAudioFileNameEvent {
        public string szDeviceID;
        public int nChn;
        public string szFileName;

        public _DPrineDexEvents_DownloadAudioFileNameEvent(string szDeviceID, int nChn, string szFileName) {
            this.szDeviceID = szDeviceID;
            this.nChn = nChn;
            this.szFileName = szFileName;
        }
    }
}
