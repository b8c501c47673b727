/*
 * Holds a RegionDashShipAlarm event's device ID and its szAlaram string, both copied into public
 * fields by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_RegionDashShipAlarmEvent {
        public string szDeviceID;
        public string szAlaram;

        public _DPrineDexEvents_RegionDashShipAlarmEvent(string szDeviceID, string szAlaram) {
            this.szDeviceID = szDeviceID;
            this.szAlaram = szAlaram;
        }
    }
}
