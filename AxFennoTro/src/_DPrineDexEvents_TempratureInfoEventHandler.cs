/*
 * Callback signature receiving the sender and a _DPrineDexEvents_TempratureInfoEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_TempratureInfoEventHandler(object sender, _DPrineDexEvents_TempratureInfoEvent e);
}
