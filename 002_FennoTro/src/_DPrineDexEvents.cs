namespace FennoTro
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// PrineDexClass names this type by its full name in ComSourceInterfaces, so keep both the name
    /// and the namespace.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), Guid("F187BCAD-1FE5-D316-9376-1A3401000000")]
    public interface _DPrineDexEvents
    {
        [DispId(1)]
        void OnPRINEDEXEvent(string szEvent);
    }
}
