/*
 * Callback signature receiving the sender and a _DPrineDexEvents_ServerConnectMsgEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_ServerConnectMsgEventHandler(object sender, _DPrineDexEvents_ServerConnectMsgEvent e);
}
