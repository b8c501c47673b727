/*
 * Holds the single string of an EfGpsAlarmOverSpeed event, stored unparsed by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_EfGpsAlarmOverSpeedEvent {
        public string szAlarmOverSpeed;

        public _DPrineDexEvents_EfGpsAlarmOverSpeedEvent(string szAlarmOverSpeed) {
            this.szAlarmOverSpeed = szAlarmOverSpeed;
        }
    }
}
