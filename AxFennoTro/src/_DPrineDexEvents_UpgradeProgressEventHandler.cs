/*
 * Callback signature receiving the sender and a _DPrineDexEvents_UpgradeProgressEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_UpgradeProgressEventHandler(object sender, _DPrineDexEvents_UpgradeProgressEvent e);
}
