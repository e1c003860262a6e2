/*
 * Reserves a fixed 1120-byte native block; a private float names just its first four bytes,
 * leaving 1116 unnamed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CHROMATIX_SM_A515F_CORE_PARSE
{
    [StructLayout(LayoutKind.Sequential, Size = 1120)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ChromatixTF10ModType
    {
        private float value;
    }
}
