/*
 * Holds the x and y integers of a MouseEnter event, set by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_MouseEnterEvent {
        public int x;
        public int y;

        public _DPrineDexEvents_MouseEnterEvent(int x, int y) {
            this.x = x;
            this.y = y;
        }
    }
}
