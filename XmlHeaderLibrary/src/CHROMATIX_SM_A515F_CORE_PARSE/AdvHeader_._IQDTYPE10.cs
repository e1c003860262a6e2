/*
 * Reserves a fixed 72-byte native block; a private long names only its first eight bytes, leaving
 * 64 unnamed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CHROMATIX_SM_A515F_CORE_PARSE
{
    [StructLayout(LayoutKind.Sequential, Size = 72)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct ChromatixTMC11Type
    {
        private long value;
    }
}
