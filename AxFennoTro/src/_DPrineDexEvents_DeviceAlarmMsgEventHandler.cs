/*
 * Callback signature receiving the sender and a _DPrineDexEvents_DeviceAlarmMsgEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_DeviceAlarmMsgEventHandler(object sender, _DPrineDexEvents_DeviceAlarmMsgEvent e);
}
