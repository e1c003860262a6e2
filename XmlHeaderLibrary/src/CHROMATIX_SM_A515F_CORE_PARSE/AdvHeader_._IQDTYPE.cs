/*
 * Reserves a fixed 248-byte native block in sequential layout; a private float names only its
 * first four bytes, leaving 244 unnamed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CHROMATIX_SM_A515F_CORE_PARSE
{
    [StructLayout(LayoutKind.Sequential, Size = 248)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ChromatixSCE11ModType
    {
        private float value;
    }
}
