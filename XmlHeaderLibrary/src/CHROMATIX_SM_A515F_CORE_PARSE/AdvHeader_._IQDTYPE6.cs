/*
 * Reserves a fixed 40-byte native block; a private long names only its first eight bytes, leaving
 * 32 unnamed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CHROMATIX_SM_A515F_CORE_PARSE
{
    [UnsafeValueType]
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    internal struct ChromatixRolloff34Type
    {
        private long value;
    }
}
