/*
 * Callback signature receiving the sender and a _DPrineDexEvents_UpdateProgressEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_UpdateProgressEventHandler(object sender, _DPrineDexEvents_UpdateProgressEvent e);
}
