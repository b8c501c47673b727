/*
 * Holds the short nWnd of a PlayFileFinished event, set by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_PlayFileFinishedEvent {
        public short nWnd;

        public _DPrineDexEvents_PlayFileFinishedEvent(short nWnd) {
            this.nWnd = nWnd;
        }
    }
}
