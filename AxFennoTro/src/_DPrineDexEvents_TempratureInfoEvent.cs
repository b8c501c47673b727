/*
 * Holds the single string of a TempratureInfo event, stored unparsed by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_TempratureInfoEvent {
        public string szTempInfo;

        public _DPrineDexEvents_TempratureInfoEvent(string szTempInfo) {
            this.szTempInfo = szTempInfo;
        }
    }
}
