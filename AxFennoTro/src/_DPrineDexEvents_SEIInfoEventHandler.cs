/*
 * Callback signature receiving the sender and a _DPrineDexEvents_SEIInfoEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_SEIInfoEventHandler(object sender, _DPrineDexEvents_SEIInfoEvent e);
}
