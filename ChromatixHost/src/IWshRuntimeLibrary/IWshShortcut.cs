using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// Embedded interop type; the GUID and DispIds must match the Windows Script Host shortcut
    /// interface exactly. Only two of its members are declared, so calls go through IDispatch by
    /// DispId rather than through the vtable.
    /// </summary>
    [TypeIdentifier, Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    [ComImport, System.Reflection.DefaultMember("FullName")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IWshShortcut
    {
        [DispId(0)]
        string FullName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// DispId 1005 is the dispatch ID of TargetPath; both accessors must use it.
        /// </summary>
        [DispId(1005)]
        string TargetPath { [DispId(1005)] [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(1005), MethodImpl(MethodImplOptions.InternalCall)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }
    }
}
