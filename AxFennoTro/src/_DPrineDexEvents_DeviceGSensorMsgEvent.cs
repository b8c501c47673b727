/*
 * Holds the single string of a DeviceGSensorMsg event exactly as the constructor received it.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_DeviceGSensorMsgEvent {
        public string szGSensorMsg;

        public _DPrineDexEvents_DeviceGSensorMsgEvent(string szGSensorMsg) {
            this.szGSensorMsg = szGSensorMsg;
        }
    }
}
