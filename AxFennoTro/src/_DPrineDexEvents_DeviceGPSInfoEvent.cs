/*
 * Holds the single string of a DeviceGPSInfo event, unparsed, as the constructor received it.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_DeviceGPSInfoEvent {
        public string szGPSInfo;

        public _DPrineDexEvents_DeviceGPSInfoEvent(string szGPSInfo) {
            this.szGPSInfo = szGPSInfo;
        }
    }
}
