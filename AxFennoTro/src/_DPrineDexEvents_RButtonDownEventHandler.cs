/*
 * Callback signature receiving the sender and a _DPrineDexEvents_RButtonDownEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_RButtonDownEventHandler(object sender, _DPrineDexEvents_RButtonDownEvent e);
}
