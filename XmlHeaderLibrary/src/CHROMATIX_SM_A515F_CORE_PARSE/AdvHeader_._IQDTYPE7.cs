/*
 * Reserves a fixed 56-byte native block; a private long names only its first eight bytes, leaving
 * 48 unnamed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CHROMATIX_SM_A515F_CORE_PARSE
{
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct ChromatixSCE11Type
    {
        private long value;
    }
}
