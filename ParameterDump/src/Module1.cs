/*
 * Provides the managed side of a mixed-mode module: it declares the unmanaged runtime, Windows and
 * library entry points the module calls, and adds small helpers for bit fields, pointer-based
 * container operations, and module startup and shutdown. Register values are packed with
 * InsertBitField and read back with SignedBitUnpack, and both work by locating the set bits of a
 * mask. Initialization runs through InitializeLanguageSupport, which raises a shared counter and
 * keeps the current failure message in a GCHandle slot, so a thrown load exception names the stage
 * that failed. OnModuleUnloading lets one registered notification through, lowers that counter and
 * runs the final step when it reaches zero. Exit-callback tables are 32-entry blocks whose begin
 * and end pointers are stored encoded, and a reference-counted state object also serves as a
 * monitor lock.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using msclr.interop.details;
using std;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps this static value at one address for its whole lifetime, so code
    /// can hold its address. The same applies to every field below that carries it. ResetInitState
    /// returns this one to its default.
    /// </summary>
    [FixedAddressValueType]
    internal static Localization.Progress.State InitState = default(Localization.Progress.State);

    /// <summary>
    /// ResetIsStarted sets this back to false.
    /// </summary>
    [FixedAddressValueType]
    internal static bool IsStarted = false;

    /// <summary>
    /// ResetShutdownState returns this to its default value.
    /// </summary>
    [FixedAddressValueType]
    internal static Localization.Progress.State ShutdownState = default(Localization.Progress.State);

    /// <summary>
    /// ResetExitState returns this to its default value.
    /// </summary>
    [FixedAddressValueType]
    internal static Localization.Progress.State ExitState = default(Localization.Progress.State);

    /// <summary>
    /// Zero means the unload path is open. OnModuleUnloading atomically swaps in 1, so only one
    /// notification gets through until ResetUnloadGuard writes 0 again.
    /// </summary>
    [FixedAddressValueType]
    internal static int UnloadGuard = 0;

    /// <summary>
    /// OnModuleUnloading does nothing while this is zero, whatever UnloadGuard holds.
    /// ResetUnloadRegistered puts it back to zero.
    /// </summary>
    [FixedAddressValueType]
    internal static int UnloadRegistered = 0;

    /// <summary>
    /// ResetModuleState returns this to its default value.
    /// </summary>
    [FixedAddressValueType]
    internal static Localization.Progress.State ModuleState = default(Localization.Progress.State);

    /// <summary>
    /// Capacity of the app-domain exit table in entries. _initatexit_app_domain sets it to 32 for a
    /// 256-byte block, so each entry gets 256 / 32 = 8 bytes.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain = 0uL;

    /// <summary>
    /// Holds the value EncodePointer returned for the table's start, not a raw address, so it must
    /// go through DecodePointer before it is dereferenced.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitbegin_app_domain = default;

    /// <summary>
    /// Starts equal to the begin pointer, which marks the table as holding no entries. The distance
    /// from begin to end gives the number of entries in use.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static delegate*<void>* __onexitend_app_domain = default;

    /// <summary>
    /// Counts open reference scopes. IncrementReferenceCount restarts it at 0 when it creates the
    /// state object, and DecrementReferenceCount releases the state when it falls back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int ReferenceCount = 0;

    /// <summary>
    /// Stores a GCHandle in its pointer form. Null means no handle is stored, GetThreadState
    /// converts it back, and SetThreadState clears it.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void* ThreadStateHandle = default;

    /// <summary>
    /// Reverses EncodePointer. The exit-table pointers that _initatexit_m and
    /// _initatexit_app_domain store are encoded and need this call before they are followed.
    /// </summary>
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    [SecurityCritical]
    public static extern unsafe void* DecodePointer(void* Ptr);

    /// <summary>
    /// Turns a pointer into an encoded value that is not a usable address until DecodePointer
    /// reverses it. Both exit-table initializers store their table start this way.
    /// </summary>
    [SecurityCritical]
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* EncodePointer(void* Ptr);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern uint mainCRTStartup();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void OrphanAll(_Container_base0* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void ThrowBadAlloc();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowLengthError(sbyte* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void DestroyFileLogger(FileLogger* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool OpenLogFile(FileLogger* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe FileLogger* ConstructFileLogger(FileLogger* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ThrowOutOfRange(sbyte* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int __CxxQueryExceptionSize();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe exception* CopyException(exception* p0, exception* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// Takes a byte count. The two block allocators pass _Count * 72, but only after checking that
    /// the product cannot wrap.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* @new(ulong p0);

    /// <summary>
    /// FreeThreadStateHandle releases its holder's block through this call rather than through
    /// delete.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void FreeMemory(void* p0);

    /// <summary>
    /// FreeCoHandle, FreeCpHandle and TidyFacets call this one-argument form on stored pointers.
    /// The two-argument delete further down is a separate managed method.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0);

    /// <summary>
    /// Copies p2 bytes from p1 to p0 even when the two regions overlap, and returns p0.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

    /// <summary>
    /// Returns 0 when the stream closes successfully and EOF when closing fails.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fclose(_iobuf* p0);

    /// <summary>
    /// Returns 0 on success and writes the opened stream through p0. When opening fails, the stream
    /// pointer it writes is null.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int fopen_s(_iobuf** p0, sbyte* p1, sbyte* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* AllocateMemory(ulong p0);

    /// <summary>
    /// Returns nonzero on success. Each successful LoadLibraryA needs exactly one matching call
    /// here to drop the module's load count.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int FreeLibrary(HINSTANCE__* p0);

    /// <summary>
    /// Takes an ANSI path and returns null when the module cannot be loaded, so the result must be
    /// checked before use.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HINSTANCE__* LoadLibraryA(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool DumpGamma15ModTypes(FileLogger* p0, sbyte* p1, ChromatixGamma15ModType* p2, int p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool DumpLut2D10Reserve(FileLogger* p0, sbyte* p1, ChromatixLut2D10Reserve* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool DumpLut2D10ModTypes(FileLogger* p0, sbyte* p1, ChromatixLut2D10ModType* p2, int p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool DumpCc13Reserve(FileLogger* p0, sbyte* p1, ChromatixCC13Reserve* p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool DumpCc13ModTypes(FileLogger* p0, sbyte* p1, ChromatixCC13ModType* p2, int p3);

    /// <summary>
    /// Rounds halfway cases away from zero: 2.5f gives 3 and -2.5f gives -3.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern float roundf(float p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int InitCriticalSectionEx(_RTL_CRITICAL_SECTION* p0, uint p1, uint p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CAtlComModule* ConstructAtlComModule(ATL.CAtlComModule* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyAtlComModule(ATL.CAtlComModule* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe void TermAtlComModule(ATL.CAtlComModule* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool DumpNpsConfig(FileLogger* p0, NPSCfgOutStruct170* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool DumpPpsConfig(FileLogger* p0, PPSCfgOutStruct170* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool DumpBpsConfig(FileLogger* p0, BPSCfgOutStruct170* p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void SetJpegFileName(LoadJpegHeader* p0, bq* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _MetadataInfo* GetJpegMetadata(LoadJpegHeader* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool ParseJpegHeader(LoadJpegHeader* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void DestroyJpegHeader(LoadJpegHeader* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe LoadJpegHeader* ConstructJpegHeader(LoadJpegHeader* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void setbuf(_iobuf* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyLogger(Logger* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe Logger* ConstructLogger(Logger* p0, LOGGING_LEVEL p1);

    /// <summary>
    /// Returns nonzero on success. Elapsed seconds are the tick difference divided by the value
    /// QueryPerformanceFrequency reports: 30000 ticks at 10000000 per second is 3 ms.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int QueryPerformanceCounter(_LARGE_INTEGER* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int QueryPerformanceFrequency(_LARGE_INTEGER* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void InitImageData(CSimImageData* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ResetImageData(CSimImageData* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyImageMgrFactory(CImageMgrFactory* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CImageManager* CreateImageManager(CImageMgrFactory* p0, ImageType p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe CImageMgrFactory* ConstructImageMgrFactory(CImageMgrFactory* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe _iobuf* __iob_func();

    /// <summary>
    /// Returns null when it cannot allocate, so the caller must check the result before writing
    /// through it.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* malloc(ulong p0);

    /// <summary>
    /// Scans at most p2 bytes for the byte value p1 and returns a pointer to the first match, or
    /// null when there is none.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* memchr(void* p0, int p1, ulong p2);

    /// <summary>
    /// Accepts null and does nothing with it. Memory obtained from malloc goes back through here.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void free(void* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SwapContainers(_Container_base0* p0, _Container_base0* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _Locinfo* ConstructLocinfo(_Locinfo* p0, sbyte* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyLocinfo(_Locinfo* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _Cvtvec* GetCvtvec(_Locinfo* p0, _Cvtvec* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe lconv* GetLconv(_Locinfo* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetFalseName(_Locinfo* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe sbyte* GetTrueName(_Locinfo* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong GetLocaleId(locale.id* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe locale.facet* ConstructFacet(locale.facet* p0, ulong p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyFacet(locale.facet* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte Widen(br* p0, sbyte p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe sbyte* Widen(br* p0, sbyte* p1, sbyte* p2, sbyte* p3);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong GetFacetCategory(locale.facet** p0, locale* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int GetFlags(ios_base* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetFlags(ios_base* p0, int p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long GetPrecision(ios_base* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long Width(ios_base* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe long Width(ios_base* p0, long p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe locale* GetLocale(ios_base* p0, locale* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyOutputStream(bt* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetCString(cc* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe bt* ConstructOutputStream(bt* p0, cd* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe bad_cast* ConstructBadCast(bad_cast* p0, sbyte* p1);

    /// <summary>
    /// Counts the characters before the first one that appears in p1. For a,b with a set holding
    /// only a comma, the result is 1. When nothing matches, the result is the full string length.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong strcspn(sbyte* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool DumpLrmeConfig(FileLogger* p0, LRMECfgOutStruct170* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool DumpAnchorConfig(FileLogger* p0, AnchorCfg* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool DumpIfeStats(FileLogger* p0, sbyte* p1, CSimImageData* p2, StatsUnpackedData** p3, IFEDumpIndex p4);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool DumpIfeConfig(FileLogger* p0, IFECfgOutStruct170* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int register_mf(void* p0, void* p1, int p2, int p3, int p4, [MarshalAs(UnmanagedType.U1)] bool p5, float* p6, int* p7, int p8, int p9, int p10, int p11, double p12, double p13);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool DumpIcaConfig(FileLogger* p0, sbyte* p1, ICACfgType* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    internal static extern unsafe ushort* GetChannelData(CImageManager* p0, ImageChannelCode p1);

    /// <summary>
    /// Returns the number of whole elements written, which is below p2 when an error stops the
    /// write.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ulong fwrite(void* p0, ulong p1, ulong p2, _iobuf* p3);

    /// <summary>
    /// Returns null when the file cannot be opened.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool CopyImageData(CSimImageData* p0, CSimImageData* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe locale._Locimp* GetGlobalLocale();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe locale._Locimp* InitLocale([MarshalAs(UnmanagedType.U1)] bool p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void LockLocale(int p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void UnlockLocale(int p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe lconv* localeconv();

    /// <summary>
    /// Rounds toward negative infinity: 2.7f gives 2 and -2.1f gives -3.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern float floorf(float p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IsStreamGood(ios_base* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool IsStreamFailed(ios_base* p0);

    /// <summary>
    /// Takes a new value and a mask. SetFailBitsBadState and SetFailBitsEofState both pass 3584 as
    /// the mask.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int SetFlags(ios_base* p0, int p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void DestroyStreamBuffer(cd* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int SyncStreamBuffer(cd* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe int UnderflowStreamBuffer(cd* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyFileBuffer(cf* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void InitFileBuffer(cf* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cd* CloseFileBuffer(cf* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyInputStream(bs* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DestroyStreamBase(cg* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int ReadStreamBuffer(cd* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetReadBase(cd* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetReadPointer(cd* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetWriteBase(cd* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetWritePointer(cd* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetReadArea(cd* p0, sbyte* p1, sbyte* p2, sbyte* p3);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* GetReadEnd(cd* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void SetWriteArea(cd* p0, sbyte* p1, sbyte* p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SetWriteArea(cd* p0, sbyte* p1, sbyte* p2, sbyte* p3);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cf* ConstructFileBuffer(cf* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe bs* ConstructInputStream(bs* p0, cd* p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static extern unsafe bool PrepareInput(bs* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cg* ConstructStreamBase(cg* p0, cd* p1, int p2);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe cd* ConstructStreamBuffer(cd* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe bs* ReadValue(bs* p0, ushort* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe bs* ReadValue(bs* p0, int* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe bs* ReadValue(bs* p0, uint* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe bs* ReadValue(bs* p0, ulong* p1);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe bs* ReadValue(bs* p0, float* p1);

    /// <summary>
    /// Returns the number of bytes written, or the buffer size needed when p5 is 0, and 0 on
    /// failure. A p3 of -1 converts up to and including the terminating null.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    /// <summary>
    /// Treats the terminating null as part of the string, so searching for 0 returns a pointer to
    /// that terminator.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe sbyte* strchr(sbyte* p0, int p1);

    /// <summary>
    /// The managed ceil method forwards to this.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern float ceilf(float p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _amsg_exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    /// <summary>
    /// Pauses the calling thread for p0 milliseconds. A value of 0 only gives up the rest of the
    /// current time slice.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void Sleep(uint p0);

    /// <summary>
    /// Runs the C runtime's termination steps without ending the process. RunExitCallbacks calls it
    /// only while axq is set.
    /// </summary>
    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void _cexit();

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("", EntryPoint = "", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern void terminate();

    internal static unsafe void delete(void* A_0, void* A_1)
    {
    }

    internal unsafe static void ReleaseBuffer(bq* f)
    {
        // AssignBuffer, CopyAssignBuffer and the Release methods for the config and other buffer
        // types make this same call with true and 0.
        azu(f, true, 0uL);
    }

    internal unsafe static void ReleaseRange(ca* f)
    {
        azv(f);
    }

    internal unsafe static void ReleaseNodes(bv* f)
    {
        azz(f);
    }

    internal unsafe static ci* PassThroughIterator(ci* f)
    {
        return f;
    }

    /// <summary>
    /// The tag is created with default and carries no data. It is passed only because baj takes it
    /// as an argument.
    /// </summary>
    internal unsafe static bq* CopyRange(bq* _First, bq* _Last, bq* _Dest, cs* _Al)
    {
        _Nonscalar_ptr_iterator_tag _Unchecked_type = default(_Nonscalar_ptr_iterator_tag);
        return baj(_First, _Last, _Dest, _Al, _Unchecked_type);
    }

    internal unsafe static void ReleaseDtNodes(dt* f)
    {
        ban((dw*)f);
    }

    internal unsafe static void ReleaseDwNodes(dw* f)
    {
        ban(f);
    }

    internal unsafe static bq* CopyBuffer(bq* f, bq* _Right)
    {
        // Passes offset 0 with a count of ulong.MaxValue. MoveAssignBuffer hands the same pair to
        // azt.
        return azs(f, _Right, 0uL, ulong.MaxValue);
    }

    /// <summary>
    /// Writes the low bits of source into the field of dest selected by mask, leaving the bits
    /// outside mask as they were. The field's shift is the position of the lowest set bit of mask.
    /// For example, dest 0xFFFF0000, source 0x5 and mask 0x00F0 give a shift of 4, so the result is
    /// 0xFFFF0050.
    /// </summary>
    internal unsafe static uint InsertBitField(CBaseRegisterDump* f, uint dest, int source, uint mask)
    {
        // b stays one past the index of the bit being tested, starting at bit 0. For mask 0x00F0
        // the loop stops with num at 0x10 and b at 5, so b2 becomes 4.
        byte b = 1;
        uint num = 1u;
        // The loop counts up to the first set bit of mask. When mask is zero, b reaches 33 and the
        // loop stops, so the shift becomes 32. The expression below then yields dest unchanged,
        // because ~mask keeps every bit and the field part is masked to zero.
        while ((num & mask) == 0)
        {
            num <<= 1;
            // The checked conversion cannot overflow, because the loop breaks at 33, well below
            // the byte limit of 255.
            b = checked((byte)(b + 1));
            if (b >= 33)
            {
                break;
            }
        }
        // With the summary's numbers, mask >> 4 is 0xF, which keeps all of source 0x5, and
        // shifting back gives 0x50. ~mask & dest keeps 0xFFFF0000. A source of 0x15 would lose its
        // 0x10 bit, because it is wider than the four-bit field.
        byte b2 = (byte)(b - 1 & 0xFF);
        // The source bits that fall outside the shifted mask are dropped rather than spilling into
        // the neighbouring fields of dest.
        return (mask >> b2 & (uint)source) << (int)b2 | (~mask & dest);
    }

    /// <summary>
    /// Returns true without reading the dump or pDmiStruct, so a caller that checks the result
    /// proceeds for any input. The Validate methods that follow behave the same way.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ValidateBls12Dump(CBLS12RegisterDump* f, void* pDmiStruct)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ValidateBpcBcc50Dump(CBPCBCC50RegisterDump* f, void* pDmiStruct)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ValidateCc12Dump(CCC12RegisterDump* f, void* pDmiStruct)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ValidateCst12Dump(CCST12RegisterDump* f, void* pDmiStruct)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ValidateDemosaic36Dump(CDemosaic36RegisterDump* f, void* pDmiStruct)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ValidateHdr20Dump(CHDR20RegisterDump* f, void* pDmiStruct)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ValidateIfePipelineEnableDump(CIFEPipelineEnableRegisterDump* f, void* pDmiStruct)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ValidatePdpc10Dump(CPDPC10RegisterDump* f, void* pDmiStruct)
    {
        return true;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ValidateWb12Dump(CWB12RegisterDump* f, void* pDmiStruct)
    {
        return true;
    }

    /// <summary>
    /// Returns f so assignments can be chained. The release call uses the same true and 0 arguments
    /// as ReleaseBuffer before _Right is handed to azr.
    /// </summary>
    internal unsafe static bq* AssignBuffer(bq* f, bq* _Right)
    {
        // Self-assignment is skipped, because freeing f first would destroy the source before it
        // is copied.
        if (f != _Right)
        {
            azu(f, true, 0uL);
            azr(f, _Right);
        }
        return f;
    }

    /// <summary>
    /// Unlike AssignBuffer, this makes no release call before azt. It passes the same 0 and
    /// ulong.MaxValue pair that CopyBuffer gives azs.
    /// </summary>
    internal unsafe static bq* MoveAssignBuffer(bq* f, bq* _Right)
    {
        if (f != _Right)
        {
            azt(f, _Right, 0uL, ulong.MaxValue);
        }
        return f;
    }

    /// <summary>
    /// Returns the zero-based index of the highest set bit. For 0x00F0 this is 7.
    /// </summary>
    internal static byte GetHighestBitPos(uint number)
    {
        // b starts one past the top index. For 0x00F0 the probe bit moves from 0x80000000 down to
        // 0x80 in 24 steps, which leaves b at 8 and the result at 7.
        byte b = 32;
        uint num = 2147483648u;
        // When number is zero the counter falls to 0 and the result wraps to 255, so callers need
        // a non-zero value.
        while ((num & number) == 0)
        {
            num >>= 1;
            b = (byte)(b - 1);
            if (b == 0)
            {
                break;
            }
        }
        return (byte)(b - 1 & 0xFF);
    }

    /// <summary>
    /// Returns the zero-based index of the lowest set bit. For 0x00F0 this is 4. When number is
    /// zero the result is 32.
    /// </summary>
    internal static byte GetLowestBitPos(uint number)
    {
        // This is the same upward search that InsertBitField performs inline. For 0x00F0, b ends
        // at 5 and the result is 4. C# masks shift counts of 32-bit values to five bits, so a
        // later shift by the zero-mask result of 32 acts as a shift by 0.
        byte b = 1;
        uint num = 1u;
        while ((num & number) == 0)
        {
            num <<= 1;
            b = checked((byte)(b + 1));
            if (b >= 33)
            {
                break;
            }
        }
        return (byte)(b - 1 & 0xFF);
    }

    /// <summary>
    /// Extracts the field selected by mask from source and shifts it down to bit 0. The field's top
    /// bit is treated as a two's-complement sign.
    /// </summary>
    internal static int SignedBitUnpack(int source, uint mask)
    {
        // Both positions come from the same mask, so the formulas below treat every bit between
        // them as part of the field. The mask should therefore be one non-zero run of adjacent
        // bits.
        byte lowestBitPos = GetLowestBitPos(mask);
        byte highestBitPos = GetHighestBitPos(mask);
        // num keeps the field's bits at their original positions. For source 0x00E0 and mask
        // 0x00F0 it is 0xE0.
        uint num = (uint)(source & mask);
        // The field's top bit is set, so the value is negative. The code negates it, moves the
        // field to the top of the word and shifts it back down by the field width, then negates
        // the result. For example, mask 0x00F0 with source 0x00E0 gives field 0xE, which is -2.
        if (num >> highestBitPos != 0)
        {
            // With 0xE0 and a top bit of 7, shifting left by 24 gives 0xE0000000. Inverting and
            // adding 1 gives 0x20000000, the unsigned shift by 4 - 7 + 31 = 28 leaves 2, and
            // negating yields -2.
            return -((~((int)num << 31 - highestBitPos) + 1) >>> lowestBitPos - highestBitPos + 31);
        }
        // The sign bit is clear, so a plain right shift by the field's low position gives the
        // value. Mask 0x00F0 with source 0x0050 gives 5.
        return (int)num >>> lowestBitPos;
    }

    internal unsafe static void RegisterExitCallback()
    {
        _atexit_m(&bgw);
    }

    internal unsafe static void ReleaseIcaConfig(ICACfgType* f)
    {
    }

    internal unsafe static void ReleaseManualInputConfig(ManualInputCfgType* f)
    {
    }

    internal unsafe static void ReleaseCtrlMetaConfig(CtrlMetaConfig* f)
    {
        // Treats the start of the config as the object that ReleaseBuffer releases and passes the
        // same true and 0 arguments. ReleaseStreamRawConfig, ReleaseCmBuffer and ReleaseDdBuffer
        // do the same for their types.
        azu((bq*)f, true, 0uL);
    }

    internal unsafe static void ReleaseStreamRawConfig(StreamRawConfig* f)
    {
        azu((bq*)f, true, 0uL);
    }

    internal unsafe static void ReleaseCmBuffer(cm* f)
    {
        azu((bq*)f, true, 0uL);
    }

    internal unsafe static void ReleaseDdBuffer(dd* f)
    {
        azu((bq*)f, true, 0uL);
    }

    /// <summary>
    /// Nothing compares _Pos with an element count, so the caller must keep it inside the range.
    /// The first eight bytes of f are read as the base address.
    /// </summary>
    internal unsafe static df* GetRangeElement(ca* f, ulong _Pos)
    {
        // Each range element is 24 bytes. The first field of the range points at element 0, so
        // position 3 sits at byte offset 72.
        return (df*)((long)(_Pos * 24) + *(long*)f);
    }

    /// <summary>
    /// Copies only the first pointer-sized field of f into s and returns s. No other part of either
    /// object changes, and CopyIteratorStateAlt does the same for its pair of types.
    /// </summary>
    internal unsafe static CountNode* CopyIteratorState(CursorState* f, CountNode* s)
    {
        *(IntPtr*)s = *(IntPtr*)f;
        return s;
    }

    internal unsafe static ChunkLink* CopyIteratorStateAlt(ClockState* f, ChunkLink* s)
    {
        *(IntPtr*)s = *(IntPtr*)f;
        return s;
    }

    /// <summary>
    /// Follows the same rule as AssignBuffer: it frees the destination, then copies, and does
    /// nothing when both are the same object.
    /// </summary>
    internal unsafe static bq* CopyAssignBuffer(bq* f, bq* _Right)
    {
        if (f != _Right)
        {
            azu(f, true, 0uL);
            azr(f, _Right);
        }
        return f;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreEqualHandles(AttributeEntry* f, AttributeEntry* _Right)
    {
        // Only the first pointer-sized field is compared, so two objects whose leading pointers
        // match count as equal whatever else they hold. AreEqualLocators uses the same rule.
        return *(IntPtr*)f == *(IntPtr*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreEqualLocators(BufferOwner* f, BufferOwner* _Right)
    {
        return *(IntPtr*)f == *(IntPtr*)_Right;
    }

    /// <summary>
    /// Stores _Pnode in the first field and does not read _Plist. InitNodeIterator follows the same
    /// pattern for its types.
    /// </summary>
    internal unsafe static dc* InitConfigIterator(dc* f, ConfigBlock* _Pnode, db* _Plist)
    {
        *(ConfigBlock**)f = _Pnode;
        return f;
    }

    internal unsafe static de* InitNodeIterator(de* f, cv* _Pnode, dk* _Plist)
    {
        *(cv**)f = _Pnode;
        return f;
    }

    internal unsafe static void SwapInts(int* _Left, int* _Right)
    {
        int num = *_Left;
        *_Left = *_Right;
        *_Right = num;
    }

    /// <summary>
    /// Rounds up toward positive infinity: 2.1f gives 3, -2.1f gives -2, and a whole value such as
    /// 4f comes back unchanged.
    /// </summary>
    internal static float ceil(float _X)
    {
        return ceilf(_X);
    }

    internal unsafe static ios_base* SetFailBitsBadState(ios_base* _Iosbase)
    {
        // Replaces the bits under 3584 (0xE00) with 512 and returns the stream so calls can be
        // chained.
        SetFlags(_Iosbase, 512, 3584);
        return _Iosbase;
    }

    /// <summary>
    /// Uses the same 3584 mask as SetFailBitsBadState but stores 2048 in it, so whichever of the
    /// two runs last decides those bits.
    /// </summary>
    internal unsafe static ios_base* SetFailBitsEofState(ios_base* _Iosbase)
    {
        SetFlags(_Iosbase, 2048, 3584);
        return _Iosbase;
    }

    internal unsafe static void DestroySentry(bs.sentry* f)
    {
        bpc((bs._Sentry_base*)f);
    }

    /// <summary>
    /// The first field of f still holds the freed address afterwards, because nothing clears it.
    /// Each holder must therefore be passed here at most once.
    /// </summary>
    internal unsafe static void FreeThreadStateHandle(HandleHolder* f)
    {
        FreeMemory((void*)(*(IntPtr*)f));
    }

    /// <summary>
    /// Frees through the one-argument delete rather than FreeMemory. FreeCpHandle does the same,
    /// and both leave the stored pointer in place.
    /// </summary>
    internal unsafe static void FreeCoHandle(ObjectSlot* f)
    {
        delete((void*)(*(IntPtr*)f));
    }

    internal unsafe static void FreeCpHandle(PageSlot* f)
    {
        delete((void*)(*(IntPtr*)f));
    }

    /// <summary>
    /// Builds a different set of mode flags from the stream open mode bits.
    /// </summary>
    internal unsafe static int ComputeOpenMode(iw* f, int _Mode)
    {
        // f is not read. _Mode 9 (bits 1 and 8) starts from 0, gains 2 because bit 2 is clear, and
        // gains 8, giving 10. _Mode 6 (bits 2 and 4) starts from 4 and gains 0x10, giving 20.
        int num = 0;
        // When bit 1 is clear the result starts from 4. When bit 1 is set it starts from 0.
        int num2 = ((_Mode & 1) != 0) ? num : 4;
        num = num2;
        // When bit 2 is clear, flag 2 is added.
        if ((_Mode & 2) == 0)
        {
            num |= 2;
        }
        if ((_Mode & 8) != 0)
        {
            num |= 8;
        }
        if ((_Mode & 4) != 0)
        {
            num |= 0x10;
        }
        return num;
    }

    /// <summary>
    /// Allocates raw storage for _Count elements of 72 bytes each. A count of zero allocates
    /// nothing and returns null.
    /// </summary>
    internal unsafe static cv* AllocateNodeBlock(ulong _Count, cv* typeTag)
    {
        // typeTag is not read and only fixes the pointer type of the result. Callers must not
        // treat a null result as failure when they passed a count of zero.
        void* ptr = null;
        if (_Count != 0)
        {
            // This limit keeps _Count * 72 within a 64-bit size. Anything above it would wrap
            // around to a small allocation, so it throws bad_alloc instead.
            if (256204778801521550uL < _Count)
            {
                ThrowBadAlloc();
                return null;
            }
            // A _Count of 3 asks for 216 bytes. The limit is ulong.MaxValue divided by 72, and
            // 256204778801521550 * 72 = 18446744073709551600, which still fits in 64 bits.
            ptr = @new(_Count * 72);
            if (ptr == null)
            {
                // The null return matters only if ThrowBadAlloc comes back instead of throwing.
                // Either way, no partly usable block is handed out.
                ThrowBadAlloc();
                return null;
            }
        }
        return (cv*)ptr;
    }

    /// <summary>
    /// Uses the same 72-byte element size and the same overflow guard as AllocateNodeBlock.
    /// </summary>
    internal unsafe static ConfigBlock* AllocateEntryBlock(ulong _Count, ConfigBlock* typeTag)
    {
        // A zero count gives null here too, as in AllocateNodeBlock. typeTag is likewise left
        // unread.
        void* ptr = null;
        if (_Count != 0)
        {
            if (256204778801521550uL < _Count)
            {
                ThrowBadAlloc();
                return null;
            }
            ptr = @new(_Count * 72);
            if (ptr == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (ConfigBlock*)ptr;
    }

    internal unsafe static bq* MoveRange(bq* _First, bq* _Last, bq* _Dest, cs* _Al)
    {
        _Nonscalar_ptr_iterator_tag _Unchecked_type = default(_Nonscalar_ptr_iterator_tag);
        return bsf(_First, _Last, _Dest, _Al, _Unchecked_type);
    }

    /// <summary>
    /// Has the same body as MoveRange, and both forward to bsf with a default tag.
    /// </summary>
    internal unsafe static bq* MoveRangeAlt(bq* _First, bq* _Last, bq* _Dest, cs* _Al)
    {
        _Nonscalar_ptr_iterator_tag _Unchecked_type = default(_Nonscalar_ptr_iterator_tag);
        return bsf(_First, _Last, _Dest, _Al, _Unchecked_type);
    }

    /// <summary>
    /// Passes null as an extra argument between the allocator and the tag, which CopyRange and
    /// MoveRange do not have.
    /// </summary>
    internal unsafe static bq* CopyRangeUnchecked(bq* _First, bq* _Last, bq* _Dest, cs* _Al)
    {
        _Nonscalar_ptr_iterator_tag _Unchecked_type = default(_Nonscalar_ptr_iterator_tag);
        return bsg(_First, _Last, _Dest, _Al, null, _Unchecked_type);
    }

    /// <summary>
    /// A reason of uint.MaxValue means the native DllMain is not running, and that counts as true
    /// here. Reasons 0 and 1 make the result false, and any other reason makes it true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeDllMainActive()
    {
        int num = ((__native_dllmain_reason != uint.MaxValue) ? 1 : 0);
        if (num == 0)
        {
            return true;
        }
        int num2;
        if (__native_dllmain_reason != 1 && __native_dllmain_reason != 0)
        {
            num2 = 1;
        }
        else
        {
            num2 = 0;
        }
        return num2 != 0;
    }

    /// <summary>
    /// Never returns normally. HandleUnloadFailure calls this from its catch blocks, and
    /// nestedException is null when the cleanup failure had no exception object.
    /// </summary>
    internal static void ThrowNestedLoadException(Exception innerException, Exception nestedException)
    {
        throw new Localization.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowLoadException(String errorMessage)
    {
        throw new Localization.ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// InitializeLanguageSupport passes the text last stored in its handle as errorMessage, and
    /// innerException can be null on that path.
    /// </summary>
    internal static void ThrowLoadExceptionWithInner(String errorMessage, Exception innerException)
    {
        throw new Localization.ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// RegisterUnloadEvents passes OnModuleUnloading to this method.
    /// </summary>
    internal static void RegisterUninitializer(EventHandler handler)
    {
        Localization.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    [SecuritySafeCritical]
    internal unsafe static int KeepAliveCookie(void* cookie)
    {
        // This keeps a value alive and always returns 0.
        GC.KeepAlive((object)int.MaxValue);
        return 0;
    }

    /// <summary>
    /// RunExitCallbacks clears both axj and axm, so once it has run, this result depends only on
    /// bsx, bsy and the native startup state.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    [SecuritySafeCritical]
    internal static bool ShouldRunNativeShutdown()
    {
        int num;
        // Native shutdown runs either when the first state check holds and its flag is cleared, or
        // when the second state check holds, its flag is cleared and native startup is back in its
        // default state.
        if (bsx() && !axj || bsy() && !axm && __native_startup_state == default(__enative_startup_state))
        {
            num = 1;
        }
        else
        {
            num = 0;
        }
        return num != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeLoaderActive()
    {
        return axl;
    }

    internal static void ResetUnloadRegistered()
    {
        // While this is zero, OnModuleUnloading ignores every notification, even when UnloadGuard
        // is open.
        UnloadRegistered = 0;
    }

    internal static void ResetUnloadGuard()
    {
        // Reopens the guard, so the next registered call to OnModuleUnloading passes and lowers
        // the shared count again.
        UnloadGuard = 0;
    }

    internal static void ResetIsStarted()
    {
        IsStarted = false;
    }

    internal static void ResetInitState()
    {
        InitState = default(Localization.Progress.State);
    }

    internal static void ResetExitState()
    {
        ExitState = default(Localization.Progress.State);
    }

    internal static void ResetModuleState()
    {
        ModuleState = default(Localization.Progress.State);
    }

    internal static void ResetShutdownState()
    {
        ShutdownState = default(Localization.Progress.State);
    }

    [SecurityCritical]
    internal unsafe static void FailDefaultAppDomainInit(Localization.LanguageSupport* f)
    {
        // The message is stored before btb runs, so if btb throws, the handle text names this
        // stage. InitializeLanguageSupport reads its messages in the same way.
        SetHandleTarget((ChannelHandle*)f, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        btb();
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void RegisterUnloadEvents(Localization.LanguageSupport* f)
    {
        // Follows the same order: the stage message is set first, then OnModuleUnloading is
        // registered.
        SetHandleTarget((ChannelHandle*)f, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUninitializer(OnModuleUnloading);
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// The exit callbacks run first. The CRT exit and the reset of the startup state happen only
    /// while axq is set, and axq is then cleared so they do not run a second time.
    /// </summary>
    [SecurityCritical]
    internal unsafe static int RunExitCallbacks(void* cookie)
    {
        _exit_callback();
        axj = false;
        if (axq)
        {
            _cexit();
            __native_startup_state = default(__enative_startup_state);
            axq = false;
        }
        // axm is cleared whether or not axq was set. Together with axj, both flags that
        // ShouldRunNativeShutdown tests are false when this returns, and the cookie is never read.
        axm = false;
        return 0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    [SecurityCritical]
    internal static void OnModuleUnloading(object source, EventArgs arguments)
    {
        // Exchanging the guard lets only the first unload notification through, even if several
        // arrive together. Handlers that were never registered do nothing.
        if (UnloadRegistered != 0 && Interlocked.Exchange(ref UnloadGuard, 1) == 0)
        {
            // The decrement is paired with the increment in InitializeLanguageSupport. The final
            // step runs only once the count reaches zero.
            int value = Interlocked.Decrement(ref axn);
            int num = ((value == 0) ? 1 : 0);
            // The app exit callback runs on every notification that passes the guard, and only bts
            // waits for the count to reach zero. With a count of 2, one pass leaves 1 and skips
            // bts.
            RunAppExitCallback();
            if (num != 0)
            {
                bts();
            }
        }
    }

    /// <summary>
    /// Undoes the reference count after initialization has failed. An exception raised during this
    /// cleanup is wrapped together with the original one instead of hiding it.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void HandleUnloadFailure(Localization.LanguageSupport* f, Exception innerException)
    {
        try
        {
            // Repeats OnModuleUnloading's steps without its guard checks, so the increment made by
            // InitializeLanguageSupport is taken back exactly once.
            int value = Interlocked.Decrement(ref axn);
            int num = ((value == 0) ? 1 : 0);
            RunAppExitCallback();
            if (num != 0)
            {
                bts();
            }
        }
        catch (Exception primaryException)
        {
            // ThrowNestedLoadException always throws, so a failure during cleanup propagates in
            // place of the load exception the caller would throw next.
            ThrowNestedLoadException(innerException, primaryException);
        }
        catch
        {
            // This branch has no exception object to pass, so the nested argument is null and only
            // the original is carried.
            ThrowNestedLoadException(innerException, null);
        }
    }

    [SecurityCritical]
    internal unsafe static Localization.LanguageSupport* CreateLanguageSupportHandle(Localization.LanguageSupport* f)
    {
        // The LanguageSupport storage is used as a ChannelHandle slot, so SetHandleTarget and
        // GetHandleTarget can later work on f. FreeLanguageSupportHandle must release that slot.
        AllocateHandleSlot((ChannelHandle*)f);
        return f;
    }

    [SecurityCritical]
    internal unsafe static void FreeLanguageSupportHandle(Localization.LanguageSupport* f)
    {
        FreeHandleSlot((ChannelHandle*)f);
    }

    /// <summary>
    /// Each stage first stores its failure message in the handle, so if it throws, the load
    /// exception carries the text for the stage that failed.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void InitializeLanguageSupport(Localization.LanguageSupport* f)
    {
        bool flag = false;
        // Preparing constrained regions makes the runtime get the handler code ready in advance,
        // so the catch and finally blocks can run even under resource pressure.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetHandleTarget((ChannelHandle*)f, "The C++ module failed to load.\n");
            // The increment sits inside a finally block, so it cannot be cut short by a thread
            // abort. The flag then shows exactly whether it happened, which decides whether
            // HandleUnloadFailure has to undo it.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref axn);
                flag = true;
            }
            // Anything btp throws reaches the catch blocks below with flag already true.
            btp(f);
        }
        catch (Exception primaryException)
        {
            if (flag)
            {
                HandleUnloadFailure(f, primaryException);
            }
            // The text read here is the last one stored, so a stage that set its own message
            // before failing replaces the generic text set at the top of the try.
            ThrowLoadExceptionWithInner(GetHandleTarget((ChannelHandle*)f), primaryException);
        }
        catch
        {
            if (flag)
            {
                HandleUnloadFailure(f, null);
            }
            // Even when HandleUnloadFailure succeeds, this line throws, so the method never
            // returns normally after a failure.
            ThrowLoadExceptionWithInner(GetHandleTarget((ChannelHandle*)f), null);
        }
    }

    /// <summary>
    /// The handle starts with a null target and is given a string later by SetHandleTarget.
    /// FreeHandleSlot must release it, and it zeroes the slot afterwards.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal unsafe static ChannelHandle* AllocateHandleSlot(ChannelHandle* f)
    {
        // Alloc without a handle type gives a normal handle, which keeps its target reachable
        // until Free. The slot stores the handle's pointer form.
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(void**)f = value.ToPointer();
        return f;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeHandleSlot(ChannelHandle* f)
    {
        IntPtr intPtr = new IntPtr(*(void**)f);
        GCHandle gCHandle = (GCHandle)intPtr;
        // Zeroing the slot afterwards means a second call converts IntPtr.Zero back to a GCHandle,
        // which throws instead of freeing the handle twice.
        gCHandle.Free();
        *(IntPtr*)f = IntPtr.Zero;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static ChannelHandle* SetHandleTarget(ChannelHandle* f, String m)
    {
        IntPtr value = new IntPtr(*(void**)f);
        GCHandle gCHandle = (GCHandle)value;
        // Replaces any earlier message. The same handle is reused for every stage, so no new
        // allocation happens per message.
        gCHandle.Target = m;
        return f;
    }

    [SecuritySafeCritical]
    internal unsafe static String GetHandleTarget(ChannelHandle* f)
    {
        IntPtr value = new IntPtr(*(void**)f);
        GCHandle gCHandle = (GCHandle)value;
        // Returns null when nothing has been stored since AllocateHandleSlot. A target that is not
        // a string would fail this cast, but SetHandleTarget only ever stores strings.
        return (string)gCHandle.Target;
    }

    /// <summary>
    /// Returns null when no handle has been stored.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static ValueType GetThreadState()
    {
        if (ThreadStateHandle != null)
        {
            IntPtr intPtr = new IntPtr(ThreadStateHandle);
            // The GCHandle is boxed into the ValueType result, so callers must unbox it to reach
            // the handle and its target.
            return GCHandle.FromIntPtr(intPtr);
        }
        return null;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static void SetThreadState(Object value)
    {
        // Clearing the field before buf runs means GetThreadState returns null for the old handle
        // from this point on.
        ThreadStateHandle = null;
        buf(value);
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasThreadState()
    {
        // The result depends only on whether bug() returns a non-null object, which is the same
        // object LockThreadState passes to Monitor.
        return ((bug() != null) ? 1 : 0) != 0;
    }

    /// <summary>
    /// The first reference creates the state object and restarts the count at 0 before counting
    /// this reference.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void IncrementReferenceCount()
    {
        if (!HasThreadState())
        {
            SetThreadState(new object());
            ReferenceCount = 0;
        }
        // With no state object, the count is reset to 0 and then raised to 1. A second call while
        // the state still exists raises it to 2.
        int num = ReferenceCount + 1;
        ReferenceCount = num;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void DecrementReferenceCount()
    {
        // When the count drops to 0, the state is released. Every decrement must be matched by an
        // earlier increment.
        int num = ReferenceCount + -1;
        // After two increments the count goes 2, 1, 0, and buh runs on the second decrement only.
        ReferenceCount = num;
        if (num == 0)
        {
            buh();
        }
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void LockThreadState()
    {
        // Monitor.Enter throws on a null object, so call this only while HasThreadState is true,
        // which TryLockThreadState checks first. Each Enter must be matched by one
        // UnlockThreadState on the same thread.
        Monitor.Enter(bug());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void UnlockThreadState()
    {
        // Monitor.Exit throws if the calling thread does not hold the lock on that object.
        Monitor.Exit(bug());
    }

    /// <summary>
    /// Locks only when the state exists. The result tells the caller whether TryUnlockThreadState
    /// has to be called to release it.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryLockThreadState()
    {
        bool result = false;
        if (HasThreadState())
        {
            LockThreadState();
            result = true;
        }
        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryUnlockThreadState()
    {
        // Checks HasThreadState again rather than reusing the result of TryLockThreadState, so the
        // pair balances only when the state is present at both calls.
        bool result = false;
        if (HasThreadState())
        {
            UnlockThreadState();
            result = true;
        }
        return result;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool BeginReferenceScope()
    {
        // Returns true when the state object exists after counting. _initatexit_m and
        // _initatexit_app_domain allocate their tables only in that case.
        IncrementReferenceCount();
        return HasThreadState();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EndReferenceScope()
    {
        // Pairs with BeginReferenceScope, and each ended scope lowers the count by one.
        DecrementReferenceCount();
    }

    /// <summary>
    /// Allocates a 256-byte table of 32 pointer-sized entries. Both the begin and end pointers are
    /// set to the encoded start, so the list begins empty. The function returns 0 when no reference
    /// scope is available.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        bool flag = true;
        int result = 0;
        if (BeginReferenceScope() == flag)
        {
            // AllocHGlobal throws OutOfMemoryException when it cannot allocate rather than
            // returning zero, so result is never set to 1 without a table.
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            // The encoded value is stored rather than the raw address, so any reader must pass it
            // through DecodePointer before following it.
            axy = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            axz = axy;
            // axx plays the same role for this table that __exit_list_size_app_domain plays for
            // the app-domain table: capacity in entries, not in bytes.
            axx = 32uL;
            result = 1;
        }
        return result;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static int _initatexit_app_domain()
    {
        bool flag = true;
        if (BeginReferenceScope() == flag)
        {
            // This uses the same 32-entry table layout as _initatexit_m, but it always returns 1.
            IntPtr intPtr = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(intPtr.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            // The begin and end pointers hold the same encoded value at this point, so the table
            // reads as empty until entries are added past begin.
            __exit_list_size_app_domain = 32uL;
        }
        return 1;
    }

    /// <summary>
    /// Removes the registered facets one node at a time. The head is advanced before the current
    /// node is released, so the loop never reads a node after it has been freed.
    /// </summary>
    internal unsafe static void TidyFacets(_Fac_tidy_reg_t* f)
    {
        // The null check makes an empty list a no-op. f is not read, and aye is null once the loop
        // finishes.
        if (aye != null)
        {
            do
            {
                _Fac_node* ptr = aye;
                // The first pointer-sized field of each node holds the next node, so reading it
                // before bur and delete keeps the link.
                aye = *(_Fac_node**)aye;
                bur(ptr);
                delete(ptr);
            }
            while (aye != null);
        }
    }

    internal unsafe static void RegisterFacetTidy()
    {
        _atexit_m(&buu);
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        // Uses the module that defines Localization.ThisModule, so tokens are resolved against
        // that module's metadata.
        return typeof(Localization.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The parameter holds a metadata token rather than a real pointer. It is resolved against this
    /// module to get the method's entry point.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        // The pointer value is narrowed to a 32-bit int, which is the size of a metadata token. A
        // token that does not name a method in this module makes the resolution throw, and
        // GetFunctionPointer gives the address to call through.
        return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)methodToken).GetFunctionPointer().ToPointer();
    }
}
