/*
 * Holds the single szDeviceInfo string of a DeviceOnOffLineMsg event, stored unparsed by the
 * constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_DeviceOnOffLineMsgEvent {
        public string szDeviceInfo;

        public _DPrineDexEvents_DeviceOnOffLineMsgEvent(string szDeviceInfo) {
            this.szDeviceInfo = szDeviceInfo;
        }
    }
}
