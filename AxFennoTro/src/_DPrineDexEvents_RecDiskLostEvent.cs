/*
 * Holds the single szDirver string of a RecDiskLost event, set by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_RecDiskLostEvent {
        public string szDirver;

        public _DPrineDexEvents_RecDiskLostEvent(string szDirver) {
            this.szDirver = szDirver;
        }
    }
}
