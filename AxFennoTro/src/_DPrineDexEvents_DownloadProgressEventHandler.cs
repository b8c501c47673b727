/*
 * Callback signature receiving the sender and a _DPrineDexEvents_DownloadProgressEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_DownloadProgressEventHandler(object sender, _DPrineDexEvents_DownloadProgressEvent e);
}
