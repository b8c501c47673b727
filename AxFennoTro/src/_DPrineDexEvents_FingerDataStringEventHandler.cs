/*
 * Callback signature receiving the sender and a _DPrineDexEvents_FingerDataStringEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_FingerDataStringEventHandler(object sender, _DPrineDexEvents_FingerDataStringEvent e);
}
