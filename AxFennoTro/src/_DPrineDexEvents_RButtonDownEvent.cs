/*
 * Holds the x and y integers of an RButtonDown event, set by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_RButtonDownEvent {
        public int x;
        public int y;

        public _DPrineDexEvents_RButtonDownEvent(int x, int y) {
            this.x = x;
            this.y = y;
        }
    }
}
