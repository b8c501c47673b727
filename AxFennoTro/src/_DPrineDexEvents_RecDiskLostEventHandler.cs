/*
 * Callback signature receiving the sender and a _DPrineDexEvents_RecDiskLostEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_RecDiskLostEventHandler(object sender, _DPrineDexEvents_RecDiskLostEvent e);
}
