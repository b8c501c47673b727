/*
 * Holds the single string of a DeviceRecInfoMsg event, stored unparsed by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_DeviceRecInfoMsgEvent {
        public string szRecInfo;

        public _DPrineDexEvents_DeviceRecInfoMsgEvent(string szRecInfo) {
            this.szRecInfo = szRecInfo;
        }
    }
}
