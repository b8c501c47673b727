/*
 * Callback signature receiving the sender and a _DPrineDexEvents_TpmsInfoEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_TpmsInfoEventHandler(object sender, _DPrineDexEvents_TpmsInfoEvent e);
}
