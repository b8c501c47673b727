/*
 * Callback signature receiving the sender and a _DPrineDexEvents_DeviceExceptionMsgEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_DeviceExceptionMsgEventHandler(object sender, _DPrineDexEvents_DeviceExceptionMsgEvent e);
}
