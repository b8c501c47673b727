/*
 * Holds the single string of an AccState event, set by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_AccStateEvent {
        public string szState;

        public _DPrineDexEvents_AccStateEvent(string szState) {
            this.szState = szState;
        }
    }
}
