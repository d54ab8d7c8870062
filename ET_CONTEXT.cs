using System.Runtime.InteropServices;

namespace ELTEST
{
    /// <summary>
    /// The dongle context read by CUseTimeDog.CheckCID: the CID sits at byte offset 24.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    struct ET_CONTEXT
    {
        [FieldOffset(24)]
        public uint CID;
    }
}
