/*
 * Callback signature receiving the sender and a _DPrineDexEvents_ConvertProgressEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_ConvertProgressEventHandler(object sender, _DPrineDexEvents_ConvertProgressEvent e);
}
