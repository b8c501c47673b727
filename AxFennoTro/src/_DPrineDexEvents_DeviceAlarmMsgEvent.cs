/*
 * Holds the single string of a DeviceAlarmMsg event, set by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_DeviceAlarmMsgEvent {
        public string szAlarmMsg;

        public _DPrineDexEvents_DeviceAlarmMsgEvent(string szAlarmMsg) {
            this.szAlarmMsg = szAlarmMsg;
        }
    }
}
