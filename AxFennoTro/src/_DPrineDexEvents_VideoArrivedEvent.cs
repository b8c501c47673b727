/*
 * Holds one short, nWnd, copied from the constructor argument into a public field.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_VideoArrivedEvent {
        public short nWnd;

        public _DPrineDexEvents_VideoArrivedEvent(short nWnd) {
            this.nWnd = nWnd;
        }
    }
}
