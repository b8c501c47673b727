/*
 * Callback signature receiving the sender and a _DPrineDexEvents_TransRS485MsgEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_TransRS485MsgEventHandler(object sender, _DPrineDexEvents_TransRS485MsgEvent e);
}
