/*
 * Holds the single string of a NetworkState event, stored unparsed by the constructor.
 */
namespace AxFennoTro {
    public class _DPrineDexEvents_NetworkStateEvent {
        public string szNetworkState;

        public _DPrineDexEvents_NetworkStateEvent(string szNetworkState) {
            this.szNetworkState = szNetworkState;
        }
    }
}
