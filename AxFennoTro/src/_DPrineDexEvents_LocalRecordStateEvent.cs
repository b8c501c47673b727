/*
 * Holds a LocalRecordState event's short nState and its record file name, both copied into public
 * fields by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_LocalRecordStateEvent {
        public short nState;
        public string szRecordFileName;

        public _DPrineDexEvents_LocalRecordStateEvent(short nState, string szRecordFileName) {
            this.nState = nState;
            this.szRecordFileName = szRecordFileName;
        }
    }
}
