namespace FennoTro
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The event interface of the _DPrineDexEvents source interface. ComEventInterface names the
    /// provider that the runtime creates to connect a subscriber to the control. PrineDexClass
    /// declares no events, so the interface has no members.
    /// </summary>
    [ComEventInterface(typeof(_DPrineDexEvents), typeof(_DPrineDexEvents_EventProvider)), ComVisible(false)]
    public interface _DPrineDexEvents_Event
    {
    }
}
