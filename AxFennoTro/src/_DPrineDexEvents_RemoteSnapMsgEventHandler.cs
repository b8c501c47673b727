/*
 * Callback signature receiving the sender and a _DPrineDexEvents_RemoteSnapMsgEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_RemoteSnapMsgEventHandler(object sender, _DPrineDexEvents_RemoteSnapMsgEvent e);
}
