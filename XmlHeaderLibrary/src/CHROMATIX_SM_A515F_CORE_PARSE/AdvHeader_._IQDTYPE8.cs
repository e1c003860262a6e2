/*
 * Reserves a fixed 80-byte native block; a private long names only its first eight bytes, leaving
 * 72 unnamed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CHROMATIX_SM_A515F_CORE_PARSE
{
    [StructLayout(LayoutKind.Sequential, Size = 80)]
    [UnsafeValueType]
    [NativeCppClass]
    internal struct ChromatixTF10Type
    {
        private long value;
    }
}
