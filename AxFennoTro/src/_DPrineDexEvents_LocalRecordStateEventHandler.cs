/*
 * Callback signature receiving the sender and a _DPrineDexEvents_LocalRecordStateEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_LocalRecordStateEventHandler(object sender, _DPrineDexEvents_LocalRecordStateEvent e);
}
