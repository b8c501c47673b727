/*
 * Callback signature receiving the sender and a _DPrineDexEvents_LButtonUpEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_LButtonUpEventHandler(object sender, _DPrineDexEvents_LButtonUpEvent e);
}
