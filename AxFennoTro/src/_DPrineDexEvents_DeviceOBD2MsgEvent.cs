/*
 * Holds the single string of a DeviceOBD2Msg event, stored unparsed by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_DeviceOBD2MsgEvent {
        public string szOBD2Msg;

        public _DPrineDexEvents_DeviceOBD2MsgEvent(string szOBD2Msg) {
            this.szOBD2Msg = szOBD2Msg;
        }
    }
}
