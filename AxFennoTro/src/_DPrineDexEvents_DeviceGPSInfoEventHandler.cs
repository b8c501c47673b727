/*
 * Callback signature receiving the sender and a _DPrineDexEvents_DeviceGPSInfoEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_DeviceGPSInfoEventHandler(object sender, _DPrineDexEvents_DeviceGPSInfoEvent e);
}
