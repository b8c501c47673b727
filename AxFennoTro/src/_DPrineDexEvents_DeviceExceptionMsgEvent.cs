/*
 * Holds the single string of a DeviceExceptionMsg event; the constructor stores it unchecked, null
 * included.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_DeviceExceptionMsgEvent {
        public string szExceptionMsg;

        public _DPrineDexEvents_DeviceExceptionMsgEvent(string szExceptionMsg) {
            this.szExceptionMsg = szExceptionMsg;
        }
    }
}
