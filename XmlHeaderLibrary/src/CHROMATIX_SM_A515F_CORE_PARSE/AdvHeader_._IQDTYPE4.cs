/*
 * Reserves a fixed 176-byte native block; a private float names only its first four bytes, leaving
 * 172 unnamed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CHROMATIX_SM_A515F_CORE_PARSE
{
    [NativeCppClass]
    [UnsafeValueType]
    [StructLayout(LayoutKind.Sequential, Size = 176)]
    internal struct ChromatixTMC11ModType
    {
        private float value;
    }
}
