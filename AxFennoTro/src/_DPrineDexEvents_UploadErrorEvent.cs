/*
 * Holds the short error ID of an UploadError event, set by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_UploadErrorEvent {
        public short nErrorId;

        public _DPrineDexEvents_UploadErrorEvent(short nErrorId) {
            this.nErrorId = nErrorId;
        }
    }
}
