/*
 * Holds the single string of a DeviceIOMsg event, set by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_DeviceIOMsgEvent {
        public string szIOMsg;

        public _DPrineDexEvents_DeviceIOMsgEvent(string szIOMsg) {
            this.szIOMsg = szIOMsg;
        }
    }
}
