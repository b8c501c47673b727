/*
 * Holds a TransRS232Msg event's device ID and data, both strings, copied into public fields by the
 * constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_TransRS232MsgEvent {
        public string szDeviceID;
        public string szData;

        public _DPrineDexEvents_TransRS232MsgEvent(string szDeviceID, string szData) {
            this.szDeviceID = szDeviceID;
            this.szData = szData;
        }
    }
}
