/*
 * Callback signature receiving the sender and a _DPrineDexEvents_EfGpsAlarmInOutAreaEvent
 * argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_EfGpsAlarmInOutAreaEventHandler(object sender, _DPrineDexEvents_EfGpsAlarmInOutAreaEvent e);
}
