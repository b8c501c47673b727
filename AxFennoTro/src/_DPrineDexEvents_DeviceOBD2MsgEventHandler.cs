/*
 * Callback signature receiving the sender and a _DPrineDexEvents_DeviceOBD2MsgEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_DeviceOBD2MsgEventHandler(object sender, _DPrineDexEvents_DeviceOBD2MsgEvent e);
}
