/*
 * Callback signature receiving the sender and a _DPrineDexEvents_PlayFileFinishedEvent argument.
 */
namespace AxFennoTro {
    public delegate void _DPrineDexEvents_PlayFileFinishedEventHandler(object sender, _DPrineDexEvents_PlayFileFinishedEvent e);
}
