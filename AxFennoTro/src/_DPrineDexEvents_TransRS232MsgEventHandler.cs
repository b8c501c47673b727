/*
 * Callback signature receiving the sender and a _DPrineDexEvents_TransRS232MsgEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_TransRS232MsgEventHandler(object sender, _DPrineDexEvents_TransRS232MsgEvent e);
}
