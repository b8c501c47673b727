/*
 * Callback signature receiving the sender and a _DPrineDexEvents_NetworkStateEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_NetworkStateEventHandler(object sender, _DPrineDexEvents_NetworkStateEvent e);
}
