/*
 * Callback signature receiving the sender and a _DPrineDexEvents_FingerDataEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_FingerDataEventHandler(object sender, _DPrineDexEvents_FingerDataEvent e);
}
