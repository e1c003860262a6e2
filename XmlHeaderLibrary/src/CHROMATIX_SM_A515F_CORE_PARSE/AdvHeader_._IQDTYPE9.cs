/*
 * Reserves a fixed 64-byte native block; a private long names only its first eight bytes, leaving
 * 56 unnamed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CHROMATIX_SM_A515F_CORE_PARSE
{
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct ChromatixTINTLESS20Type
    {
        private long value;
    }
}
