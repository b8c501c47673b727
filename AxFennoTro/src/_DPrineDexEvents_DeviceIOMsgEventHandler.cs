/*
 * Callback signature receiving the sender and a _DPrineDexEvents_DeviceIOMsgEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_DeviceIOMsgEventHandler(object sender, _DPrineDexEvents_DeviceIOMsgEvent e);
}
