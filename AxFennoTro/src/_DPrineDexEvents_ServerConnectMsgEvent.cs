/*
 * Holds the single string of a ServerConnectMsg event, stored unparsed by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_ServerConnectMsgEvent {
        public string szConnectMsg;

        public _DPrineDexEvents_ServerConnectMsgEvent(string szConnectMsg) {
            this.szConnectMsg = szConnectMsg;
        }
    }
}
