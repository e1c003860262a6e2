/*
 * Reserves a fixed 84-byte native block; a private float names only its first four bytes, leaving
 * 80 unnamed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CHROMATIX_SM_A515F_CORE_PARSE
{
    [StructLayout(LayoutKind.Sequential, Size = 84)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ChromatixTINTLESS20ModType
    {
        private float value;
    }
}
