/*
 * Callback signature receiving the sender and a _DPrineDexEvents_MouseEnterEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_MouseEnterEventHandler(object sender, _DPrineDexEvents_MouseEnterEvent e);
}
