/*
 * Callback signature receiving the sender and a _DPrineDexEvents_DownloadAudioProgressEvent
 * argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_DownloadAudioProgressEventHandler(object sender, _DPrineDexEvents_DownloadAudioProgressEvent e);
}
