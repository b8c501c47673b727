/*
 * Callback signature receiving the sender and a _DPrineDexEvents_RegionDashShipAlarmEvent
 * argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_RegionDashShipAlarmEventHandler(object sender, _DPrineDexEvents_RegionDashShipAlarmEvent e);
}
