/*
 * Callback signature receiving the sender and a _DPrineDexEvents_DeviceRecInfoMsgEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_DeviceRecInfoMsgEventHandler(object sender, _DPrineDexEvents_DeviceRecInfoMsgEvent e);
}
