/*
 * Callback signature receiving the sender and a _DPrineDexEvents_DeviceOnOffLineMsgEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_DeviceOnOffLineMsgEventHandler(object sender, _DPrineDexEvents_DeviceOnOffLineMsgEvent e);
}
