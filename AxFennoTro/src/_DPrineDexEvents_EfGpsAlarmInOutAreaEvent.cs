/*
 * Holds the single string of an EfGpsAlarmInOutArea event, stored unparsed by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_EfGpsAlarmInOutAreaEvent {
        public string szAlarmInOutArea;

        public _DPrineDexEvents_EfGpsAlarmInOutAreaEvent(string szAlarmInOutArea) {
            this.szAlarmInOutArea = szAlarmInOutArea;
        }
    }
}
