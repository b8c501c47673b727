/*
 * Callback signature receiving the sender and a _DPrineDexEvents_AccStateEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_AccStateEventHandler(object sender, _DPrineDexEvents_AccStateEvent e);
}
