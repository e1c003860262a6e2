/*
 * Holds one public float, sharpnessLevel, whose four bytes fill the declared 4-byte size exactly,
 * so no bytes are left unnamed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CHROMATIX_SM_A515F_CORE_PARSE
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct ChromatixUpScale20ModType
    {
        public float sharpnessLevel;
    }
}
