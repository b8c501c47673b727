/*
 * Holds the x and y integers of an LButtonUp event, set by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_LButtonUpEvent {
        public int x;
        public int y;

        public _DPrineDexEvents_LButtonUpEvent(int x, int y) {
            this.x = x;
            this.y = y;
        }
    }
}
