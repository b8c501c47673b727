/*
 * Callback signature receiving the sender and a _DPrineDexEvents_FormatDiskProgressEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_FormatDiskProgressEventHandler(object sender, _DPrineDexEvents_FormatDiskProgressEvent e);
}
