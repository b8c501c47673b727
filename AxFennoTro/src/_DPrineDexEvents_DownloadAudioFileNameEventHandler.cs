/*
 * Callback signature receiving the sender and a _DPrineDexEvents_DownloadAudioFileNameEvent
 * argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_DownloadAudioFileNameEventHandler(object sender, _DPrineDexEvents_DownloadAudioFileNameEvent e);
}
