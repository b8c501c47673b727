/*
 * Holds a FingerDataString event's device ID and finger data as two strings, which the constructor
 * copies into public fields.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_FingerDataStringEvent {
        public string szDeviceID;
        public string szFingerData;

        public _DPrineDexEvents_FingerDataStringEvent(string szDeviceID, string szFingerData) {
            this.szDeviceID = szDeviceID;
            this.szFingerData = szFingerData;
        }
    }
}
