/*
 * Callback signature receiving the sender and a _DPrineDexEvents_DeviceGSensorMsgEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_DeviceGSensorMsgEventHandler(object sender, _DPrineDexEvents_DeviceGSensorMsgEvent e);
}
