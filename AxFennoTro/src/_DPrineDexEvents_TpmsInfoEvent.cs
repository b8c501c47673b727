/*
 * Holds the single string of a TpmsInfo event, stored unparsed by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_TpmsInfoEvent {
        public string szTpmsInfo;

        public _DPrineDexEvents_TpmsInfoEvent(string szTpmsInfo) {
            this.szTpmsInfo = szTpmsInfo;
        }
    }
}
