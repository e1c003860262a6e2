// Native chromatix header structs that the header mappers point at. Their layout lives in the
// native headers of the mixed-mode assembly; as in the neighbouring files they stand here as
// opaque native types, used only as the target of the mappers' typed pointers.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CHROMATIX_SM_A515F_CORE_PARSE
{
    /// <summary>
    /// Each struct in this file has no fields, so managed code can read no member through it;
    /// NativeCppClass marks it as a native C++ class, and the mappers use it only as the pointee
    /// type of the pointer that getHeaderData returns.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixABF34Type
    {
    }

    /// <summary>
    /// C# gives an empty struct a size of one byte, so sizeof and pointer arithmetic on
    /// ChromatixABF40Type* and its neighbours move by one byte, not by the native size; pass these
    /// pointers whole to code that knows the real layout, and do not index them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixABF40Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixANR10Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixASF30Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixBLS12Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixBPCBCC50Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixCAC22Type
    {
    }

    /// <summary>
    /// ChromatixCC12Type and ChromatixCC13Type are distinct types even though both are empty, so a
    /// pointer to one can be passed where the other is expected only with an explicit cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixCC12Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixCC13Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixCS20Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixCST12Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixCV12Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixDemosaic36Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixDemux13Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixDS4Type
    {
    }

    /// <summary>
    /// Gamma15 and Gamma16 stay separate pointee types in the same way; ChromatixHeader_GAMMA160
    /// returns pointers of the second.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixGamma15Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixGamma16Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixGIC30Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixGRA10Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixGTM10Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixHDR22Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixHNR10Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixICAXXType
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixL33Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixL34Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixLRME10Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixLTM13Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixLUT2D10Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixMF10Type
    {
    }

    /// <summary>
    /// PDPC10 and PDPC20 are likewise kept apart; ChromatixHeader_PDPC100 returns pointers of the
    /// first.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixPDPC10Type
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixPDPC20Type
    {
    }

    /// <summary>
    /// These structs are internal, so typed pointers to them stay inside this assembly;
    /// getManagedHeaderData hands the same address out as a boxed IntPtr instead.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    internal struct ChromatixPedestal13Type
    {
    }
}
