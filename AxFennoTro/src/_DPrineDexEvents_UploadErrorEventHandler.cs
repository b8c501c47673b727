/*
 * Callback signature receiving the sender and a _DPrineDexEvents_UploadErrorEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_UploadErrorEventHandler(object sender, _DPrineDexEvents_UploadErrorEvent e);
}
