/*
 * Callback signature receiving the sender and a _DPrineDexEvents_EfGpsAlarmOverSpeedEvent
 * argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_EfGpsAlarmOverSpeedEventHandler(object sender, _DPrineDexEvents_EfGpsAlarmOverSpeedEvent e);
}
