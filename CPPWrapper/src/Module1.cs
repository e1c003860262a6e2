/*
 * Declares the native routines this wrapper calls and supplies small helpers that work directly on
 * the memory of native objects, together with the module's load and exit bookkeeping. The extern
 * declarations cover matrix and colour-matrix routines, C runtime file and stream calls, image and
 * contour calls in the OpenCV C style, and the nlopt optimiser. Most helpers around them forward,
 * cast or copy pointers and the first 8 bytes of objects, or pass an element size of 1, 2, 4, 8 or
 * 56 bytes to cnu and cnv when allocating and freeing. MinMax, RgbToHls and HLStoRGB convert
 * between RGB and hue in degrees, with saturation and lightness in 0..1. StringToIntArray and
 * CreatePointArray turn text or integer lists into lists of x,y points. Loading runs
 * LoadModuleChecked, which raises cjj and keeps a step message in a GCHandle slot; at exit
 * OnProcessExit runs at most once and the last holder of cjj runs eak.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using d;

internal partial class Module1
{
  /// <summary>
  /// 0 until the first OnProcessExit swaps it to 1 with Interlocked.Exchange, after which later
  /// OnProcessExit calls skip the teardown; ResetInitFlag puts it back to 0. FixedAddressValueType
  /// keeps this static at one address for its whole lifetime, as it does for every field in this
  /// group.
  /// </summary>
  [FixedAddressValueType]
  internal static int exitGuardFlag;

  /// <summary>
  /// ResetProgressPrimary sets it to Progress.None. Each of the other three Progress fields below
  /// has its own Reset method that does the same.
  /// </summary>
  [FixedAddressValueType]
  internal static Progress progressPrimary;

  /// <summary>
  /// Cleared to Progress.None by ResetProgressSecondary.
  /// </summary>
  [FixedAddressValueType]
  internal static Progress progressSecondary;

  /// <summary>
  /// OnProcessExit does nothing while this is 0, whatever exitGuardFlag holds. ResetExitGuard is
  /// the method that clears this field; exitGuardFlag itself is cleared by ResetInitFlag.
  /// </summary>
  [FixedAddressValueType]
  internal static int startupRefCount;

  /// <summary>
  /// ResetShuttingDown sets it to false.
  /// </summary>
  [FixedAddressValueType]
  internal static bool isShuttingDown;

  /// <summary>
  /// Cleared to Progress.None by ResetProgressTertiary.
  /// </summary>
  [FixedAddressValueType]
  internal static Progress progressTertiary;

  /// <summary>
  /// Cleared to Progress.None by ResetProgressQuaternary.
  /// </summary>
  [FixedAddressValueType]
  internal static Progress progressQuaternary;

  /// <summary>
  /// End of the used part of the app-domain exit list. _initatexit_app_domain sets it equal to
  /// __onexitbegin_app_domain, so begin and end match while the list holds no entries.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe delegate*<void>* __onexitend_app_domain;

  /// <summary>
  /// Holds a raw GCHandle value, with null meaning no handle. GetManagedHandleValue rebuilds the
  /// GCHandle from it, and SetManagedHandleValue clears it before ebe runs.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe void* managedHandleSlot;

  /// <summary>
  /// Number of EnsureManagedHandle calls not yet matched by DecrementAtexitCount. A newly made
  /// handle resets it to 0 before the increment, and a decrement that reaches 0 runs ebg.
  /// </summary>
  [FixedAddressValueType]
  internal static int atexitNestingCount;

  /// <summary>
  /// Capacity of the app-domain exit list counted in entries, not bytes: 32 for a 256-byte block of
  /// 8-byte pointers.
  /// </summary>
  [FixedAddressValueType]
  internal static ulong __exit_list_size_app_domain;

  /// <summary>
  /// Start of the app-domain exit list, stored as an EncodePointer value, so it is usable only
  /// after DecodePointer.
  /// </summary>
  [FixedAddressValueType]
  internal static unsafe delegate*<void>* __onexitbegin_app_domain;

  /// <summary>
  /// Windows DecodePointer: turns a value made by EncodePointer in the same process back into the
  /// original pointer.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
  [SecurityCritical]
  [SuppressUnmanagedCodeSecurity]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  public static extern unsafe void* DecodePointer(void* _Ptr);

  /// <summary>
  /// Windows EncodePointer: the start pointers of both atexit lists go through it before they are
  /// stored.
  /// </summary>
  [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
  [SuppressUnmanagedCodeSecurity]
  [SecurityCritical]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  public static extern unsafe void* EncodePointer(void* _Ptr);

  /// <summary>
  /// The size is in bytes. Blocks from here are released with ReleaseNativeMemory; NewDoubleMatrix
  /// takes both its row-pointer block and its data block from here.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* AllocateNativeBlock(ulong p0);

  /// <summary>
  /// SetLastError = true makes the marshaller keep the Windows last-error value after the call,
  /// readable with Marshal.GetLastWin32Error, as for every declaration below that sets it.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void FreeNativeString(sbyte* p0);

  /// <summary>
  /// The three plane pointers come first (r, g, b), then width and height as ushort, then the LUT
  /// configuration. The managed method of the same name walks width × height samples per plane and
  /// returns that count, or 0 for a null or disabled configuration.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int processimage(ushort* p0,
                                                 ushort* p1,
                                                 ushort* p2,
                                                 ushort p3,
                                                 ushort p4,
                                                 lut2d_cfg* p5);

  /// <summary>
  /// Fills the _inv fields of the configuration from its node tables. Call it after changing
  /// lut_1d_h, lut_1d_s or the lightness bounds and before processimage, because processimage reads
  /// only the stored reciprocals.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void CalInverseDifflut2dCfg(lut2d_cfg* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void FreeNativeBuffer(sbyte* p0);

  /// <summary>
  /// Releases a block from AllocateNativeBlock; the managed method of the same name ignores null.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ReleaseNativeMemory(void* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0,
                                                                    int p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int __CxxQueryExceptionSize();

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxDetectRethrow(void* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxRegisterExceptionObject(void* p0,
                                                                 void* p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxExceptionFilter(void* p0,
                                                         void* p1,
                                                         int p2,
                                                         void* p3);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void _CxxThrowException(void* p0,
                                                        _s__ThrowInfo* p1);

  /// <summary>
  /// Sized delete: the second argument is the object size in bytes. DestroyColorMatrix passes 328,
  /// DestroySkinColorLib 56, DestroyImageUtils 1 and the facet-node code 16, and each size has to
  /// match the size the object was allocated with.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void delete(void* p0, ulong p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void _invalid_parameter_noinfo_noreturn();

  /// <summary>
  /// Allocating form of new with a size in bytes; the two-argument overload further down is the
  /// placement form and allocates nothing.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* @new(ulong p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void RaiseNativeError();

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void __ExceptionPtrCopy(void* p0,
                                                        void* p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

  /// <summary>
  /// Takes a block and its size in bytes.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ReleaseSizedMemory(void* p0, ulong p1);

  /// <summary>
  /// Unsized delete; DestroyMatrixBlock uses this form when bit 0 of its flags is set.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void delete(void* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void __std_exception_destroy(
    __std_exception_data* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void __std_exception_copy(
    __std_exception_data* p0,
    __std_exception_data* p1);

  /// <summary>
  /// C memmove: copies p2 bytes from p1 to p0, correctly even when the ranges overlap, and returns
  /// p0. Wide-character callers multiply their character counts by 2 before calling.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* memmove(void* p0,
                                              void* p1,
                                              ulong p2);

  /// <summary>
  /// Destroys the contents of a CDoubleMatrix; DestroyMatrixBlock calls it first and then decides
  /// whether to free the storage as well.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void DestroyDoubleMatrix(CDoubleMatrix* p0);

  /// <summary>
  /// Matrix-by-matrix product; an overload further down multiplies by a double instead.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* MatrixMultiply(
    CDoubleMatrix* p0,
    CDoubleMatrix* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* MatrixInverse(CDoubleMatrix* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void FreeDoubleMatrix(CDoubleMatrix* p0);

  /// <summary>
  /// The bool is marshalled as one byte (UnmanagedType.U1), the size of a C++ bool, as with every
  /// U1 bool in this class.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* MatrixSubmatrix(CDoubleMatrix* p0,
                                                   int p1,
                                                   int p2,
                                                   [MarshalAs(UnmanagedType.U1)] bool p3);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* IdentityMatrix(int p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* mones(int p0, int p1);

  /// <summary>
  /// Takes a matrix and a std.hq object; ReleaseHq further down hands objects of that type to csb.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* M_white_balance(
    CDoubleMatrix* p0,
    std.hq* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void M_color_correction_3illum(
    ColorMatrixOpt* p0,
    double* p1);

  /// <summary>
  /// Optimises the colour matrix for one OptimLight choice and returns a double;
  /// ColorMatrixGetLight takes the same kind of choice.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double ColorMatrixOptimize(ColorMatrixOpt* p0,
                                           ColorMatrixOpt.OptimLight p1);

  /// <summary>
  /// ColorMatrixSetup, ColorMatrixReset and the getters below all work on one ColorMatrixOpt
  /// object; DestroyColorMatrix ends its life with ColorMatrixRelease and a 328-byte sized delete.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ColorMatrixSetup(ColorMatrixOpt* p0,
                                         std.hq* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ColorMatrixReset(ColorMatrixOpt* p0);

  /// <summary>
  /// Results come back through the double** argument rather than as a return value, as with
  /// ColorMatrixGetResult and ColorMatrixGetWeights.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ColorMatrixGetLight(ColorMatrixOpt* p0,
                                         ColorMatrixOpt.OptimLight p1,
                                         double** p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ColorMatrixGetResult(ColorMatrixOpt* p0, double** p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ColorMatrixGetWeights(ColorMatrixOpt* p0,
                                         double** p1);

  /// <summary>
  /// Three sizes come back through the int pointers.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ColorMatrixGetSize(ColorMatrixOpt* p0,
                                         int* p1,
                                         int* p2,
                                         int* p3);

  /// <summary>
  /// Releases what the object holds; freeing the object itself is left to the sized delete in
  /// DestroyColorMatrix.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ColorMatrixRelease(ColorMatrixOpt* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ColorMatrixOpt* ColorMatrixClone(
    ColorMatrixOpt* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* XyzToLab(CDoubleMatrix* p0,
                                                       CDoubleMatrix* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* CieXyzConvert(CDoubleMatrix* p0,
                                                       CDoubleMatrix* p1,
                                                       CDoubleMatrix* p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* submat_col(
    CDoubleMatrix* p0,
    int p1,
    int p2);

  /// <summary>
  /// interp1 takes three matrices; interp1_gamma further down has a three-matrix and a five-matrix
  /// form.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* interp1(CDoubleMatrix* p0,
                                                       CDoubleMatrix* p1,
                                                       CDoubleMatrix* p2);

  /// <summary>
  /// Builds a matrix from two ints and a pointer to doubles.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* mLoadMem(int p0,
                                                        int p1,
                                                        double* p2);

  /// <summary>
  /// Scalar overload of MatrixMultiply.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* MatrixMultiply(
    CDoubleMatrix* p0,
    double p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* MatrixMultiplyTranspose(CDoubleMatrix* p0,
                                                     CDoubleMatrix* p1);

  /// <summary>
  /// Scales in place and returns nothing, unlike the MatrixMultiply overload with a double, which
  /// returns a matrix pointer.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void MatrixScale(CDoubleMatrix* p0, double p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* MatrixClipRange(CDoubleMatrix* p0,
                                                   double p1,
                                                   double p2,
                                                   double p3);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ulong LocaleIdHash(std.locale.id* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern unsafe bool CodecvtAlwaysNoconv(std.codecvt_base* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern unsafe bool IosBaseGood(std.ios_base* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int IosBaseState(std.ios_base* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe long IosBasePrecision(std.ios_base* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe long IosBasePrecision(std.ios_base* p0, long p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.df* WriteDouble(
    std.df* p0,
    double p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ReleaseStreamBuf(std.df* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ReleaseStringBuf(std.dh* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ReleaseWideStringBuf(std.di* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int CodecvtIn(std.co* p0,
                                        _Mbstatet* p1,
                                        sbyte* p2,
                                        sbyte* p3,
                                        sbyte** p4,
                                        sbyte* p5,
                                        sbyte* p6,
                                        sbyte** p7);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int CodecvtOut(std.co* p0,
                                        _Mbstatet* p1,
                                        sbyte* p2,
                                        sbyte* p3,
                                        sbyte** p4,
                                        sbyte* p5,
                                        sbyte* p6,
                                        sbyte** p7);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.df* StreamBufWriteFill(
    std.df* p0,
    std.dh* p1,
    [MarshalAs(UnmanagedType.U1)] bool p2,
    int p3);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* StringBufBase(std.dh* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* StringBufEnd(std.dh* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* StringBufPointer(std.dh* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* StringBufGet(std.dh* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* StringBufBegin(std.dh* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* StringBufCapacity(std.dh* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* StringBufNext(std.dh* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* StringBufPrevious(std.dh* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.di* WideStreamSeek(std.di* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte WideStreamPeek(std.di* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.dh* WideStreamGetBuffer(std.di* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void WideStreamSetFlag(std.di* p0,
                                         int p1,
                                         [MarshalAs(UnmanagedType.U1)] bool p2);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int CodecvtReadIn(std.co* p0,
                                        _Mbstatet* p1,
                                        sbyte* p2,
                                        sbyte* p3,
                                        sbyte** p4);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.df* StreamBufRewind(
    std.df* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void StreamBufFlush(std.df* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void StringBufSetPointers(std.dh* p0,
                                         sbyte** p1,
                                         sbyte** p2,
                                         int* p3,
                                         sbyte** p4,
                                         sbyte** p5,
                                         int* p6);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void StringBufReset(std.dh* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void StringBufSetRange(std.dh* p0,
                                         sbyte* p1,
                                         sbyte* p2,
                                         sbyte* p3);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.locale* LocaleSwap(std.dh* p0,
                                            std.locale* p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.dh* StringBufCopy(std.dh* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.df* StreamBufFromIos(std.di* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int StringBufCompare(std.dh* p0, sbyte p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte WideStreamWiden(std.di* p0, sbyte p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ulong LocaleFacetCount(std.locale.facet** p0, std.locale* p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.df* StreamBufPutChar(
    std.df* p0,
    sbyte p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe long StringBufRead(std.dh* p0,
                                         sbyte* p1,
                                         long p2);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _iobuf* OpenFileStream(sbyte* p0,
                                            int p1,
                                            int p2);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int _get_stream_buffer_pointers(
    _iobuf* p0,
    sbyte*** p1,
    sbyte*** p2,
    int** p3);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern bool IsEndOfFile();

  /// <summary>
  /// _lock_file and _unlock_file have to be called in pairs on the same stream, or the stream stays
  /// locked.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void _lock_file(_iobuf* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void _unlock_file(_iobuf* p0);

  /// <summary>
  /// C fwrite: writes p2 items of p1 bytes each and returns the number of whole items written.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ulong fwrite(void* p0,
                                             ulong p1,
                                             ulong p2,
                                             _iobuf* p3);

  /// <summary>
  /// fgetpos and fsetpos carry the position as a 64-bit value through a long pointer.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int fgetpos(_iobuf* p0, long* p1);

  /// <summary>
  /// Takes a 64-bit offset and an int origin.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int SeekFile64(_iobuf* p0,
                                              long p1,
                                              int p2);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int fsetpos(_iobuf* p0, long* p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int SetFileBuffer(_iobuf* p0,
                                            sbyte* p1,
                                            int p2,
                                            ulong p3);

  /// <summary>
  /// C fflush on the given stream.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int fflush(_iobuf* p0);

  /// <summary>
  /// Takes a matrix and two bounds.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* mclip(CDoubleMatrix* p0,
                                                     double p1,
                                                     double p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* interp1_gamma(
    CDoubleMatrix* p0,
    CDoubleMatrix* p1,
    CDoubleMatrix* p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* MatrixTranspose(
    CDoubleMatrix* p0);

  /// <summary>
  /// The managed strcpy_s of the same name copies only when the whole source and its terminator
  /// fit.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int strcpy_s(sbyte* p0,
                                             ulong p1,
                                             sbyte* p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ColorCalcRelease(ColorCalc* p0);

  /// <summary>
  /// Initialises a ColorCalc in place from an illuminant, an RGB type and two matrices, and returns
  /// a ColorCalc pointer; ColorCalcRelease takes the same kind of object.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ColorCalc* ColorCalcInit(ColorCalc* p0,
                                            IllumNative p1,
                                            RGBType p2,
                                            CDoubleMatrix* p3,
                                            CDoubleMatrix* p4);

  /// <summary>
  /// C fclose.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int fclose(_iobuf* p0);

  /// <summary>
  /// C fopen: the name and the mode are narrow, null-terminated strings.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

  /// <summary>
  /// Input and output values go through double pointers; CIELab_to_sRGB further down has the same
  /// shape.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void sRGB_to_CIELab(double* p0,
                                                    double* p1);

  /// <summary>
  /// C ungetc: pushes one character back and returns -1 when it cannot; UnreadByte calls it.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int ungetc(int p0, _iobuf* p1);

  /// <summary>
  /// Returns -1 on failure, which WriteByte turns into false.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int PutChar(int p0, _iobuf* p1);

  /// <summary>
  /// C fgetc: returns 0..255 for a byte read, or -1 at end of file or on error; ReadByte calls it.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int fgetc(_iobuf* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.locale._Locimp* LocaleImp();

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void ExitProcessWithCode(int p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void TerminateWithCode(int p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void _invalid_parameter_noinfo();

  /// <summary>
  /// C _errno: returns a pointer to the calling thread's errno.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int* _errno();

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void CIELab_to_sRGB(double* p0,
                                                    double* p1);

  /// <summary>
  /// ImageUtilsRelease releases the contents; DestroyImageUtils follows it with a 1-byte sized
  /// delete when asked.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void ImageUtilsRelease(ImageUtilsNative* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern unsafe bool ImageUtilsEquals(ImageUtilsNative* p0,
                                         a.jd* p1,
                                         a.jd* p2);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe ImageUtilsNative* ImageUtilsClone(ImageUtilsNative* p0);

  /// <summary>
  /// vswprintf: p1 is the buffer size in wide characters and p3 the argument list; FormatWide
  /// forwards to it unchanged.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int vswprintf(char* p0,
                                              ulong p1,
                                              char* p2,
                                              sbyte* p3);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void LocaleFacetRelease(std.de* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.df* WriteUnsigned(
    std.df* p0,
    uint p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.de* LocaleFacetInit(std.de* p0, std.dh* p1, int p2);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void StringBufInsertRange(std.dh* p0,
                                         sbyte* p1,
                                         sbyte* p2,
                                         sbyte* p3);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void StringBufAssignRange(std.dh* p0,
                                         sbyte* p1,
                                         sbyte* p2);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void StringBufSetSize(std.dh* p0, int p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void StringBufSetCapacity(std.dh* p0, int p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* StringBufData(std.dh* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* malloc(ulong p0);

  /// <summary>
  /// Windows WideCharToMultiByte: code page, flags, UTF-16 source and its length, byte buffer and
  /// its size, default character and a flag reporting its use. It returns the number of bytes
  /// written, or the size needed when the buffer size is 0.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int WideCharToMultiByte(uint p0,
                                                        uint p1,
                                                        char* p2,
                                                        int p3,
                                                        sbyte* p4,
                                                        int p5,
                                                        sbyte* p6,
                                                        int* p7);

  /// <summary>
  /// Windows MultiByteToWideChar: code page, flags, byte source and its length, UTF-16 buffer and
  /// its size in characters. A buffer size of 0 returns the number of characters needed.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int MultiByteToWideChar(uint p0,
                                                        uint p1,
                                                        sbyte* p2,
                                                        int p3,
                                                        char* p4,
                                                        int p5);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void FreeMemory(void* p0);

  /// <summary>
  /// Wrapped by SquareRootSingle, CosineSingle and CeilingSingle further down, which forward
  /// unchanged.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern float SquareRootFloat(float p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern float CosineFloat(float p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern float ceilf(float p0);

  /// <summary>
  /// The GammaCurve native calls all take a GammaCurveLib pointer first; the getters report through
  /// uint pointers and return true or false as one byte.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern unsafe bool GammaCurveIsValid(GammaCurveLib* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.om* GammaCurveGetTable(GammaCurveLib* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern unsafe bool GammaCurveIsLinear(GammaCurveLib* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern unsafe bool GammaCurveGetPoints(GammaCurveLib* p0,
                                         uint* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern unsafe bool GammaCurveGetCount(GammaCurveLib* p0,
                                         uint* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern unsafe bool GammaCurveGetWeights(GammaCurveLib* p0,
                                         uint* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void GammaCurveRelease(GammaCurveLib* p0);

  /// <summary>
  /// Takes a uint and a CurveType and returns a GammaCurveLib pointer.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe GammaCurveLib* GammaCurveSetType(GammaCurveLib* p0,
                                                   uint p1,
                                                   GammaCurveLib.CurveType p2);

  /// <summary>
  /// Native spline evaluation; the managed InterpolateControlPoints uses its own Spline and Splint
  /// and does not call this pair.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void splint(double* p0,
                                            double* p1,
                                            double* p2,
                                            int p3,
                                            double p4,
                                            double* p5);

  /// <summary>
  /// Takes two double arrays, their count, two doubles and an output array.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void spline(double* p0,
                                            double* p1,
                                            int p2,
                                            double p3,
                                            double p4,
                                            double* p5);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void PtrOwnerRelease(cv.detail.PtrOwner* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void PtrOwnerReset(cv.detail.PtrOwner* p0);

  /// <summary>
  /// RoundDouble and RoundFloat both return int.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int RoundDouble(double p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern int RoundFloat(float p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void SparseMatRelease(cv.SparseMat* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void UMatRelease(cv.UMat* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void StreamSetFlag(std.di* p0,
                                         int p1,
                                         [MarshalAs(UnmanagedType.U1)] bool p2);

  /// <summary>
  /// Takes the address of the storage pointer, as the OpenCV C release calls do, so the call can
  /// set the caller's pointer to null.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void cvReleaseMemStorage(
    CvMemStorage** p0);

  /// <summary>
  /// cvKMeans2: samples, cluster count, labels output, termination criteria, attempts, random
  /// state, flags, centres output and compactness output.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int cvKMeans2(void* p0,
                                              int p1,
                                              void* p2,
                                              CvTermCriteria p3,
                                              int p4,
                                              ulong* p5,
                                              int p6,
                                              void* p7,
                                              double* p8);

  /// <summary>
  /// cvSeqPush appends one element to the end of the sequence and returns a pointer to the stored
  /// copy.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* cvSeqPush(CvSeq* p0, void* p1);

  /// <summary>
  /// cvFindContours writes the first contour through the CvSeq** argument and returns the number of
  /// contours found; the contours live in the given CvMemStorage.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int cvFindContours(void* p0,
                                                   CvMemStorage* p1,
                                                   CvSeq** p2,
                                                   int p3,
                                                   int p4,
                                                   int p5,
                                                   CvPoint p6);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CvSeq* cvCreateSeq(int p0,
                                                    ulong p1,
                                                    ulong p2,
                                                    CvMemStorage* p3);

  /// <summary>
  /// The int is the block size in bytes; 0 picks the OpenCV default.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CvMemStorage* cvCreateMemStorage(int p0);

  /// <summary>
  /// Pairs with cvCreateStructuringElementEx; like the other OpenCV release calls it takes the
  /// address of the pointer.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void cvReleaseStructuringElement(
    _IplConvKernel** p0);

  /// <summary>
  /// cvMorphologyEx: source, destination, temporary image, structuring element, operation and
  /// iteration count.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void cvMorphologyEx(void* p0,
                                                    void* p1,
                                                    void* p2,
                                                    _IplConvKernel* p3,
                                                    int p4,
                                                    int p5);

  /// <summary>
  /// Columns, rows, anchor x, anchor y, shape, and an optional values array for a custom shape.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _IplConvKernel* cvCreateStructuringElementEx(
    int p0,
    int p1,
    int p2,
    int p3,
    int p4,
    int* p5);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void BitwiseOr(void* p0,
                                          void* p1,
                                          void* p2,
                                          void* p3);

  /// <summary>
  /// cvAdaptiveThreshold: source, destination, maximum value, adaptive method, threshold type,
  /// block size and a constant taken from the local mean.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void cvAdaptiveThreshold(void* p0,
                                                         void* p1,
                                                         double p2,
                                                         int p3,
                                                         int p4,
                                                         int p5,
                                                         double p6);

  /// <summary>
  /// cvSplit copies each channel of the source into its own single-channel destination; a null
  /// destination skips that channel.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void cvSplit(void* p0,
                                             void* p1,
                                             void* p2,
                                             void* p3,
                                             void* p4);

  /// <summary>
  /// cvCopy: source, destination and an optional mask; a null mask copies every element.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void cvCopy(void* p0,
                                            void* p1,
                                            void* p2);

  /// <summary>
  /// Returns an image that has to be released with cvReleaseImage; the int selects how the file is
  /// loaded, such as colour or greyscale.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _IplImage* cvLoadImage(sbyte* p0,
                                                       int p1);

  /// <summary>
  /// cvContourArea: a nonzero third argument returns a signed area whose sign follows the contour's
  /// orientation.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double cvContourArea(void* p0,
                                                     CvSlice p1,
                                                     int p2);

  /// <summary>
  /// Returns 1 for a convex contour and 0 otherwise.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int cvCheckContourConvexity(void* p0);

  /// <summary>
  /// cvApproxPoly: source, header size, storage, method, accuracy and a recursion flag.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CvSeq* cvApproxPoly(void* p0,
                                                    int p1,
                                                    CvMemStorage* p2,
                                                    int p3,
                                                    double p4,
                                                    int p5);

  /// <summary>
  /// Space taken from a child storage goes back to its parent when the child is released.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CvMemStorage* cvCreateChildMemStorage(
    CvMemStorage* p0);

  /// <summary>
  /// cvFlip mode: 0 flips around the x axis, a positive value around the y axis, a negative value
  /// around both.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void cvFlip(void* p0,
                                            void* p1,
                                            int p2);

  /// <summary>
  /// Writes the four corners of the box into the point array.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void cvBoxPoints(CvBox2D p0,
                                                 CvPoint2D32f* p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CvBox2D* cvMinAreaRect2(CvBox2D* p0,
                                                        void* p1,
                                                        CvMemStorage* p2);

  /// <summary>
  /// Sets one element of a one-dimensional array to the scalar.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void cvSet1D(void* p0,
                                             int p1,
                                             CvScalar p2);

  /// <summary>
  /// Rows, columns and element type; release with cvReleaseMat.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CvMat* cvCreateMat(int p0,
                                                   int p1,
                                                   int p2);

  /// <summary>
  /// cvCircle: image, centre, radius, colour, thickness, line type and fractional-bit shift; a
  /// negative thickness fills the circle.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void cvCircle(void* p0,
                                              CvPoint p1,
                                              int p2,
                                              CvScalar p3,
                                              int p4,
                                              int p5,
                                              int p6);

  /// <summary>
  /// cvPointPolygonTest is positive inside, negative outside and 0 on the edge; a nonzero third
  /// argument makes the result a signed distance.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double cvPointPolygonTest(
    void* p0,
    CvPoint2D32f p1,
    int p2);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void cvReleaseImage(_IplImage** p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CvScalar* cvGet2D(CvScalar* p0,
                                                  void* p1,
                                                  int p2,
                                                  int p3);

  /// <summary>
  /// Converts between colour spaces; the int selects the conversion.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void cvCvtColor(void* p0,
                                                void* p1,
                                                int p2);

  /// <summary>
  /// cvSet2D takes the row index before the column index.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void cvSet2D(void* p0,
                                             int p1,
                                             int p2,
                                             CvScalar p3);

  /// <summary>
  /// Size, bit depth and channel count; release with cvReleaseImage.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _IplImage* cvCreateImage(CvSize p0,
                                                         int p1,
                                                         int p2);

  /// <summary>
  /// cvArcLength: a third argument of -1 takes closedness from the sequence's own flags.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe double cvArcLength(void* p0,
                                                   CvSlice p1,
                                                   int p2);

  /// <summary>
  /// A negative index counts from the end of the sequence.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* cvGetSeqElem(CvSeq* p0, int p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void cvReleaseMat(CvMat** p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void UMatCopy(cv.UMat* p0, cv.UMat* p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe _iobuf* __acrt_iob_func(uint p0);

  /// <summary>
  /// Objects from nlopt_create are freed here.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void nlopt_destroy(nlopt_opt_s* p0);

  /// <summary>
  /// nlopt_optimize: p1 holds the start point on entry and the best point found on return, p2
  /// receives the best objective value, and a negative nlopt_result signals failure.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe nlopt_result nlopt_optimize(
    nlopt_opt_s* p0,
    double* p1,
    double* p2);

  /// <summary>
  /// Time limit in seconds.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe nlopt_result nlopt_set_maxtime(
    nlopt_opt_s* p0,
    double p1);

  /// <summary>
  /// Makes a running nlopt_optimize stop at its next check.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe nlopt_result nlopt_set_force_stop(
    nlopt_opt_s* p0,
    int p1);

  /// <summary>
  /// Stops once the objective changes by less than the given absolute amount.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe nlopt_result nlopt_set_ftol_abs(
    nlopt_opt_s* p0,
    double p1);

  /// <summary>
  /// Stops once a step changes x by less than the given fraction.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe nlopt_result nlopt_set_xtol_rel(
    nlopt_opt_s* p0,
    double p1);

  /// <summary>
  /// The bounds array holds one value per dimension given to nlopt_create, as with
  /// nlopt_set_lower_bounds.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe nlopt_result nlopt_set_upper_bounds(
    nlopt_opt_s* p0,
    double* p1);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe nlopt_result nlopt_set_lower_bounds(
    nlopt_opt_s* p0,
    double* p1);

  /// <summary>
  /// nlopt_create: algorithm and number of dimensions.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe nlopt_opt_s* nlopt_create(nlopt_algorithm p0,
                                                          uint p1);

  /// <summary>
  /// Takes a matrix and nine values.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void MatrixSetNine(CDoubleMatrix* p0,
                                         double p1,
                                         double p2,
                                         double p3,
                                         double p4,
                                         double p5,
                                         double p6,
                                         double p7,
                                         double p8,
                                         double p9);

  /// <summary>
  /// Five-matrix overload of interp1_gamma.
  /// </summary>
  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* interp1_gamma(
    CDoubleMatrix* p0,
    CDoubleMatrix* p1,
    CDoubleMatrix* p2,
    CDoubleMatrix* p3,
    CDoubleMatrix* p4);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* MatrixCombine(CDoubleMatrix* p0,
                                                   CDoubleMatrix* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* MatrixAppendRows(
    CDoubleMatrix* p0,
    CDoubleMatrix* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void MatrixFree(CDoubleMatrix* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* PseudoInverse(CDoubleMatrix* p0);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* MatrixScalarDivide(CDoubleMatrix* p0,
                                                   double p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe CDoubleMatrix* MatrixDivide(CDoubleMatrix* p0,
                                                   CDoubleMatrix* p1);

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* _getFiberPtrId();

  /// <summary>
  /// C runtime _cexit: runs the exit-time cleanup without ending the process; AppExitCleanup calls
  /// it only when cjl is set.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void _cexit();

  /// <summary>
  /// Windows Sleep: the argument is in milliseconds.
  /// </summary>
  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void Sleep(uint p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void abort();

  [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void __security_init_cookie();

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __FrameUnwindFilter(
    _EXCEPTION_POINTERS* p0);

  [DllImport("",
             EntryPoint = "",
             CallingConvention = CallingConvention.Cdecl,
             SetLastError = true)]
  [MethodImpl(MethodImplOptions.Unmanaged)]
  [SuppressUnmanagedCodeSecurity]
  internal static extern void terminate();

  /// <summary>
  /// Forwards the object address to __ExceptionPtrDestroy.
  /// </summary>
  internal static unsafe void DestroyExceptionPtr(std.exception_ptr* self) => __ExceptionPtrDestroy((void*)self);

  /// <summary>
  /// Copies _Rhs into self through __ExceptionPtrCopy and returns self, so the result can stand
  /// where an assignment result is used.
  /// </summary>
  [SpecialName]
  internal static unsafe std.exception_ptr* CopyExceptionPtr(std.exception_ptr* self,
                                                std.exception_ptr* _Rhs)
  {
    __ExceptionPtrCopy((void*)self, (void*)_Rhs);
    return self;
  }

  /// <summary>
  /// Placement form: no memory is allocated, and the given address is returned as is.
  /// </summary>
  internal static unsafe void* @new(ulong _Size, void* _Where) => _Where;

  /// <summary>
  /// Both branches return _First1, because memmove returns its destination. For chars the byte
  /// count equals the character count, and a count of 0 skips memmove, so _First2 is not read.
  /// </summary>
  internal static unsafe sbyte* CopyCharsOrNull(sbyte* _First1,
                                    sbyte* _First2,
                                    ulong _Count)
    => _Count == 0UL ? _First1 : (sbyte*)memmove((void*)_First1, (void*)_First2, _Count);

  /// <summary>
  /// Copies one byte.
  /// </summary>
  internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right) => *_Left = *_Right;

  /// <summary>
  /// Writes 0 into the first 8 bytes of self; other is never read, so nothing is carried over from
  /// it.
  /// </summary>
  [SpecialName]
  internal static unsafe std._Container_base12* ContainerBaseInit(std._Container_base12* self,
                                                    std._Container_base12* other)
  {
    *(long*)self = 0L;
    return self;
  }

  /// <summary>
  /// Copies the parent's first 8 bytes into the iterator's first 8 bytes.
  /// </summary>
  internal static unsafe void IteratorBaseInit(std._Iterator_base12* self,
                                  std._Container_base12* _Parent)
  {
    // A null parent leaves the iterator's first field unchanged.
    if (_Parent != null)
    {
      *(long*)self = *(long*)_Parent;
    }
  }

  /// <summary>
  /// Nothing is copied; self comes back as it was.
  /// </summary>
  [SpecialName]
  internal static unsafe std.ca* AssignAllocator(std.ca* self, std.ca* other)
    => self;

  /// <summary>
  /// DestroyStringVal and the three destroyers after it have empty bodies, so calling them has no
  /// effect.
  /// </summary>
  internal static unsafe void DestroyStringVal(std.dr* self)
  {
  }

  internal static unsafe void DestroyStringValAlt(std.dv* self)
  {
  }

  internal static unsafe void DestroyStringData(std.dz* self)
  {
  }

  internal static unsafe void DestroyStringBuffer(std.dz._Bxty* self)
  {
  }

  /// <summary>
  /// Returns result unchanged; self and tag are not read.
  /// </summary>
  internal static unsafe std.ea* SelectCharAllocator(std.ea* self,
                                     std.ea* result,
                                     std._Nil tag)
    => result;

  /// <summary>
  /// These getters treat the allocator and the string data as sitting at the string value's own
  /// address, so each is a cast of self.
  /// </summary>
  internal static unsafe std.ea* GetCharAllocator(std.dr* self)
    => (std.ea*)self;

  internal static unsafe std.ea* GetCharAllocatorConst(std.dr* self)
    => (std.ea*)self;

  internal static unsafe std.ea* GetCharAllocatorFromVal(std.dv* self)
    => (std.ea*)self;

  internal static unsafe std.ea* GetCharAllocatorFromValConst(std.dv* self)
    => (std.ea*)self;

  internal static unsafe std.em* CopyCharAllocator(std.em* self, std.em* _Al)
    => self;

  /// <summary>
  /// cnv gets the pointer, the element count and an element size of 1; AllocateChars passes the
  /// same size to cnu.
  /// </summary>
  internal static unsafe void DeallocateChars(std.ea* self, sbyte* _Ptr, ulong _Count)
    => cnv((void*)_Ptr, _Count, 1UL);

  internal static unsafe std.dz._Bxty* GetStringBuffer(std.dr* self)
    => (std.dz._Bxty*)self;

  internal static unsafe std.dz* GetStringData(std.dr* self)
    => (std.dz*)self;

  internal static unsafe std.dz* GetStringDataConst(std.dr* self)
    => (std.dz*)self;

  internal static unsafe std.dz* GetStringDataFromVal(std.dv* self)
    => (std.dz*)self;

  internal static unsafe std.dz* GetStringDataFromValConst(std.dv* self)
    => (std.dz*)self;

  /// <summary>
  /// ulong.MaxValue − 1.
  /// </summary>
  internal static unsafe ulong MaxSizeChars(std.cb* self)
    => 18446744073709551614UL;

  /// <summary>
  /// Returns self without copying anything from other.
  /// </summary>
  [SpecialName]
  internal static unsafe std.en* AssignWideCharAllocator(std.en* self,
                                     std.en* other)
    => self;

  internal static unsafe void DeallocateCharsAlt(std.em* self, sbyte* _Ptr, ulong _Count)
    => cnv((void*)_Ptr, _Count, 1UL);

  [SpecialName]
  internal static unsafe std.em* AssignCharAllocator(std.em* self,
                                     std.em* other)
    => self;

  /// <summary>
  /// ulong.MaxValue: with 1-byte elements any count still fits as a byte size.
  /// </summary>
  internal static unsafe ulong MaxCharAllocSize(std.ea* self, std._Nil tag)
    => ulong.MaxValue;

  /// <summary>
  /// cnu gets the count, element size 1 and true; free the result with DeallocateChars and the same
  /// count.
  /// </summary>
  internal static unsafe sbyte* AllocateChars(std.ea* self, ulong _Count)
    => (sbyte*)cnu(_Count, 1UL, true);

  internal static unsafe ulong MaxCharAllocSizeOf(std.em* _Al)
    => ulong.MaxValue;

  internal static unsafe sbyte* AllocateCharsAlt(std.em* self, ulong _Count)
    => (sbyte*)cnu(_Count, 1UL, true);

  internal static unsafe ulong MaxCharAllocSizeAlt(std.em* self)
    => ulong.MaxValue;

  internal static void EmptyInitializer()
  {
  }

  /// <summary>
  /// Abs works on the double, so int.MinValue gives 2147483648.0 instead of the OverflowException
  /// that Math.Abs(int) throws for it.
  /// </summary>
  internal static double AbsInt(int _Left)
    => System.Math.Abs((double)_Left);

  /// <summary>
  /// Assumes the layout NewDoubleMatrix builds for doubles: one data block whose start is row 0,
  /// plus one block of row pointers. Rows that point anywhere else are not freed.
  /// </summary>
  internal static unsafe void DeleteIntMatrix(int** m)
  {
    if (m != null)
    {
      // The block at *m is freed before the pointer array itself, because *m can only be read
      // while m is still valid. A null m is ignored, but *m must be a valid pointer.
      ReleaseNativeMemory((void*)*m);
      ReleaseNativeMemory((void*)m);
    }
  }

  /// <summary>
  /// Pairs with NewDoubleMatrix. The caller's pointer is left dangling, which is why
  /// MacbethChartData.ReleaseTables sets its three fields to null after calling this.
  /// </summary>
  internal static unsafe void DeleteDoubleMatrix(double** m)
  {
    if (m != null)
    {
      ReleaseNativeMemory((void*)*m);
      ReleaseNativeMemory((void*)m);
    }
  }

  /// <summary>
  /// Returns its argument unchanged, as the other Forward, Move and Unfancy helpers in this class
  /// do.
  /// </summary>
  internal static unsafe std.ea* ForwardCharAllocator(std.ea* _Arg)
    => _Arg;

  /// <summary>
  /// Converts nothing; self is returned.
  /// </summary>
  internal static unsafe std.ea* ConvertCharAllocator(std.ea* self,
                                     std.em* _Right)
    => self;

  internal static unsafe sbyte** ForwardCharPtrRef(sbyte** _Val)
    => _Val;

  /// <summary>
  /// Empty, so the pointer slot is left as it is.
  /// </summary>
  internal static unsafe void DestroyCharPtr(std.ea* self, sbyte** _Ptr)
  {
  }

  internal static unsafe sbyte* UnfancyChar(sbyte* _Ptr)
    => _Ptr;

  /// <summary>
  /// Copies *value into *_Ptr; a null _Ptr skips the write and value is not read.
  /// </summary>
  internal static unsafe void ConstructCharPtr(std.ea* self,
                                  sbyte** _Ptr,
                                  sbyte** value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe std.dz._Bxty* InitStringBuffer(std.dz._Bxty* self)
    => self;

  internal static unsafe std.ea* MoveCharAllocator(std.ea* _Arg)
    => _Arg;

  internal static unsafe std.em* MoveCharAllocatorAlt(std.em* _Arg)
    => _Arg;

  internal static unsafe void DestroyCharPtrAlt(std.em* _Al, sbyte** _Ptr)
  {
  }

  internal static unsafe sbyte** MoveCharPtrRef(sbyte** _Arg)
    => _Arg;

  /// <summary>
  /// Same plain copy as ConstructCharPtr.
  /// </summary>
  internal static unsafe void ConstructCharPtrAlt(std.em* _Al,
                                  sbyte** _Ptr,
                                  sbyte** value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe std.ea* CopyCharAllocatorBase(std.ea* self,
                                     std.ea* _Right)
    => self;

  internal static unsafe void DestroyCharPtrInAllocator(std.em* self, sbyte** _Ptr)
  {
  }

  internal static unsafe void ConstructCharPtrInAllocator(std.em* self,
                                  sbyte** _Ptr,
                                  sbyte** value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  /// <summary>
  /// Once bit 0 has freed the storage, the returned address no longer refers to live memory; a
  /// caller may compare it but must not read through it.
  /// </summary>
  internal static unsafe void* DestroyMatrixBlock(CDoubleMatrix* self, uint flags)
  {
    DestroyDoubleMatrix(self);
    // Bit 0 of flags asks for the storage to be freed as well. Without it, only the contents are
    // destroyed and the caller keeps ownership of the block.
    if ((flags & 1U) != 0U)
    {
      delete((void*)self);
    }

    return (void*)self;
  }

  internal static unsafe void OrphanAllIterators(std._Container_base0* self)
  {
  }

  internal static unsafe void AdoptIterator(std._Iterator_base0* self, void* parent)
  {
  }

  /// <summary>
  /// cre receives both white points and D; self is returned for chaining.
  /// </summary>
  internal static unsafe DeltaECWhiteAdapt* InitWhiteAdapt(DeltaECWhiteAdapt* self,
                                                double* pwhite_src,
                                                double* pwhite_dest,
                                                double D)
  {
    cre(self, pwhite_src, pwhite_dest, D);
    return self;
  }

  /// <summary>
  /// ColorMatrixRelease always runs; bit 0 only adds the sized free.
  /// </summary>
  internal static unsafe void* DestroyColorMatrix(ColorMatrixOpt* self, uint flags)
  {
    ColorMatrixRelease(self);
    if ((flags & 1U) != 0U)
    {
      // Freed with an explicit size of 328 bytes, which must match the size of a ColorMatrixOpt
      // allocation.
      delete((void*)self, 328UL);
    }

    return (void*)self;
  }

  /// <summary>
  /// Forwards to csb.
  /// </summary>
  internal static unsafe void ReleaseHq(std.hq* self)
    => csb(self);

  internal static unsafe std.hr* SelectIntAllocator(std.hr* self,
                                     std.hr* result,
                                     std._Nil tag)
    => result;

  /// <summary>
  /// Treats the vector's first field as the pointer to its first int, so the address of self is
  /// that field.
  /// </summary>
  internal static unsafe int** GetIntVectorFirst(std.ht* self)
    => (int**)self;

  internal static unsafe std.hr* GetIntAllocator(std.ht* self)
    => (std.hr*)self;

  internal static unsafe std.hr* GetIntAllocatorConst(std.ht* self)
    => (std.hr*)self;

  internal static unsafe void OrphanIntRange(std.hq* self, int* first, int* last)
  {
  }

  /// <summary>
  /// Copies the first 8 bytes, the pointer to the first int, into result and returns result.
  /// </summary>
  internal static unsafe std.hl* IntVectorBegin(std.hq* self, std.hl* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  internal static unsafe std.hr* GetIntAllocatorFromPair(std.hu* self)
    => (std.hr*)self;

  internal static unsafe std.hr* GetIntAllocatorFromPairConst(std.hu* self)
    => (std.hr*)self;

  /// <summary>
  /// Stores the element pointer; the container argument is not used.
  /// </summary>
  internal static unsafe std.hl* InitIntIterator(std.hl* self,
                                     int* _Parg,
                                     std._Container_base0* _Pvector)
  {
    *(int**)self = _Parg;
    return self;
  }

  internal static unsafe std.hw* CopyIntAllocator(std.hw* self, std.hw* _Al)
    => self;

  /// <summary>
  /// Element size 4 for int; AllocateInts passes the same size to cnu.
  /// </summary>
  internal static unsafe void DeallocateInts(std.hr* self, int* _Ptr, ulong _Count)
    => cnv((void*)_Ptr, _Count, 4UL);

  /// <summary>
  /// cnu gets the count, element size 4 and true; free with DeallocateInts and the same count.
  /// </summary>
  internal static unsafe int* AllocateInts(std.hr* self, ulong _Count)
    => (int*)cnu(_Count, 4UL, true);

  internal static unsafe int** GetIntVectorFirstConst(std.ht* self)
    => (int**)self;

  internal static unsafe std.hx* GetIntVectorData(std.ht* self)
    => (std.hx*)self;

  internal static unsafe std.hx* GetIntVectorDataConst(std.ht* self)
    => (std.hx*)self;

  internal static unsafe void DestroyIntVectorData(std.ht* self)
  {
  }

  internal static unsafe void OrphanIntRangeAlt(std.hq* self, int* _First, int* _Last)
  {
  }

  /// <summary>
  /// ulong.MaxValue / 4 rounded down: the largest int count whose size in bytes still fits in a
  /// ulong.
  /// </summary>
  internal static unsafe ulong MaxIntVectorSize(std.hq* self)
    => 4611686018427387903UL;

  internal static unsafe std.hx* GetIntVectorDataFromPair(std.hu* self)
    => (std.hx*)self;

  internal static unsafe std.hx* GetIntVectorDataFromPairConst(std.hu* self)
    => (std.hx*)self;

  /// <summary>
  /// Same limit as MaxIntVectorSize.
  /// </summary>
  internal static unsafe ulong MaxIntAllocSize(std.hr* self, std._Nil tag)
    => 4611686018427387903UL;

  internal static unsafe int* AllocateIntsAlt(std.hw* self, ulong _Count)
    => (int*)cnu(_Count, 4UL, true);

  internal static unsafe void DeallocateIntsAlt(std.hw* self, int* _Ptr, ulong _Count)
    => cnv((void*)_Ptr, _Count, 4UL);

  [SpecialName]
  internal static unsafe std.hw* AssignIntAllocator(std.hw* self,
                                     std.hw* other)
    => self;

  internal static unsafe ulong MaxIntAllocSizeOf(std.hw* _Al)
    => 4611686018427387903UL;

  internal static unsafe ulong MaxIntAllocSizeAlt(std.hw* self)
    => 4611686018427387903UL;

  /// <summary>
  /// Unlike NewDoubleMatrix, each row is its own managed array, so rows can later be replaced one
  /// by one. A negative n throws OverflowException at the outer array; a negative m throws only
  /// when a row is made, so not when n is 0.
  /// </summary>
  internal static double[][] CreateJaggedDoubleArray(int n, int m)
  {
    double[][] rows;
    int index;
    rows = new double[n][];
    index = 0;
    // n of 0 gives an empty outer array. Each row has m zeroed doubles.
    if (0 < n)
    {
      do
      {
        rows[index] = new double[m];
        index = index + 1;
      }
      while (index < n);
    }

    return rows;
  }

  internal static unsafe int* ForwardIntRef(int* _Val)
    => _Val;

  internal static unsafe int* UnfancyInt(int* _Ptr)
    => _Ptr;

  /// <summary>
  /// Writes *value into *_Ptr when _Ptr is not null; the copy and move variants below make the same
  /// plain copy.
  /// </summary>
  internal static unsafe void ConstructInt(std.hr* self,
                                  int* _Ptr,
                                  int* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe void ConstructIntCopy(std.hr* self,
                                  int* _Ptr,
                                  int* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe int* ForwardIntRefAlt(int* _Val)
    => _Val;

  internal static unsafe int* MoveIntRef(int* _Arg)
    => _Arg;

  internal static unsafe void ConstructIntMove(std.hr* self,
                                  int* _Ptr,
                                  int* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe std.hr* ConvertIntAllocator(std.hr* self,
                                     std.hw* _Right)
    => self;

  internal static unsafe void DestroyIntRange(int* _First,
                                  int* _Last,
                                  std.hr* _Al)
  {
  }

  internal static unsafe std.hr* InitIntAllocator(std.hr* self)
    => self;

  internal static unsafe std.hw* AssignIntAllocator(std.hw* self)
    => self;

  internal static unsafe int* ForwardIntArg(int* _Arg)
    => _Arg;

  internal static unsafe void ConstructIntInAllocator(std.hw* _Al,
                                  int* _Ptr,
                                  int* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe int* MoveIntArg(int* _Arg)
    => _Arg;

  internal static unsafe void ConstructIntInAllocatorCopy(std.hw* _Al,
                                  int* _Ptr,
                                  int* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe void ConstructIntInAllocatorMove(std.hw* _Al,
                                  int* _Ptr,
                                  int* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe std.hr* MoveIntAllocator(std.hr* _Arg)
    => _Arg;

  internal static unsafe std.hw* MoveIntAllocatorAlt(std.hw* _Arg)
    => _Arg;

  internal static unsafe void DestroyIntRangeTrivial(int* first,
                                  int* last,
                                  std.hr* allocator,
                                  std.hn tag)
  {
  }

  internal static unsafe std.hr* InitIntAllocator(std.hr* self,
                                     std.hr* _Right)
    => self;

  internal static unsafe void StoreInt(std.hw* self,
                                  int* _Ptr,
                                  int* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe void StoreIntCopy(std.hw* self,
                                  int* _Ptr,
                                  int* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe void StoreIntMove(std.hw* self,
                                  int* _Ptr,
                                  int* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe int* PassIntPointer(int* _Src)
    => _Src;

  /// <summary>
  /// Stores _Src into *_Dest and returns _Dest.
  /// </summary>
  internal static unsafe int** SetIntPointer(int** _Dest, int* _Src)
  {
    *_Dest = _Src;
    return _Dest;
  }

  internal static unsafe std.hr* ForwardIntAllocator(std.hr* _Arg)
    => _Arg;

  /// <summary>
  /// Reads the element pointer held in the iterator's first 8 bytes.
  /// </summary>
  internal static unsafe int* IntIteratorValue(std.hl* self)
    => *(int**)self;

  internal static unsafe std._Really_trivial_ptr_iterator_tag* IntPointerCategory(std._Really_trivial_ptr_iterator_tag* self,
                                                                   int** first,
                                                                   int** last)
    => self;

  internal static unsafe std._Really_trivial_ptr_iterator_tag* IntPointerCategoryAlt(std._Really_trivial_ptr_iterator_tag* self,
                                                                   int** first,
                                                                   int** last)
    => self;

  /// <summary>
  /// Keeps the low 8 bits as a signed byte, so 255 becomes -1 and 256 becomes 0; CharToMeta turns
  /// -1 back into 255.
  /// </summary>
  internal static unsafe sbyte MetaToChar(int* _Meta)
    => (sbyte)(*_Meta);

  /// <summary>
  /// Goes through byte, so a char of 0xFF becomes 255 and not -1, which keeps it distinct from
  /// end-of-file.
  /// </summary>
  internal static unsafe int CharToMeta(sbyte* _Ch)
    => (byte)(*_Ch);

  /// <summary>
  /// Compares the pointed-to values, not the addresses.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IntPointerEquals(int* _Left,
                                  int* _Right)
    => *_Left == *_Right;

  internal static unsafe int IntPointerToMeta(int* _Meta)
  {
    int meta;
    int result;
    meta = *_Meta;
    // An end-of-file marker (-1) is turned into 0, so the result is never the EOF value.
    if (meta == -1)
    {
      result = 0;
    }
    else
    {
      result = meta;
    }

    return result;
  }

  /// <summary>
  /// -1 is the end-of-file value that ReadByte, WriteByte and UnreadByte compare against.
  /// </summary>
  internal static int EndOfFileValue()
    => -1;

  /// <summary>
  /// A byte read as 200 is stored as -56 in the sbyte.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ReadByte(sbyte* _Byte, _iobuf* _File)
  {
    int value;
    value = fgetc(_File);
    // -1 from fgetc means end of file or an error, and *_Byte is left unchanged.
    if (value == -1)
    {
      return false;
    }

    *_Byte = (sbyte)value;
    return true;
  }

  /// <summary>
  /// The sbyte is widened with its sign, so a byte of 0xFF reaches PutChar as -1; UnreadByte widens
  /// through byte instead.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool WriteByte(sbyte _Byte, _iobuf* _File)
  {
    int written;
    written = PutChar(_Byte, _File);
    int result;
    if (written == -1)
    {
      result = 0;
    }
    else
    {
      result = 1;
    }

    return result != 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool UnreadByte(sbyte* _Byte, _iobuf* _File)
  {
    int pushed;
    // The byte is widened as unsigned, so 0xFF is pushed back as 255 rather than as EOF.
    pushed = ungetc((byte)(*_Byte), _File);
    int result;
    if (pushed == -1)
    {
      result = 0;
    }
    else
    {
      result = 1;
    }

    return result != 0;
  }

  /// <summary>
  /// Both string iterator kinds keep their char pointer in the first 8 bytes.
  /// </summary>
  internal static unsafe sbyte* StringIteratorValue(std.ig* self)
    => *(sbyte**)self;

  internal static unsafe sbyte* StringConstIteratorValue(std.ih* self)
    => *(sbyte**)self;

  /// <summary>
  /// Stores the char pointer; the string argument is not used.
  /// </summary>
  internal static unsafe std.ig* InitStringIterator(std.ig* self,
                                     sbyte* _Parg,
                                     std._Container_base0* _Pstring)
  {
    *(sbyte**)self = _Parg;
    return self;
  }

  internal static unsafe sbyte* CharAddress(std.ea* self, sbyte* _Val)
    => _Val;

  internal static unsafe sbyte* ForwardChar(sbyte* _Val)
    => _Val;

  internal static unsafe std.ih* InitStringConstIterator(std.ih* self,
                                     sbyte* _Parg,
                                     std._Container_base0* _Pstring)
  {
    *(sbyte**)self = _Parg;
    return self;
  }

  internal static unsafe sbyte* ForwardCharAlt(sbyte* _Val)
    => _Val;

  internal static unsafe std.ea* CopyCharAllocatorBase(std.ea* self)
    => self;

  internal static unsafe std.em* AssignCharAllocator(std.em* self)
    => self;

  internal static double AbsDouble(double _Xx)
    => System.Math.Abs(_Xx);

  internal static double DoubleMaxValue()
    => double.MaxValue;

  /// <summary>
  /// Empty; neither argument is touched.
  /// </summary>
  internal static unsafe void SwapContainerBase(std._Container_base0* self,
                                  std._Container_base0* other)
  {
  }

  /// <summary>
  /// No bounds check: _Pos is added to the first-element pointer and scaled by 8 bytes per double.
  /// </summary>
  internal static unsafe double* DoubleVectorAt(std.ir* self, ulong _Pos)
    => *(double**)self + _Pos;

  /// <summary>
  /// Forwards to cxy.
  /// </summary>
  internal static unsafe void DestroyDoubleVector(std.ir* self)
    => cxy(self);

  internal static unsafe std.iu* InitDoubleAllocator(std.iu* self)
    => self;

  internal static unsafe double* DoubleIteratorValue(std.iq* self)
    => *(double**)self;

  internal static unsafe double** GetDoubleVectorFirst(std.iv* self)
    => (double**)self;

  internal static unsafe std.iw* GetDoubleAllocator(std.iv* self)
    => (std.iw*)self;

  internal static unsafe void OrphanDoubleRange(std.ir* self,
                                  double* first,
                                  double* last)
  {
  }

  internal static unsafe std.iw* GetDoubleAllocatorFromPair(std.iy* self)
    => (std.iw*)self;

  /// <summary>
  /// Element size 8 for double; AllocateDoubles passes the same size to cnu.
  /// </summary>
  internal static unsafe void DeallocateDoubles(std.iw* self,
                                  double* _Ptr,
                                  ulong _Count)
    => cnv((void*)_Ptr, _Count, 8UL);

  internal static unsafe double** GetDoubleVectorFirstConst(std.iv* self)
    => (double**)self;

  internal static unsafe std.iz* GetDoubleVectorData(std.iv* self)
    => (std.iz*)self;

  internal static unsafe void DestroyDoubleVectorData(std.iv* self)
  {
  }

  internal static unsafe void OrphanDoubleRangeAlt(std.ir* self,
                                  double* _First,
                                  double* _Last)
  {
  }

  /// <summary>
  /// ulong.MaxValue / 8 rounded down: the largest double count whose byte size fits in a ulong.
  /// </summary>
  internal static unsafe ulong MaxDoubleVectorSize(std.ir* self)
    => 2305843009213693951UL;

  internal static unsafe std.iz* GetDoubleVectorDataFromPair(std.iy* self)
    => (std.iz*)self;

  internal static unsafe ulong MaxDoubleAllocSize(std.iw* self, std._Nil tag)
    => 2305843009213693951UL;

  internal static unsafe double* AllocateDoubles(std.iw* self, ulong _Count)
    => (double*)cnu(_Count, 8UL, true);

  internal static unsafe std.iz* GetDoubleVectorDataConst(std.iv* self)
    => (std.iz*)self;

  internal static unsafe std.iw* GetDoubleAllocatorConst(std.iv* self)
    => (std.iw*)self;

  internal static unsafe void DeallocateDoublesAlt(std.iu* self,
                                  double* _Ptr,
                                  ulong _Count)
    => cnv((void*)_Ptr, _Count, 8UL);

  internal static unsafe std.iz* GetDoubleVectorDataFromPairConst(std.iy* self)
    => (std.iz*)self;

  internal static unsafe std.iw* GetDoubleAllocatorFromPairConst(std.iy* self)
    => (std.iw*)self;

  internal static unsafe ulong MaxDoubleAllocSizeOf(std.iu* _Al)
    => 2305843009213693951UL;

  internal static unsafe double* AllocateDoublesAlt(std.iu* self, ulong _Count)
    => (double*)cnu(_Count, 8UL, true);

  internal static unsafe ulong MaxDoubleAllocSizeAlt(std.iu* self)
    => 2305843009213693951UL;

  internal static unsafe double* ForwardDoubleRef(double* _Val)
    => _Val;

  internal static unsafe double* UnfancyDouble(double* _Ptr)
    => _Ptr;

  internal static unsafe double* ForwardDoubleArg(double* _Arg)
    => _Arg;

  /// <summary>
  /// Copies *value into *_Ptr unless _Ptr is null.
  /// </summary>
  internal static unsafe void ConstructDouble(std.iw* self,
                                  double* _Ptr,
                                  double* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe void DestroyDoubleRange(double* _First,
                                  double* _Last,
                                  std.iw* _Al)
  {
  }

  internal static unsafe std.iw* InitDoubleAllocatorBase(std.iw* self)
    => self;

  internal static unsafe void SwapDoubleVectorData(std.iv* self,
                                  std.iv* _Right)
  {
  }

  internal static unsafe std.iu* ForwardDoubleAllocator(std.iu* _Arg)
    => _Arg;

  internal static unsafe void ConstructDoubleInAllocator(std.iu* _Al,
                                  double* _Ptr,
                                  double* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe void DestroyDoubleRangeTrivial(double* first,
                                  double* last,
                                  std.iw* allocator,
                                  std.hn tag)
  {
  }

  internal static unsafe std.iw* MoveDoubleAllocator(std.iw* _Arg)
    => _Arg;

  internal static unsafe std.ir* MoveDoubleVector(std.ir* _Arg)
    => _Arg;

  internal static unsafe std.iw* ConvertDoubleAllocator(std.iw* self,
                                     std.iu* _Right)
    => self;

  internal static unsafe void StoreDouble(std.iu* self,
                                  double* _Ptr,
                                  double* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe double* PassDoublePointer(double* _Src)
    => _Src;

  internal static unsafe double** SetDoublePointer(double** _Dest, double* _Src)
  {
    *_Dest = _Src;
    return _Dest;
  }

  internal static unsafe std.iw* ForwardDoubleAllocatorBase(std.iw* _Arg)
    => _Arg;

  internal static unsafe std.iw* InitDoubleAllocatorBase(std.iw* self,
                                     std.iw* _Right)
    => self;

  [SpecialName]
  internal static unsafe std.iu* InitDoubleAllocator(std.iu* self,
                                     std.iu* other)
    => self;

  internal static unsafe std._Really_trivial_ptr_iterator_tag* DoublePointerCategory(std._Really_trivial_ptr_iterator_tag* self,
                                                                   double** first,
                                                                   double** last)
    => self;

  internal static unsafe double* PassDoublePointerAlt(double* _Src)
    => _Src;

  internal static unsafe std._Really_trivial_ptr_iterator_tag* DoublePointerCategoryAlt(std._Really_trivial_ptr_iterator_tag* self,
                                                                   double** first,
                                                                   double** last)
    => self;

  /// <summary>
  /// ImageUtilsRelease always runs; bit 0 only adds the free.
  /// </summary>
  internal static unsafe void* DestroyImageUtils(ImageUtilsNative* self, uint flags)
  {
    ImageUtilsRelease(self);
    if ((flags & 1U) != 0U)
    {
      // Freed with an explicit size of 1 byte.
      delete((void*)self, 1UL);
    }

    return (void*)self;
  }

  /// <summary>
  /// These three wrappers forward to the native float routines unchanged.
  /// </summary>
  internal static float CeilingSingle(float _Xx)
    => ceilf(_Xx);

  internal static float CosineSingle(float _Xx)
    => CosineFloat(_Xx);

  internal static float SquareRootSingle(float _Xx)
    => SquareRootFloat(_Xx);

  /// <summary>
  /// _N counts wide characters, and memmove gets _N × 2 bytes: 5 characters move 10 bytes.
  /// </summary>
  internal static unsafe char* wmemmove(char* _S1,
                                        char* _S2,
                                        ulong _N)
    => (char*)memmove((void*)_S1, (void*)_S2, _N * 2UL);

  /// <summary>
  /// Placement delete: does nothing. ConstructElement and the two element constructors like it call
  /// this when dhd throws.
  /// </summary>
  internal static unsafe void delete(void* pointer, void* place)
  {
  }

  /// <summary>
  /// Like CopyCharsOrNull but for 2-byte characters: 3 characters move 6 bytes, and a count of 0
  /// skips memmove and returns _First1.
  /// </summary>
  internal static unsafe char* CopyWideChars(char* _First1,
                                   char* _First2,
                                   ulong _Count)
    => _Count == 0UL ? _First1 : (char*)memmove((void*)_First1, (void*)_First2, _Count * 2UL);

  /// <summary>
  /// Copies the 16-bit value.
  /// </summary>
  internal static unsafe void AssignWideChar(char* _Left, char* _Right) => *(ushort*)_Left = *(ushort*)_Right;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool CharEquals(sbyte* _Left,
                                  sbyte* _Right)
    => *_Left == *_Right;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsInRange(ulong sz,
                           ulong minSz,
                           ulong maxSz)
  {
    bool result;
    // The range is half-open: minSz is accepted, maxSz is not. For example, 10 with range 10..20
    // is true, and 20 is false.
    if (sz >= minSz && sz < maxSz)
    {
      result = true;
    }
    else
    {
      result = false;
    }

    return result;
  }

  /// <summary>
  /// Both checks decide whether mul1 × mul2 fits in 64 bits: 65535 × 65535 = 4294836225 passes at
  /// once, while 2^32 × 2^32 fails because MaxValue / 2^32 is 2^32 − 1.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool MultiplyFits(ulong mul1,
                           ulong mul2)
  {
    bool result;
    // Two factors of at most 65535 multiply to less than 2^32, so the product cannot overflow and
    // no division is needed. Otherwise mul1 must be nonzero for the division check.
    if (mul1 <= 65535UL && mul2 <= 65535UL)
    {
      return true;
    }

    // Overflow test without multiplying. Example: MaxValue / 2^33 is below 2^31, so 2^33 × 2^31 is
    // reported as not fitting.
    if (ulong.MaxValue / mul1 < mul2)
    {
      result = false;
    }
    else
    {
      result = true;
    }

    return result;
  }

  /// <summary>
  /// Nothing to set up; self is returned.
  /// </summary>
  internal static unsafe bratatec.Uncopyable* InitUncopyable(bratatec.Uncopyable* self)
    => self;

  internal static unsafe void DestroyUncopyable(bratatec.Uncopyable* self)
  {
  }

  [SpecialName]
  internal static unsafe std.nd* AssignTag(std.nd* self, std.nd* other)
    => self;

  /// <summary>
  /// AssignWideString checks for self-assignment again, so this outer check only saves a call.
  /// </summary>
  internal static unsafe bratatec.UniStr* AssignUniStr(bratatec.UniStr* self,
                                     bratatec.UniStr* rhs)
  {
    // Self-assignment is skipped, so the string is never copied onto itself.
    if ((nint)self != (nint)rhs)
    {
      AssignWideString((std.cl*)self, (std.cl*)rhs);
    }

    return self;
  }

  /// <summary>
  /// Appends through dhv with offset 0 and count ulong.MaxValue, the same call StringConcat and
  /// AppendWideStringAll make.
  /// </summary>
  internal static unsafe void AppendUniStr(bratatec.UniStr* self, bratatec.UniStr* other)
  {
    dhv((std.cl*)self, (std.cl*)other, 0UL, ulong.MaxValue);
  }

  /// <summary>
  /// Forwards to del with both strings viewed as std.cl.
  /// </summary>
  internal static unsafe void InitUniStrCopy(bratatec.UniStr* self, bratatec.UniStr* other)
  {
    del((std.cl*)self, (std.cl*)other);
  }

  internal static unsafe void AssignUniStrFromWide(bratatec.UniStr* self, std.cl* wStr)
  {
    AssignWideString((std.cl*)self, wStr);
  }

  /// <summary>
  /// Source first, destination second: the call hands AssignWideString the arguments the other way
  /// round.
  /// </summary>
  internal static unsafe void WideToUnicode(std.cl* wstrIn,
                                  std.cl* uniOut)
  {
    AssignWideString(uniOut, wstrIn);
  }

  /// <summary>
  /// dbj gets the input, the output and the code-page choice.
  /// </summary>
  internal static unsafe void MultiByteToUnicode(std.cb* strIn,
                                  std.cl* uniOut,
                                  bratatec.UniStr.EnumCodePage cp)
  {
    dbj(strIn, uniOut, cp);
  }

  internal static unsafe void UnicodeToMultiByte(std.cl* uniIn,
                                  std.cb* strOut,
                                  bratatec.UniStr.EnumCodePage cp)
  {
    dbk(uniIn, strOut, cp);
  }

  /// <summary>
  /// Forwards unchanged: count is the buffer size in wide characters and ap the argument list.
  /// </summary>
  internal static unsafe int FormatWide(char* dest,
                                 ulong count,
                                 char* format,
                                 sbyte* ap)
    => vswprintf(dest, count, format, ap);

  internal static uint CodePageNumber(bratatec.UniStr.EnumCodePage cp)
  {
    uint codePage;
    codePage = 0U;
    // UTF8 maps to code page 65001, and GB2312 maps to 936. Any other value gives 0.
    if (cp == bratatec.UniStr.EnumCodePage.UTF8)
    {
      codePage = 65001U;
    }
    else
    {
      uint selected;
      if (cp != bratatec.UniStr.EnumCodePage.GB2312)
      {
        selected = codePage;
      }
      else
      {
        selected = 936U;
      }

      codePage = selected;
    }

    return codePage;
  }

  /// <summary>
  /// The four exception destroyers all hand dbn the object viewed as its base exception type.
  /// </summary>
  internal static unsafe void DestroyExceptionCheck(bratatec.ExceptionCheck* self)
    => dbn((bratatec.Exception*)self);

  internal static unsafe void DestroyExceptionFile(bratatec.ExceptionFile* self)
    => dbn((bratatec.Exception*)self);

  internal static unsafe void DestroyExceptionRuntime(bratatec.ExceptionRuntime* self)
    => dbn((bratatec.Exception*)self);

  internal static unsafe void DestroyExceptionAbort(bratatec.ExceptionAbort* self)
    => dbn((bratatec.Exception*)self);

  /// <summary>
  /// Copies only the first 8 bytes of other; any further fields of self are not touched.
  /// </summary>
  [SpecialName]
  internal static unsafe bratatec.Logger* AssignLogger(bratatec.Logger* self,
                                     bratatec.Logger* other)
  {
    *(long*)self = *(long*)other;
    return self;
  }

  /// <summary>
  /// ddw receives both as std.oy; AssignKernel makes the same call, so construction and assignment
  /// share one path.
  /// </summary>
  internal static unsafe bratatec.IpFilter1D* InitFilter1D(bratatec.IpFilter1D* self,
                                         bratatec.np* kernel)
  {
    ddw((std.oy*)self, (std.oy*)kernel);
    return self;
  }

  internal static unsafe void DestroyKernel(bratatec.np* self)
    => dgn((std.oy*)self);

  [SpecialName]
  internal static unsafe bratatec.np* AssignKernel(bratatec.np* self,
                                 bratatec.np* other)
  {
    ddw((std.oy*)self, (std.oy*)other);
    return self;
  }

  /// <summary>
  /// Move goes through ddu, copy through fen and assignment through ddw.
  /// </summary>
  internal static unsafe bratatec.np* MoveKernel(bratatec.np* self,
                                 bratatec.np* other)
  {
    ddu((std.oy*)self, (std.oy*)other);
    return self;
  }

  internal static unsafe bratatec.np* CopyKernel(bratatec.np* self,
                                 bratatec.np* other)
  {
    fen((std.oy*)self, (std.oy*)other);
    return self;
  }

  internal static unsafe void DestroyFilter1D(bratatec.IpFilter1D* self)
    => dgn((std.oy*)self);

  /// <summary>
  /// Same layout as KernelAt: the float pointer sits at offset 0 and _Pos is scaled by 4 bytes.
  /// </summary>
  internal static unsafe float* FloatVectorAt(std.oy* self, ulong _Pos)
    => *(float**)self + _Pos;

  internal static unsafe void DestroyFloatVector(std.oy* self)
    => dgn(self);

  internal static unsafe float* KernelAt(bratatec.np* self, ulong i)
    => *(float**)self + i;

  internal static unsafe void InitByteImage(bratatec.ny* self,
                                  ulong width,
                                  ulong height,
                                  ulong stride)
  {
    if (stride == 0UL)
    {
      // Rounds the row length up to a multiple of 4 bytes at one byte per pixel. Width 5 gives (8
      // >> 2) × 4 = 8. A caller stride other than 0 is used as given.
      stride = (width + 3UL >> 2) * 4UL;
    }

    dlf((bratatec.oi*)self, width, height, 1UL, stride);
  }

  /// <summary>
  /// dcg gets the file name and line number; InitFileLineInfoAlt makes the same call.
  /// </summary>
  internal static unsafe bratatec.detail.nh* InitFileLineInfo(bratatec.detail.nh* self,
                                char* ptcFILE,
                                uint nLINE)
  {
    dcg((bratatec.detail.dm_file_line_info_impl*)self, ptcFILE, nLINE);
    return self;
  }

  internal static unsafe bratatec.detail.ng* InitFileLineInfoAlt(bratatec.detail.ng* self,
                                 char* ptcFILE,
                                 uint nLINE)
  {
    dcg((bratatec.detail.dm_file_line_info_impl*)self, ptcFILE, nLINE);
    return self;
  }

  /// <summary>
  /// dem gets the new size and '\0' as its character argument.
  /// </summary>
  internal static unsafe void ResizeWideString(std.cl* self, ulong _Newsize)
    => dem(self, _Newsize, '\0');

  /// <summary>
  /// Appends all of _Right: dhv gets offset 0 and count ulong.MaxValue.
  /// </summary>
  internal static unsafe std.cl* StringConcat(std.cl* self,
                                     std.cl* _Right)
    => dhv(self, _Right, 0UL, ulong.MaxValue);

  internal static unsafe std.cl* AssignWideString(std.cl* self,
                                     std.cl* _Right)
  {
    // The self-assignment guard stops dhu from reading a buffer it is overwriting.
    if ((nint)self != (nint)_Right)
    {
      dhu(self, _Right, 0UL, ulong.MaxValue);
    }

    return self;
  }

  internal static unsafe void ResizeString(std.cb* self, ulong _Newsize)
    => deu(self, _Newsize, (sbyte)0);

  /// <summary>
  /// Same self-check as AssignWideString, for narrow strings through coy.
  /// </summary>
  internal static unsafe std.cb* StringAssign(std.cb* self,
                                     std.cb* _Right)
  {
    if ((nint)self != (nint)_Right)
    {
      coy(self, _Right, 0UL, ulong.MaxValue);
    }

    return self;
  }

  internal static unsafe std.cb* MoveAssignString(std.cb* self,
                                     std.cb* _Right)
  {
    if ((nint)self != (nint)_Right)
    {
      // Releases self's own storage first and then takes over _Right's, so self's old buffer is
      // not kept or leaked through the move.
      cox(self, true, 0UL);
      dhx(self, _Right);
    }

    return self;
  }

  /// <summary>
  /// Forwards to diu, the same call DestroyElementVectorBase makes.
  /// </summary>
  internal static unsafe void DestroyElementVector(bratatec.qh* self) => diu((std.rc*)self);

  internal static unsafe void DestroyWideStringVal(std.dq* self)
  {
  }

  internal static unsafe void DestroyWideStringValAlt(std.du* self)
  {
  }

  internal static unsafe void DestroyWideStringData(std.dy* self)
  {
  }

  internal static unsafe void InitFloatImage(bratatec.od* self,
                                  ulong width,
                                  ulong height,
                                  ulong stride)
  {
    if (stride == 0UL)
    {
      // Four bytes per pixel are already 4-aligned, so the default stride is width × 4. Width 5
      // gives 20.
      stride = (width * 4UL + 3UL >> 2) * 4UL;
    }

    dla((bratatec.ox*)self, width, height, 1UL, stride);
  }

  internal static unsafe void DeallocateFloats(std.qq* self,
                                  float* _Ptr,
                                  ulong _Count)
    => cnv((void*)_Ptr, _Count, 4UL);

  internal static unsafe std.qq* SelectFloatAllocator(std.qq* self,
                                     std.qq* result,
                                     std._Nil tag)
    => result;

  internal static unsafe float** GetFloatVectorFirst(std.qs* self)
    => (float**)self;

  internal static unsafe float** GetFloatVectorFirstConst(std.qs* self)
    => (float**)self;

  internal static unsafe std.qq* GetFloatAllocator(std.qs* self)
    => (std.qq*)self;

  internal static unsafe std.qq* GetFloatAllocatorConst(std.qs* self)
    => (std.qq*)self;

  internal static unsafe void DestroyFloatVectorData(std.qs* self)
  {
  }

  internal static unsafe void InitFloatVectorData(std.qs* self, std.qq* _Al)
  {
  }

  internal static unsafe void OrphanFloatRange(std.oy* self,
                                  float* first,
                                  float* last)
  {
  }

  internal static unsafe void OrphanFloatRangeAlt(std.oy* self,
                                  float* _First,
                                  float* _Last)
  {
  }

  internal static unsafe std.lq* FloatVectorBegin(std.oy* self, std.lq* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  /// <summary>
  /// Same rounding as InitByteImage: 5 columns give 8 bytes, 8 give 8 and 9 give 12; self is not
  /// used.
  /// </summary>
  internal static unsafe ulong ByteImageStride(bratatec.ny* self, ulong nCols)
    => (nCols + 3UL >> 2) * 4UL;

  internal static unsafe void DestroyElementVectorBase(std.rc* self) => diu(self);

  internal static unsafe void DestroyWideStringBuffer(std.dy._Bxty* self)
  {
  }

  internal static unsafe std.ej* SelectWideCharAllocator(std.ej* self,
                                     std.ej* result,
                                     std._Nil tag)
    => result;

  internal static unsafe std.ej* GetWideCharAllocator(std.dq* self)
    => (std.ej*)self;

  internal static unsafe std.ej* GetWideCharAllocatorConst(std.dq* self)
    => (std.ej*)self;

  internal static unsafe void SwapWideStringVal(std.dq* self, std.dq* _Right)
  {
  }

  internal static unsafe void InitWideStringVal(std.dq* self, std.ej* _Al)
  {
  }

  internal static unsafe void InitStringVal(std.dr* self, std.ea* _Al)
  {
  }

  internal static unsafe void InitStringValAlt(std.dr* self,
                                  std.ea* _Al)
  {
  }

  /// <summary>
  /// Same dhu call as AssignWideString, with no self-assignment check.
  /// </summary>
  internal static unsafe std.cl* AssignWideStringAll(std.cl* self,
                                     std.cl* _Right)
    => dhu(self, _Right, 0UL, ulong.MaxValue);

  internal static unsafe std.cl* AppendWideStringAll(std.cl* self,
                                     std.cl* _Right)
    => dhv(self, _Right, 0UL, ulong.MaxValue);

  /// <summary>
  /// Same coy call as StringAssign, with no self-assignment check.
  /// </summary>
  internal static unsafe std.cb* AssignStringAll(std.cb* self,
                                     std.cb* _Right)
    => coy(self, _Right, 0UL, ulong.MaxValue);

  /// <summary>
  /// 4 bytes per pixel already land on a multiple of 4, so 5 columns give 20 and 6 give 24.
  /// </summary>
  internal static unsafe ulong FloatImageStride(bratatec.od* self, ulong nCols)
    => (nCols * 4UL + 3UL >> 2) * 4UL;

  internal static unsafe std.qq* GetFloatAllocatorFromPair(std.rp* self)
    => (std.qq*)self;

  internal static unsafe std.qq* GetFloatAllocatorFromPairConst(std.rp* self)
    => (std.qq*)self;

  internal static unsafe std.lq* InitFloatIterator(std.lq* self,
                                     float* _Parg,
                                     std._Container_base0* _Pvector)
  {
    *(float**)self = _Parg;
    return self;
  }

  internal static unsafe std.rr* CopyFloatAllocator(std.rr* self, std.rr* _Al)
    => self;

  internal static unsafe float* AllocateFloats(std.qq* self, ulong _Count)
    => (float*)cnu(_Count, 4UL, true);

  internal static unsafe std.rs* GetFloatVectorData(std.qs* self)
    => (std.rs*)self;

  internal static unsafe std.rs* GetFloatVectorDataConst(std.qs* self)
    => (std.rs*)self;

  internal static unsafe void SwapFloatVectorData(std.qs* self,
                                  std.qs* _Right)
  {
  }

  internal static unsafe ulong MaxFloatVectorSize(std.oy* self)
    => 4611686018427387903UL;

  internal static unsafe void DeallocateFloatsAlt(std.rr* self,
                                  float* _Ptr,
                                  ulong _Count)
    => cnv((void*)_Ptr, _Count, 4UL);

  internal static unsafe std.ej* GetWideCharAllocatorFromPair(std.du* self)
    => (std.ej*)self;

  internal static unsafe std.ej* GetWideCharAllocatorFromPairConst(std.du* self)
    => (std.ej*)self;

  internal static unsafe std.en* CopyWideCharAllocator(std.en* self, std.en* _Al)
    => self;

  internal static unsafe void DeallocateWideChars(std.ej* self,
                                  char* _Ptr,
                                  ulong _Count)
    => cnv((void*)_Ptr, _Count, 2UL);

  internal static unsafe std.dy._Bxty* GetWideStringBuffer(std.dq* self)
    => (std.dy._Bxty*)self;

  internal static unsafe std.dy* GetWideStringData(std.dq* self)
    => (std.dy*)self;

  internal static unsafe std.dy* GetWideStringDataConst(std.dq* self)
    => (std.dy*)self;

  internal static unsafe char* AllocateWideCharsAlt(std.en* self, ulong _Count)
    => (char*)cnu(_Count, 2UL, true);

  internal static unsafe void DeallocateWideCharsAlt(std.en* self,
                                  char* _Ptr,
                                  ulong _Count)
    => cnv((void*)_Ptr, _Count, 2UL);

  /// <summary>
  /// Worked values: _Mode 0 gives 4 | 2 = 6, _Mode 1 gives 2, _Mode 3 gives 0, and _Mode 12 gives 4
  /// | 2 | 8 | 16 = 30. self is not read.
  /// </summary>
  internal static unsafe int TranslateOpenMode(std.qg* self, int _Mode)
  {
    int flags;
    int readFlag;
    flags = 0;
    // Bit 1 clear adds 4. Bit 2 clear adds 2. Bit 8 is passed through, and bit 4 is turned into
    // 16.
    if ((_Mode & 1) != 0)
    {
      readFlag = flags;
    }
    else
    {
      readFlag = 4;
    }

    flags = readFlag;
    if ((_Mode & 2) == 0)
    {
      flags = flags | 2;
    }

    if ((_Mode & 8) != 0)
    {
      flags = flags | 8;
    }

    if ((_Mode & 4) != 0)
    {
      flags = flags | 16;
    }

    return flags;
  }

  internal static unsafe std.rs* GetFloatVectorDataFromPair(std.rp* self)
    => (std.rs*)self;

  internal static unsafe std.rs* GetFloatVectorDataFromPairConst(std.rp* self)
    => (std.rs*)self;

  internal static unsafe ulong MaxFloatAllocSize(std.qq* self,
                                   std._Nil tag)
    => 4611686018427387903UL;

  internal static unsafe float* AllocateFloatsAlt(std.rr* self,
                                    ulong _Count)
    => (float*)cnu(_Count, 4UL, true);

  [SpecialName]
  internal static unsafe std.rr* AssignFloatAllocator(std.rr* self,
                                     std.rr* other)
    => self;

  /// <summary>
  /// Element size 56; AllocateElements passes the same size to cnu.
  /// </summary>
  internal static unsafe void DeallocateElements(std.sh* self,
                                  bratatec.pe* _Ptr,
                                  ulong _Count)
    => cnv((void*)_Ptr, _Count, 56UL);

  internal static unsafe bratatec.pe** GetElementVectorFirst(std.sj* self)
    => (bratatec.pe**)self;

  internal static unsafe bratatec.pe** GetElementVectorFirstConst(std.sj* self)
    => (bratatec.pe**)self;

  internal static unsafe std.sh* GetElementAllocator(std.sj* self)
    => (std.sh*)self;

  internal static unsafe void DestroyElementVectorData(std.sj* self)
  {
  }

  internal static unsafe std.dy* GetWideStringDataFromPair(std.du* self)
    => (std.dy*)self;

  internal static unsafe std.dy* GetWideStringDataFromPairConst(std.du* self)
    => (std.dy*)self;

  /// <summary>
  /// Equal when both iterators hold the same char pointer.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool StringIteratorEquals(std.ih* self,
                                  std.ih* _Right)
    => *(long*)self == *(long*)_Right;

  /// <summary>
  /// long.MaxValue − 1.
  /// </summary>
  internal static unsafe ulong MaxWideStringSize(std.cl* self)
    => 9223372036854775806UL;

  internal static unsafe std.en* AssignWideCharAllocator(std.en* self)
    => self;

  internal static unsafe ulong MaxFloatAllocSizeOf(std.rr* _Al)
    => 4611686018427387903UL;

  internal static unsafe std.sh* GetElementAllocatorFromPair(std.sp* self)
    => (std.sh*)self;

  internal static unsafe std.sq* GetElementVectorData(std.sj* self)
    => (std.sq*)self;

  internal static unsafe std.sq* GetElementVectorDataConst(std.sj* self)
    => (std.sq*)self;

  internal static unsafe void DeallocateElementsAlt(std.sr* self,
                                  bratatec.pe* _Ptr,
                                  ulong _Count)
    => cnv((void*)_Ptr, _Count, 56UL);

  /// <summary>
  /// long.MaxValue, which is ulong.MaxValue / 2 rounded down for 2-byte elements.
  /// </summary>
  internal static unsafe ulong MaxWideCharAllocSize(std.ej* self,
                                   std._Nil tag)
    => 9223372036854775807UL;

  internal static unsafe char* AllocateWideChars(std.ej* self, ulong _Count)
    => (char*)cnu(_Count, 2UL, true);

  internal static unsafe void CompareIteratorContainers(std.ih* self, std.ih* other)
  {
  }

  internal static unsafe ulong MaxFloatAllocSizeAlt(std.rr* self)
    => 4611686018427387903UL;

  internal static unsafe std.sq* GetElementVectorDataFromPair(std.sp* self)
    => (std.sq*)self;

  internal static unsafe std.sq* GetElementVectorDataFromPairConst(std.sp* self)
    => (std.sq*)self;

  /// <summary>
  /// ulong.MaxValue / 56 rounded down: the largest count of 56-byte elements whose byte size fits.
  /// </summary>
  internal static unsafe ulong MaxElementVectorSize(std.rc* self)
    => 329406144173384850UL;

  internal static unsafe ulong MaxWideCharAllocSizeOf(std.en* _Al)
    => 9223372036854775807UL;

  internal static unsafe ulong MaxElementAllocSize(std.sh* self,
                                   std._Nil tag)
    => 329406144173384850UL;

  internal static unsafe bratatec.pe* AllocateElements(std.sh* self, ulong _Count)
    => (bratatec.pe*)cnu(_Count, 56UL, true);

  internal static unsafe std.sh* GetElementAllocatorConst(std.sj* self)
    => (std.sh*)self;

  internal static unsafe ulong MaxWideCharAllocSizeAlt(std.en* self)
    => 9223372036854775807UL;

  internal static unsafe std.sh* GetElementAllocatorFromPairConst(std.sp* self)
    => (std.sh*)self;

  internal static unsafe ulong MaxElementAllocSizeOf(std.sr* _Al)
    => 329406144173384850UL;

  internal static unsafe bratatec.pe* AllocateElementsAlt(std.sr* self, ulong _Count)
    => (bratatec.pe*)cnu(_Count, 56UL, true);

  internal static unsafe ulong MaxElementAllocSizeAlt(std.sr* self)
    => 329406144173384850UL;

  internal static void EmptyInitializerAlt()
  {
  }

  internal static unsafe ulong* MaxULong(ulong* x,
                                     ulong* y)
  {
    // On a tie this returns y; MaxULongAlt returns the left operand and MinULong returns _Left.
    return (ulong)(*(long*)x) <= (ulong)(*(long*)y) ? y : x;
  }

  internal static unsafe ulong* MaxULongAlt(ulong* _Left,
                                     ulong* _Right)
    => (ulong)(*(long*)_Left) >= (ulong)(*(long*)_Right) ? _Left : _Right;

  internal static unsafe ulong* MinULong(ulong* _Left,
                                     ulong* _Right)
    => (ulong)(*(long*)_Right) >= (ulong)(*(long*)_Left) ? _Left : _Right;

  /// <summary>
  /// Computed in double, so bases above 2^53 lose low bits before the power is taken.
  /// </summary>
  internal static double PowerULongInt(ulong _Left, int _Right)
    => System.Math.Pow((double)_Left, (double)_Right);

  internal static unsafe float* ForwardFloatRef(float* _Val)
    => _Val;

  internal static unsafe float* UnfancyFloat(float* _Ptr)
    => _Ptr;

  internal static unsafe void ConstructFloat(std.qq* self,
                                  float* _Ptr,
                                  float* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe void ConstructFloatCopy(std.qq* self,
                                  float* _Ptr,
                                  float* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  /// <summary>
  /// Always false, consistent with FloatAllocatorsEqual, which is always true.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool FloatAllocatorsDiffer(std.qq* _Left,
                                  std.qq* _Right)
    => false;

  internal static unsafe std.oy* MoveFloatVector(std.oy* _Arg)
    => _Arg;

  internal static unsafe std.qq* MoveFloatAllocator(std.qq* _Arg)
    => _Arg;

  internal static unsafe void SwapWideCharAllocators(std.ej* _Left,
                                  std.ej* _Right)
  {
  }

  /// <summary>
  /// Swaps the two 64-bit values through a temporary.
  /// </summary>
  internal static unsafe void SwapULong(ulong* _Left,
                                  ulong* _Right)
  {
    ulong temp;
    temp = (ulong)(*(long*)_Left);
    *(long*)_Left = *(long*)_Right;
    *(long*)_Right = (long)temp;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool WideCharAllocatorsDiffer(std.ej* _Left,
                                  std.ej* _Right)
    => false;

  internal static unsafe std.ej* MoveWideCharAllocator(std.ej* _Arg)
    => _Arg;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool CharAllocatorsDiffer(std.ea* _Left,
                                  std.ea* _Right)
    => false;

  internal static unsafe std.cb* MoveString(std.cb* _Arg)
    => _Arg;

  internal static unsafe std.qq* ConvertFloatAllocator(std.qq* self,
                                     std.rr* _Right)
    => self;

  internal static unsafe void SwapFloatAllocators(std.qq* _Left,
                                  std.qq* _Right)
  {
  }

  internal static unsafe void DestroyFloatRange(float* _First,
                                  float* _Last,
                                  std.qq* _Al)
  {
  }

  internal static unsafe std.ej* ConvertWideCharAllocator(std.ej* self,
                                     std.en* _Right)
    => self;

  internal static unsafe void MoveAssignWideCharAllocator(std.ej* _Left,
                                  std.ej* _Right)
  {
  }

  internal static unsafe void CopyAssignCharAllocator(std.ea* _Left,
                                  std.ea* _Right)
  {
  }

  internal static unsafe void MoveAssignCharAllocator(std.ea* _Left,
                                  std.ea* _Right)
  {
  }

  internal static unsafe char** ForwardWideCharPtrRef(char** _Val)
    => _Val;

  internal static unsafe void DestroyWideCharPtr(std.ej* self, char** _Ptr)
  {
  }

  internal static unsafe char* UnfancyWideChar(char* _Ptr)
    => _Ptr;

  internal static unsafe void SwapWideCharPointers(char** _Left,
                                  char** _Right)
  {
    char* temp;
    temp = *_Left;
    *_Left = *_Right;
    *_Right = temp;
  }

  internal static unsafe void ConstructWideCharPtr(std.ej* self,
                                  char** _Ptr,
                                  char** value)
  {
    if (_Ptr != null)
    {
      *(long*)_Ptr = *(long*)value;
    }
  }

  /// <summary>
  /// dqb gets the range start, the count, the fill-value pointer, the allocator and a default
  /// std.bb tag.
  /// </summary>
  internal static unsafe void FillFloats(float* _First,
                                  ulong _Count,
                                  float* _Pval,
                                  std.qq* _Al)
  {
    std.bb tag = default(std.bb);
    dqb(_First,
        _Count,
        _Pval,
        _Al,
        tag);
  }

  internal static unsafe bratatec.pe* UnfancyElement(bratatec.pe* _Ptr)
    => _Ptr;

  /// <summary>
  /// The product is formed in double and rounded to float once, as SubtractFloats does for the
  /// difference.
  /// </summary>
  internal static unsafe float MultiplyFloats(std.lm* self,
                                   float* _Left,
                                   float* _Right)
    => (float)((double)(*_Left) * (double)(*_Right));

  internal static unsafe float SubtractFloats(std.ll* self,
                                   float* _Left,
                                   float* _Right)
    => (float)((double)(*_Left) - (double)(*_Right));

  internal static unsafe std.qq* InitFloatAllocatorBase(std.qq* self)
    => self;

  internal static unsafe std.ej* InitWideCharAllocatorBase(std.ej* self)
    => self;

  internal static unsafe std.rr* AssignFloatAllocator(std.rr* self)
    => self;

  internal static unsafe std.dy._Bxty* InitWideStringBuffer(std.dy._Bxty* self)
    => self;

  /// <summary>
  /// For 1-byte chars the difference of the stored addresses is the distance in characters:
  /// iterators at offsets 7 and 2 give 5.
  /// </summary>
  internal static unsafe long StringIteratorDistance(std.ih* self, std.ih* _Right)
    => *(long*)self - *(long*)_Right;

  internal static unsafe long StringIteratorDistanceAlt(std.ig* self, std.ih* _Right)
    => *(long*)self - *(long*)_Right;

  /// <summary>
  /// IsLessOrEqual and the wrappers after it pass a default-constructed comparer or operation
  /// struct to their dq helper; the struct types match those taken by ULongLessOrEqual,
  /// ULongGreaterOrEqual, ULongDifference, ULongSum and ULongEquals.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsLessOrEqual(bratatec.rd* self, bratatec.rd* other)
  {
    std.mg comparer = default(std.mg);
    return dqe(self,
               comparer,
               other);
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsGreaterOrEqual(bratatec.rd* self, bratatec.rd* other)
  {
    std.mh comparer = default(std.mh);
    return dqf(self,
               comparer,
               other);
  }

  internal static unsafe bratatec.rd* Subtract(bratatec.rd* self, bratatec.rd* other)
  {
    std.mj operation = default(std.mj);
    return dqg(self,
               operation,
               other);
  }

  internal static unsafe bratatec.rd* Add(bratatec.rd* self, bratatec.rd* other)
  {
    std.mi operation = default(std.mi);
    return dqh(self,
               operation,
               other);
  }

  /// <summary>
  /// don receives both lists as std.rc.
  /// </summary>
  [SpecialName]
  internal static unsafe bratatec.qh* AssignElementList(bratatec.qh* self,
                                 bratatec.qh* other)
  {
    don((std.rc*)self, (std.rc*)other);
    return self;
  }

  internal static unsafe std.sh* SelectElementAllocator(std.sh* self,
                                     std.sh* result,
                                     std._Nil tag)
    => result;

  internal static unsafe std.mk* ElementVectorBegin(std.rc* self, std.mk* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  internal static unsafe std.mk* InitElementIterator(std.mk* self,
                                     bratatec.pe* _Parg,
                                     std._Container_base0* _Pvector)
  {
    *(bratatec.pe**)self = _Parg;
    return self;
  }

  internal static unsafe std.sr* CopyElementAllocator(std.sr* self, std.sr* _Al)
    => self;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool IsEqual(bratatec.rd* self, bratatec.rd* other)
  {
    std.mn comparer = default(std.mn);
    return dqm(self,
               comparer,
               other);
  }

  [SpecialName]
  internal static unsafe std.sr* AssignElementAllocator(std.sr* self,
                                     std.sr* other)
    => self;

  internal static unsafe void SwapWideCharPointersAlt(char** _Left,
                                  char** _Right)
  {
    char* temp;
    temp = *_Left;
    *_Left = *_Right;
    *_Right = temp;
  }

  internal static unsafe void ConvolveFloat(int len,
                                  float* pSig,
                                  int kSize,
                                  float* pKernel,
                                  float* pOut)
  {
    // Both implementation ids run the same routine. Any other value of bay does nothing and leaves
    // pOut untouched.
    if (bay == bratatec.detail.dm_imgproc_impl_ext.ImplId.Default)
    {
      dra(len, pSig, kSize, pKernel, pOut);
    }
    else if (bay == bratatec.detail.dm_imgproc_impl_ext.ImplId.Reference)
    {
      dra(len, pSig, kSize, pKernel, pOut);
    }
  }

  internal static unsafe float* ForwardFloatArg(float* _Arg)
    => _Arg;

  internal static unsafe void ConstructFloatInAllocator(std.rr* _Al,
                                  float* _Ptr,
                                  float* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe float* MoveFloatArg(float* _Arg)
    => _Arg;

  internal static unsafe void ConstructFloatInAllocatorMove(std.rr* _Al,
                                  float* _Ptr,
                                  float* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool FloatAllocatorsEqual(std.qq* _Left,
                                  std.qq* _Right)
    => true;

  internal static unsafe std._Really_trivial_ptr_iterator_tag* FloatPointerCategory(std._Really_trivial_ptr_iterator_tag* self,
                                                                   float** first,
                                                                   float** last)
    => self;

  internal static unsafe std.qq* ForwardFloatAllocator(std.qq* _Arg)
    => _Arg;

  internal static unsafe void SwapWideCharAllocators(std.ej* _Left,
                                  std.ej* _Right,
                                  std.bb tag)
  {
  }

  internal static unsafe ulong* ForwardULongRef(ulong* _Arg)
    => _Arg;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool WideCharAllocatorsEqual(std.ej* _Left,
                                  std.ej* _Right)
    => true;

  internal static unsafe std.ej* ForwardWideCharAllocator(std.ej* _Arg)
    => _Arg;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool CharAllocatorsEqual(std.ea* _Left,
                                  std.ea* _Right)
    => true;

  internal static unsafe std.rr* ForwardFloatAllocatorAlt(std.rr* _Arg)
    => _Arg;

  internal static unsafe void SwapFloatAllocators(std.qq* left,
                                  std.qq* right,
                                  std.bb tag)
  {
  }

  internal static unsafe void DestroyFloatRangeTrivial(float* first,
                                  float* last,
                                  std.qq* allocator,
                                  std.hn tag)
  {
  }

  internal static unsafe std.en* ForwardWideCharAllocatorAlt(std.en* _Arg)
    => _Arg;

  internal static unsafe void MoveAssignWideCharAllocator(std.ej* left,
                                  std.ej* right,
                                  std.bb tag)
  {
  }

  internal static unsafe void CopyAssignCharAllocator(std.ea* _Left,
                                  std.ea* _Right,
                                  std.hn tag)
  {
  }

  internal static unsafe void MoveAssignCharAllocator(std.ea* left,
                                  std.ea* right,
                                  std.bb tag)
  {
  }

  internal static unsafe void DestroyWideCharPtrAlt(std.en* _Al, char** _Ptr)
  {
  }

  internal static unsafe char** MoveWideCharPtrRef(char** _Arg)
    => _Arg;

  internal static unsafe void ConstructWideCharPtrAlt(std.en* _Al,
                                  char** _Ptr,
                                  char** value)
  {
    if (_Ptr != null)
    {
      *(long*)_Ptr = *(long*)value;
    }
  }

  /// <summary>
  /// Reads the left char as 16 bits, copies right into left, then stores the saved char into right.
  /// </summary>
  internal static unsafe void SwapWideChars(char* _Left,
                                  char* _Right)
  {
    char temp;
    temp = (char)(*(ushort*)_Left);
    *(ushort*)_Left = *(ushort*)_Right;
    *_Right = temp;
  }

  /// <summary>
  /// drx gets the range, the destination and self reused as the allocator.
  /// </summary>
  internal static unsafe bratatec.pe* CopyElementRange(std.rc* self,
                                 std.mk _First,
                                 std.mk _Last,
                                 bratatec.pe* _Ptr)
    => drx(_First, _Last, _Ptr, (std.sh*)self);

  internal static unsafe std.sh* ConvertElementAllocator(std.sh* self,
                                     std.sr* _Right)
    => self;

  /// <summary>
  /// Compares the 64-bit patterns, so reading them as signed or unsigned gives the same answer.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ULongEquals(std.mn* self,
                                  ulong* _Left,
                                  ulong* _Right)
    => *(long*)_Left == *(long*)_Right;

  /// <summary>
  /// Wraps without checking: left 1 and right 2 give ulong.MaxValue.
  /// </summary>
  internal static unsafe ulong ULongDifference(std.mj* self,
                                   ulong* _Left,
                                   ulong* _Right)
    => (ulong)(*(long*)_Left - *(long*)_Right);

  /// <summary>
  /// Wraps past the top: ulong.MaxValue plus 1 gives 0.
  /// </summary>
  internal static unsafe ulong ULongSum(std.mi* self,
                                   ulong* _Left,
                                   ulong* _Right)
    => (ulong)(*(long*)_Left + *(long*)_Right);

  /// <summary>
  /// Compared as unsigned: left 2^63, whose long view is negative, and right 1 give true.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ULongGreaterOrEqual(std.mh* self,
                                  ulong* _Left,
                                  ulong* _Right)
  {
    int result;
    if ((ulong)(*(long*)_Left) < (ulong)(*(long*)_Right))
    {
      result = 0;
    }
    else
    {
      result = 1;
    }

    return result != 0;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool ULongLessOrEqual(std.mg* self,
                                  ulong* _Left,
                                  ulong* _Right)
  {
    int result;
    if ((ulong)(*(long*)_Left) > (ulong)(*(long*)_Right))
    {
      result = 0;
    }
    else
    {
      result = 1;
    }

    return result != 0;
  }

  internal static unsafe std.qq* InitFloatAllocatorBase(std.qq* self,
                                     std.qq* _Right)
    => self;

  internal static unsafe std.ej* InitWideCharAllocatorBase(std.ej* self,
                                     std.ej* _Right)
    => self;

  internal static unsafe std.ea* InitCharAllocatorBase(std.ea* self,
                                     std.ea* _Right)
    => self;

  internal static unsafe void SwapWideCharsAlt(char* _Left,
                                  char* _Right)
  {
    char temp;
    temp = (char)(*(ushort*)_Left);
    *(ushort*)_Left = *(ushort*)_Right;
    *_Right = temp;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool FloatAllocatorsEqualAlt(std.rr* left,
                                  std.rr* right)
    => true;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool WideCharAllocatorsEqualAlt(std.en* left,
                                  std.en* right)
    => true;

  [return: MarshalAs(UnmanagedType.U1)]
  internal static unsafe bool CharAllocatorsEqualAlt(std.em* left,
                                  std.em* right)
    => true;

  internal static unsafe char** ForwardWideCharPtrArg(char** _Arg)
    => _Arg;

  /// <summary>
  /// Every byte value is exact as a float, so 0..255 converts without rounding.
  /// </summary>
  internal static unsafe void ByteToFloat(byte x, float* outConv)
    => outConv[0] = x;

  internal static unsafe void ConvolveImage(bratatec.oe* imgPadded,
                                  bratatec.me* roi,
                                  bratatec.np* vHKernel,
                                  bratatec.np* vVKernel,
                                  bratatec.oe* imgOut)
  {
    // As in ConvolveFloat, an unrecognised bay leaves imgOut unwritten.
    if (bay == bratatec.detail.dm_imgproc_impl_ext.ImplId.Default)
    {
      dsf(imgPadded,
          roi,
          vHKernel,
          vVKernel,
          imgOut);
    }
    else if (bay == bratatec.detail.dm_imgproc_impl_ext.ImplId.Reference)
    {
      dsf(imgPadded,
          roi,
          vHKernel,
          vVKernel,
          imgOut);
    }
  }

  internal static unsafe void StoreFloat(std.rr* self,
                                  float* _Ptr,
                                  float* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe void StoreFloatCopy(std.rr* self,
                                  float* _Ptr,
                                  float* value)
  {
    if (_Ptr != null)
    {
      *_Ptr = *value;
    }
  }

  internal static unsafe float* PassFloatPointer(float* _Src)
    => _Src;

  internal static unsafe float** SetFloatPointer(float** _Dest, float* _Src)
  {
    *_Dest = _Src;
    return _Dest;
  }

  internal static unsafe void DestroyWideCharPtrInAllocator(std.en* self, char** _Ptr)
  {
  }

  internal static unsafe void ConstructWideCharPtrInAllocator(std.en* self,
                                  char** _Ptr,
                                  char** value)
  {
    if (_Ptr != null)
    {
      *(long*)_Ptr = *(long*)value;
    }
  }

  internal static unsafe void ConstructElement(std.sh* self,
                                  bratatec.pe* _Ptr,
                                  bratatec.pe* value)
  {
    bratatec.pe* target;
    bool constructed;

    target = _Ptr;
    constructed = false;
    // If dhd throws, 'constructed' stays false and the matching placement delete runs. That delete
    // does nothing, so the slot is left for the caller to handle.
    try
    {
      if (_Ptr != null)
      {
        dhd(_Ptr, value);
      }

      constructed = true;
    }
    finally
    {
      if (!constructed)
      {
        delete((void*)target, (void*)_Ptr);
      }
    }
  }

  internal static unsafe bratatec.pe* PassElementPointer(bratatec.pe* _Src)
    => _Src;

  internal static unsafe bratatec.pe** SetElementPointer(bratatec.pe** _Dest, bratatec.pe* _Src)
  {
    *_Dest = _Src;
    return _Dest;
  }

  internal static unsafe std.sh* MoveElementAllocator(std.sh* _Arg)
    => _Arg;

  internal static unsafe std.sr* ForwardElementAllocator(std.sr* _Arg)
    => _Arg;

  internal static unsafe float* FloatIteratorValue(std.lq* self)
    => *(float**)self;

  internal static unsafe std.sh* InitElementAllocatorBase(std.sh* self,
                                     std.sh* _Right)
    => self;

  internal static unsafe char* ForwardWideChar(char* _Arg)
    => _Arg;

  internal static unsafe void ByteToFloatCopy(byte x, float* outConv)
    => outConv[0] = x;

  internal static unsafe std._Any_tag* InitAnyTag(std._Any_tag* self,
                                           std.hn* other)
    => self;

  internal static unsafe std._Really_trivial_ptr_iterator_tag* FloatPointerCategoryAlt(std._Really_trivial_ptr_iterator_tag* self,
                                                                   float** first,
                                                                   float** last)
    => self;

  internal static unsafe std._Really_trivial_ptr_iterator_tag* FloatPointerCategoryCopy(std._Really_trivial_ptr_iterator_tag* self,
                                                                   float** first,
                                                                   float** last)
    => self;

  internal static unsafe bratatec.pe* ForwardElement(bratatec.pe* _Arg)
    => _Arg;

  internal static unsafe void ConstructElementInAllocator(std.sr* _Al,
                                  bratatec.pe* _Ptr,
                                  bratatec.pe* value)
  {
    bratatec.pe* target;
    bool constructed;

    target = _Ptr;
    constructed = false;
    try
    {
      if (_Ptr != null)
      {
        dhd(_Ptr, value);
      }

      constructed = true;
    }
    finally
    {
      if (!constructed)
      {
        delete((void*)target, (void*)_Ptr);
      }
    }
  }

  /// <summary>
  /// Stores x bit for bit.
  /// </summary>
  internal static unsafe void ULongToULongPtr(ulong x, ulong* outConv)
    => *(long*)outConv = (long)x;

  internal static unsafe std.sh* ForwardElementAllocatorAlt(std.sh* _Arg)
    => _Arg;

  internal static unsafe bratatec.pe* ElementIteratorValue(std.mk* self)
    => *(bratatec.pe**)self;

  /// <summary>
  /// On a tie MinIntRef returns y, as MaxIntRef does: with *x = *y = 3 both give y.
  /// </summary>
  internal static unsafe int* MinIntRef(int* x,
                                  int* y)
    => *x >= *y ? y : x;

  internal static unsafe int* MaxIntRef(int* x, int* y)
    => *x <= *y ? y : x;

  internal static unsafe void StoreElement(std.sr* self,
                                  bratatec.pe* _Ptr,
                                  bratatec.pe* value)
  {
    bratatec.pe* target;
    bool constructed;

    target = _Ptr;
    constructed = false;
    try
    {
      if (_Ptr != null)
      {
        dhd(_Ptr, value);
      }

      constructed = true;
    }
    finally
    {
      if (!constructed)
      {
        delete((void*)target, (void*)_Ptr);
      }
    }
  }

  internal static unsafe void ULongToULongPtrCopy(ulong x, ulong* outConv)
    => *(long*)outConv = (long)x;

  /// <summary>
  /// _Pos is scaled by 2 bytes per wide character.
  /// </summary>
  internal static unsafe char* WideCharVectorAt(std.tt* self,
                                   ulong _Pos)
    => *(char**)self + _Pos;

  /// <summary>
  /// Forwards to dto.
  /// </summary>
  internal static unsafe void DestroyWideCharVector(std.tt* self)
    => dto(self);

  internal static unsafe char** GetWideCharVectorFirst(std.tu* self)
    => (char**)self;

  internal static unsafe std.ej* GetWideCharVectorAllocator(std.tu* self)
    => (std.ej*)self;

  internal static unsafe std.ej* GetWideCharVectorAllocatorFromPair(std.tv* self)
    => (std.ej*)self;

  internal static unsafe std.tw* GetWideCharVectorData(std.tu* self)
    => (std.tw*)self;

  internal static unsafe void DestroyWideCharVectorData(std.tu* self)
  {
  }

  internal static unsafe void OrphanWideCharRange(std.tt* self,
                                  char* _First,
                                  char* _Last)
  {
  }

  /// <summary>
  /// long.MaxValue.
  /// </summary>
  internal static unsafe ulong MaxWideCharVectorSize(std.tt* self)
    => 9223372036854775807UL;

  internal static unsafe std.tw* GetWideCharVectorDataFromPair(std.tv* self)
    => (std.tw*)self;

  internal static unsafe std.ej* GetWideCharVectorAllocatorConst(std.tu* self)
    => (std.ej*)self;

  internal static unsafe std.ej* GetWideCharVectorAllocatorFromPairConst(std.tv* self)
    => (std.ej*)self;

  internal static unsafe void DestroyWideCharRange(char* _First,
                                  char* _Last,
                                  std.ej* _Al)
  {
  }

  internal static unsafe float* KernelAtConst(bratatec.np* self, ulong i)
    => *(float**)self + i;

  internal static unsafe float* FloatVectorAtConst(std.oy* self, ulong _Pos)
    => *(float**)self + _Pos;

  internal static unsafe void DestroyWideCharRangeTrivial(char* first,
                                  char* last,
                                  std.ej* allocator,
                                  std.hn tag)
  {
  }

  /// <summary>
  /// Writes nMaxY into the struct's first 4 bytes, its only field; GammaCurveModel sets
  /// m_interp.nMaxY directly instead.
  /// </summary>
  internal static unsafe Interpolator* InitInterpolator(Interpolator* self,
                                           int nMaxY)
  {
    *(int*)self = nMaxY;
    return self;
  }

  /// <summary>
  /// int.TryParse accepts an optional sign and surrounding white space, so "-5" parses, while "1.5"
  /// or a tab-joined "1\t2" fails and makes the whole result null.
  /// </summary>
  internal static int[] StringToIntArray(string s)
  {
    // Null or empty input gives null, but a string of only spaces or commas gives an empty array.
    if (string.IsNullOrEmpty(s))
    {
      return null;
    }

    int index;
    string[] parts;
    char[] separators = new char[] { ' ', ',' };
    // Spaces and commas both separate values, and runs of them count as one. "1, 2,,3" gives {1,
    // 2, 3}.
    parts = s.Split(separators, StringSplitOptions.RemoveEmptyEntries);
    int[] values;
    int count = parts.Length;
    values = new int[count];
    index = 0;
    if (0 < count)
    {
      do
      {
        int parsed;
        // A single unparsable token makes the whole result null, not a partial array.
        if (!int.TryParse(parts[index], out parsed))
        {
          return null;
        }

        values[index] = parsed;
        index = index + 1;
      }
      while (index < parts.Length);
    }

    return values;
  }

  /// <summary>
  /// x is read only after an even index has set it, so its default of 0 never reaches a point.
  /// </summary>
  internal static ArrayList CreatePointArray(int[] aSrc)
  {
    ArrayList points;
    int index;
    int x = default(int);

    if (aSrc != null && aSrc.Length != 0)
    {
      points = new ArrayList();
      index = 0;
      if (0 < aSrc.Length)
      {
        do
        {
          // Values are read as x,y pairs: even indices are x and odd indices are y. A trailing odd
          // value is dropped. {1, 2, 3} gives one point (1, 2).
          if (0 == index % 2)
          {
            x = aSrc[index];
          }
          else
          {
            Point point = new Point(x,
                                    aSrc[index]);
            points.Add(point);
          }

          index = index + 1;
        }
        while (index < aSrc.Length);
      }

      // A one-element input makes no point and returns null rather than an empty list.
      return points.Count > 0 ? points : null;
    }

    return null;
  }

  /// <summary>
  /// A null list gives null; otherwise the list is copied to an array, so an empty list also ends
  /// in null.
  /// </summary>
  internal static ArrayList CreatePointArray(List<int> list)
    => list != null ? CreatePointArray(list.ToArray()) : null;

  /// <summary>
  /// A non-null string that fails to parse reaches the int[] overload as null, which returns null.
  /// </summary>
  internal static ArrayList CreatePointArray(string s)
    => s != null ? CreatePointArray(StringToIntArray(s)) : null;

  /// <summary>
  /// Scaled by 4 bytes per int, with no bounds check.
  /// </summary>
  internal static unsafe int* IntVectorAt(std.om* self, ulong _Pos)
    => *(int**)self + _Pos;

  /// <summary>
  /// Forwards to dvb.
  /// </summary>
  internal static unsafe void DestroyIntVector(std.om* self)
    => dvb(self);

  internal static unsafe std.qk* SelectIntAllocatorAlt(std.qk* self,
                                     std.qk* result,
                                     std._Nil tag)
    => result;

  internal static unsafe int** GetIntVectorFirstAlt(std.qj* self)
    => (int**)self;

  internal static unsafe std.qk* GetIntAllocatorAlt(std.qj* self)
    => (std.qk*)self;

  internal static unsafe std.vk* IntVectorBeginAlt(std.om* self,
                                     std.vk* result)
  {
    *(long*)result = *(long*)self;
    return result;
  }

  internal static unsafe std.qk* GetIntAllocatorFromPairAlt(std.ri* self)
    => (std.qk*)self;

  internal static unsafe std.vk* InitIntIteratorAlt(std.vk* self,
                                     int* _Parg,
                                     std._Container_base0* _Pvector)
  {
    *(int**)self = _Parg;
    return self;
  }

  internal static unsafe std.sa* CopyIntAllocatorAlt(std.sa* self,
                                     std.sa* _Al)
    => self;

  internal static unsafe void DeallocateIntsInVector(std.qk* self,
                                  int* _Ptr,
                                  ulong _Count)
    => cnv((void*)_Ptr, _Count, 4UL);

  internal static unsafe int* AllocateIntsInVector(std.qk* self, ulong _Count)
    => (int*)cnu(_Count, 4UL, true);

  internal static unsafe int** GetIntVectorFirstAltConst(std.qj* self)
    => (int**)self;

  internal static unsafe std.rj* GetIntVectorDataAlt(std.qj* self)
    => (std.rj*)self;

  internal static unsafe std.rj* GetIntVectorDataAltConst(std.qj* self)
    => (std.rj*)self;

  internal static unsafe std.qk* GetIntAllocatorAltConst(std.qj* self)
    => (std.qk*)self;

  internal static unsafe void DestroyIntVectorDataAlt(std.qj* self)
  {
  }

  internal static unsafe void OrphanIntRangeInVector(std.om* self,
                                  int* _First,
                                  int* _Last)
  {
  }

  internal static unsafe ulong MaxIntVectorSizeAlt(std.om* self)
    => 4611686018427387903UL;

  internal static unsafe std.rj* GetIntVectorDataFromPairAlt(std.ri* self)
    => (std.rj*)self;

  internal static unsafe std.rj* GetIntVectorDataFromPairAltConst(std.ri* self)
    => (std.rj*)self;

  internal static unsafe std.qk* GetIntAllocatorFromPairAltConst(std.ri* self)
    => (std.qk*)self;

  internal static unsafe ulong MaxIntAllocSizeInVector(std.qk* self,
                                   std._Nil tag)
    => 4611686018427387903UL;

  internal static unsafe int* AllocateIntsFromAllocator(std.sa* self, ulong _Count)
    => (int*)cnu(_Count, 4UL, true);

  internal static unsafe void DeallocateIntsFromAllocator(std.sa* self,
                                  int* _Ptr,
                                  ulong _Count)
    => cnv((void*)_Ptr, _Count, 4UL);

  [SpecialName]
  internal static unsafe std.sa* AssignIntAllocatorAlt(std.sa* self,
                                     std.sa* other)
    => self;

  internal static unsafe ulong MaxIntAllocSizeOfAlt(std.sa* _Al)
    => 4611686018427387903UL;

  internal static unsafe ulong MaxIntAllocSizeAltCopy(std.sa* self)
    => 4611686018427387903UL;

  internal static unsafe std.qk* ConvertIntAllocatorAlt(std.qk* self,
                                     std.sa* _Right)
    => self;

  internal static unsafe void DestroyIntRangeAlt(int* _First,
                                  int* _Last,
                                  std.qk* _Al)
  {
  }

  internal static unsafe std.qk* MoveIntAllocatorInVector(std.qk* _Arg)
    => _Arg;

  internal static unsafe std.sa* ForwardIntAllocatorAlt(std.sa* _Arg)
    => _Arg;

  internal static unsafe void DestroyIntRangeTrivialAlt(int* first,
                                  int* last,
                                  std.qk* allocator,
                                  std.hn tag)
  {
  }

  internal static unsafe std.qk* InitIntAllocatorAlt(std.qk* self,
                                     std.qk* _Right)
    => self;

  internal static unsafe int* PassIntPointerAlt(int* _Src)
    => _Src;

  internal static unsafe int** SetIntPointerAlt(int** _Dest, int* _Src)
  {
    *_Dest = _Src;
    return _Dest;
  }

  internal static unsafe std.qk* ForwardIntAllocatorInVector(std.qk* _Arg)
    => _Arg;

  internal static unsafe int* IntIteratorValueAlt(std.vk* self)
    => *(int**)self;

  internal static unsafe std._Really_trivial_ptr_iterator_tag* IntPointerCategoryCopy(std._Really_trivial_ptr_iterator_tag* self,
                                                                   int** first,
                                                                   int** last)
    => self;

  /// <summary>
  /// Exponent 2 is a plain multiply, so PowerInt(-3, 2) is 9; other exponents go through Math.Pow,
  /// so PowerInt(2, -1) is 0.5.
  /// </summary>
  internal static double PowerInt(double _Xx, int _Yx)
    => _Yx != 2 ? System.Math.Pow(_Xx, (double)_Yx) : _Xx * _Xx;

  /// <summary>
  /// Stores the size pointer in the first 8 bytes.
  /// </summary>
  internal static unsafe cv.MatSize* InitMatSize(cv.MatSize* self,
                                      int* _p)
  {
    *(int**)self = _p;
    return self;
  }

  /// <summary>
  /// Steps are ulongs, so i is scaled by 8 bytes.
  /// </summary>
  internal static unsafe ulong* MatStepAt(cv.MatStep* self, int i)
    => *(ulong**)self + i;

  internal static unsafe ulong* MatStepAtConst(cv.MatStep* self, int i)
    => *(ulong**)self + i;

  internal static unsafe CvScalar* InitScalar(CvScalar* self)
    => self;

  /// <summary>
  /// Has nlopt's objective shape (dimension, point, gradient, user data) but reads only x, which it
  /// passes to errorFunc_LumaTarget; grad is never written.
  /// </summary>
  internal static unsafe double GA_Utility(uint n,
                                           double* x,
                                           double* grad,
                                           void* data)
    => errorFunc_LumaTarget(x);

  /// <summary>
  /// Linear blend: w2 = 0 gives v1 and 1 gives v2, and v1 = 10, v2 = 20, w2 = 0.25 give 12.5; a w2
  /// outside 0..1 extrapolates.
  /// </summary>
  internal static double AECUtilInterpolate(double v1,
                                            double v2,
                                            double w2)
    => (v2 - v1) * w2 + v1;

  /// <summary>
  /// Same branch order as RgbToHls uses for its minimum and maximum, so both pick the same values
  /// for the same input.
  /// </summary>
  internal static unsafe void MinMax(double* min,
                                     double* max,
                                     double r,
                                     double g,
                                     double b)
  {
    // On ties, the branches pick the channel that comes first in their test. For example, r = g >
    // b gives max g and min b.
    if (r > g)
    {
      if (g <= b)
      {
        min[0] = g;
        if (r > b)
        {
          max[0] = r;
        }
        else
        {
          max[0] = b;
        }
      }
      else
      {
        min[0] = b;
        max[0] = r;
      }
    }
    else
    {
      if (r >= b)
      {
        min[0] = b;
        max[0] = g;
      }
      else
      {
        min[0] = r;
        if (g >= b)
        {
          max[0] = g;
        }
        else
        {
          max[0] = b;
        }
      }
    }
  }

  /// <summary>
  /// For inputs in 0..1 it gives hue in degrees 0..360 and saturation and lightness in 0..1;
  /// processimage calls the managed method of this name once per pixel.
  /// </summary>
  internal static unsafe void RgbToHls(double r,
                                       double g,
                                       double b,
                                       double* h,
                                       double* s,
                                       double* l)
  {
    double minValue;
    double lightness;
    double delta;
    double sum;
    double maxValue;
    double hue;
    if (r > g)
    {
      if (g <= b)
      {
        minValue = g;
        if (r > b)
        {
          maxValue = r;
        }
        else
        {
          maxValue = b;
        }
      }
      else
      {
        minValue = b;
        maxValue = r;
      }
    }
    else
    {
      if (r >= b)
      {
        minValue = b;
        maxValue = g;
      }
      else
      {
        minValue = r;
        if (g >= b)
        {
          maxValue = g;
        }
        else
        {
          maxValue = b;
        }
      }
    }

    // Example: (0.5, 0.25, 0.25) has max 0.5 and min 0.25, so sum 0.75 and lightness 0.375.
    sum = minValue + maxValue;
    // Lightness is the midpoint of the largest and smallest channel; inputs are expected in 0..1.
    lightness = sum * 0.5;
    l[0] = lightness;
    // Lightness within 1e-8 of 0 or 1 is treated as black or white, with saturation and hue forced
    // to 0. This avoids dividing by a sum near 0 or 2.
    if (!(lightness > 0.99999999) && !(lightness < 1E-08))
    {
      delta = maxValue - minValue;
      // Saturation divides by 2 − sum above mid lightness and by sum below it. Example: pure red
      // (1, 0, 0) gives l = 0.5, s = 1 / (2 − 1) = 1.
      if (lightness >= 0.5)
      {
        // Example: (1, 1, 0.5) gives lightness 0.75 and saturation 0.5 / (2 − 1.5) = 1.
        s[0] = delta / (2 - sum);
      }
      else
      {
        // Example: (0.5, 0.25, 0.25) gives 0.25 / 0.75, about 0.333.
        s[0] = delta / sum;
      }

      // Near-grey colours get hue 0, because delta is about 0 and the hue division would blow up.
      if (s[0] >= 1E-08)
      {
        // Hue is measured in 60-degree sectors: red-dominant around 0, green-dominant around 2,
        // blue-dominant around 4. When channels tie, red is checked first, then green.
        if (r == maxValue)
        {
          // Red is the maximum: (1, 0, 0.5) gives (0 − 0.5) / 1 = −0.5 sectors, which the wrap
          // below turns into 330 degrees.
          h[0] = (g - b) / delta;
        }
        else
        {
          if (g != maxValue)
          {
            // Blue is the maximum: (0, 0, 1) gives (0 − 0) / 1 + 4 = 4, so 240 degrees.
            h[0] = (r - g) / delta + 4;
          }
          else
          {
            // Green is the maximum: (0, 1, 0) gives (0 − 0) / 1 + 2 = 2, so 120 degrees.
            h[0] = (b - r) / delta + 2;
          }
        }

        hue = h[0] * 60;
        h[0] = hue;
        // A negative sector value wraps to 0..360. For example, -30 degrees becomes 330.
        if (hue < 0)
        {
          h[0] = hue + 360;
        }
      }
      else
      {
        // Example: (0.5, 0.5, 0.5) has delta 0, so saturation 0 and hue 0.
        h[0] = 0;
      }
    }
    else
    {
      // Example: (1, 1, 1) has lightness 1 and lands here.
      s[0] = 0;
      h[0] = 0;
    }
  }

  /// <summary>
  /// Expects h in 0..360; processimage wraps hue with WrapHue before calling. A negative h gives a
  /// negative sector and falls to default, the sector-0 mix.
  /// </summary>
  internal static unsafe void HLStoRGB(double* r,
                                       double* g,
                                       double* b,
                                       double h,
                                       double s,
                                       double l)
  {
    // A saturation below 1e-8 is grey: all three channels take the lightness.
    if (s >= 1E-08)
    {
      double baseValue;
      // Chroma and base follow the HSL formulas. Example: h = 120, s = 1, l = 0.5 gives chroma 1,
      // base 0, sector 2, secondary 0, so the result is (0, 1, 0).
      double chroma = (1 - System.Math.Abs(l * 2 - 1)) * s;
      baseValue = l - chroma * 0.5;
      h = h / 60;
      // Example: h = 90 gives 1.5 sectors, 1.5 % 2 = 1.5 and |1.5 − 1| = 0.5, so secondary is half
      // the chroma; with s = 1 and l = 0.5, sector 1 then gives (0.5, 1, 0).
      double secondary = (1 - System.Math.Abs(h % 2 - 1)) * chroma;
      // The truncated sector selects which channel gets the chroma. h = 360 gives sector 6, which
      // falls to default and matches sector 0.
      switch ((int)h)
      {
        // Same mix as default, listed on its own.
        case 0:
        {
          r[0] = chroma + baseValue;
          g[0] = secondary + baseValue;
          b[0] = baseValue;
          break;
        }

        case 1:
        {
          r[0] = secondary + baseValue;
          g[0] = chroma + baseValue;
          b[0] = baseValue;
          break;
        }

        case 2:
        {
          r[0] = baseValue;
          g[0] = chroma + baseValue;
          b[0] = secondary + baseValue;
          break;
        }

        case 3:
        {
          r[0] = baseValue;
          g[0] = secondary + baseValue;
          b[0] = chroma + baseValue;
          break;
        }

        case 4:
        {
          r[0] = secondary + baseValue;
          g[0] = baseValue;
          b[0] = chroma + baseValue;
          break;
        }

        case 5:
        {
          r[0] = chroma + baseValue;
          g[0] = baseValue;
          b[0] = secondary + baseValue;
          break;
        }

        default:
        {
          r[0] = chroma + baseValue;
          g[0] = secondary + baseValue;
          b[0] = baseValue;
          break;
        }
      }
    }
    else
    {
      r[0] = l;
      g[0] = l;
      b[0] = l;
    }
  }

  internal static unsafe void* DestroySkinColorLib(SkinColorLib* self, uint flags)
  {
    dyr(self);
    if ((flags & 1U) != 0U)
    {
      // Freed with an explicit size of 56 bytes after dyr releases the contents.
      delete((void*)self, 56UL);
    }

    return (void*)self;
  }

  /// <summary>
  /// dzd runs and self is returned; nothing is freed here, unlike the destroyers that take flags.
  /// </summary>
  internal static unsafe SkinCalibrate* DestroySkinCalibrate(SkinCalibrate* self)
  {
    dzd(self);
    return self;
  }

  /// <summary>
  /// Reads the matrix pointer held in the object's first 8 bytes.
  /// </summary>
  internal static unsafe CDoubleMatrix* SkinColorLibHandle(SkinColorLib* self)
    => *(CDoubleMatrix**)self;

  /// <summary>
  /// Always throws, with a fixed message, keeping both exceptions on the new one.
  /// </summary>
  internal static void ThrowNestedModuleException(Exception innerException,
                           Exception nestedException)
    => throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);

  internal static void ThrowModuleLoadException(string errorMessage)
    => throw new ModuleLoadException(errorMessage);

  /// <summary>
  /// LoadModuleChecked uses this with the message from GetLoadErrorMessage and the exception that
  /// stopped loading.
  /// </summary>
  internal static void ThrowModuleLoadExceptionWithInner(string errorMessage,
                           Exception innerException)
    => throw new ModuleLoadException(errorMessage, innerException);

  /// <summary>
  /// RegisterUnloadEvents passes OnProcessExit through here.
  /// </summary>
  internal static void RegisterUninitializer(EventHandler handler)
    => ModuleUninitializer._ModuleUninitializer.AddHandler(handler);

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool __scrt_is_safe_for_managed_code()
  {
    int result;
    // Managed code is allowed only when the native DllMain reason code is above 1. Reasons 0 and 1
    // return false.
    if (__scrt_native_dllmain_reason > 1U)
    {
      result = 1;
    }
    else
    {
      result = 0;
    }

    return result != 0;
  }

  [SecuritySafeCritical]
  internal static unsafe int KeepAliveCookie(void* cookie)
  {
    // Only keeps the call from being optimised away; the cookie is not used and the result is
    // always 0.
    GC.KeepAlive(int.MaxValue);
    return 0;
  }

  [SecuritySafeCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool ShouldRunCleanup()
  {
    int result;
    // Cleanup is needed when dzp holds and cji is clear, or when dzq holds, cjo is clear and
    // native startup never left the uninitialized state.
    if (dzp() && !cji || dzq() && !cjo && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)
    {
      result = 1;
    }
    else
    {
      result = 0;
    }

    return result != 0;
  }

  /// <summary>
  /// Returns cjg as it is.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool IsStartupComplete()
    => cjg;

  /// <summary>
  /// Zeroing startupRefCount makes every later OnProcessExit skip the teardown, whatever
  /// exitGuardFlag holds.
  /// </summary>
  internal static void ResetExitGuard()
  {
    startupRefCount = 0;
  }

  /// <summary>
  /// Clears exitGuardFlag, so one more OnProcessExit can run the teardown while startupRefCount is
  /// not 0.
  /// </summary>
  internal static void ResetInitFlag()
  {
    exitGuardFlag = 0;
  }

  internal static void ResetShuttingDown()
  {
    isShuttingDown = false;
  }

  internal static void ResetProgressTertiary()
  {
    progressTertiary = Progress.None;
  }

  internal static void ResetProgressPrimary()
  {
    progressPrimary = Progress.None;
  }

  internal static void ResetProgressQuaternary()
  {
    progressQuaternary = Progress.None;
  }

  internal static void ResetProgressSecondary()
  {
    progressSecondary = Progress.None;
  }

  [SecuritySafeCritical]
  internal static unsafe void LanguageSupportInitDefault(LanguageSupport* self)
  {
    // The message is set before the step runs, so a throw from dzt is reported with this text.
    SetLoadErrorMessage((zk*)self, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
    dzt();
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void RegisterUnloadEvents(LanguageSupport* self)
  {
    // Same pattern: the message describes the registration step in case the handler registration
    // throws.
    SetLoadErrorMessage((zk*)self, "The C++ module failed to load during registration for the unload events.\n");
    RegisterUninitializer(new EventHandler(OnProcessExit));
  }

  [SecurityCritical]
  internal static void RunAppExitCallback()
  {
    _app_exit_callback();
  }

  [SecurityCritical]
  internal static unsafe int AppExitCleanup(void* cookie)
  {
    // Order matters. The exit callback runs first. _cexit runs only if cjl is set, and the startup
    // state is reset after it so a later load starts from uninitialized.
    _exit_callback();
    // With cji cleared, ShouldRunCleanup's first test afterwards depends only on dzp().
    cji = false;
    if (cjl)
    {
      _cexit();
      __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
      cjl = false;
    }

    // With cjo cleared, ShouldRunCleanup's second test afterwards depends on dzq() and the startup
    // state, which is uninitialized when the cjl branch above ran.
    cjo = false;
    return 0;
  }

  [SecurityCritical]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [PrePrepareMethod]
  internal static void OnProcessExit(object sender, EventArgs e)
  {
    // Runs the exit teardown at most once per process. It is skipped entirely if startup never
    // counted itself in startupRefCount. Otherwise the first caller to swap exitGuardFlag from 0
    // to 1 wins and later calls do nothing.
    if (startupRefCount != 0 && Interlocked.Exchange(ref exitGuardFlag, 1) == 0)
    {
      // Decrement and test happen in one atomic step, so exactly one caller sees zero. Only that
      // caller runs eak, after the app exit callback.
      bool isLast = Interlocked.Decrement(ref cjj) == 0;
      RunAppExitCallback();
      if (isLast)
      {
        eak();
      }
    }
  }

  /// <summary>
  /// The same count-and-callback steps as OnProcessExit, without the startupRefCount and
  /// exitGuardFlag checks; LoadModuleChecked calls it only when it raised cjj itself.
  /// </summary>
  [DebuggerStepThrough]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  internal static unsafe void ExitFailureCleanup(LanguageSupport* self,
                                  Exception innerException)
  {
    try
    {
      bool isLast = Interlocked.Decrement(ref cjj) == 0;
      RunAppExitCallback();
      if (isLast)
      {
        eak();
      }
    }
    catch (Exception exception)
    {
      // A failure during cleanup is wrapped together with the original load failure, so neither
      // exception is lost.
      ThrowNestedModuleException(innerException,
          exception);
    }
  }

  /// <summary>
  /// Has to run before SetLoadErrorMessage or GetLoadErrorMessage, which both read the handle in
  /// the slot; LanguageSupportRelease frees it.
  /// </summary>
  [SecurityCritical]
  internal static unsafe LanguageSupport* LanguageSupportAlloc(LanguageSupport* self)
  {
    AllocHandleSlot((zk*)self);
    return self;
  }

  /// <summary>
  /// Afterwards the slot is 0, and GCHandle.FromIntPtr throws InvalidOperationException for a zero
  /// value, so the message calls cannot follow this.
  /// </summary>
  [SecurityCritical]
  internal static unsafe void LanguageSupportRelease(LanguageSupport* self)
  {
    FreeHandleSlot((zk*)self);
  }

  [DebuggerStepThrough]
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  internal static unsafe void LoadModuleChecked(LanguageSupport* self)
  {
    bool incremented;
    incremented = false;
    // Sets up a constrained region so the increment below cannot be cut off by an asynchronous
    // exception.
    RuntimeHelpers.PrepareConstrainedRegions();
    try
    {
      SetLoadErrorMessage((zk*)self, "The C++ module failed to load.\n");
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
      }
      finally
      {
        // The increment sits in the finally of an empty try, so it cannot be interrupted halfway.
        // 'incremented' then truthfully says whether cjj was raised and must be undone.
        Interlocked.Increment(ref cjj);
        incremented = true;
      }

      // Runs after cjj has been raised, so a throw here reaches the catch with incremented already
      // true.
      eah(self);
    }
    catch (Exception exception)
    {
      // Undoes the count only if this call raised it. Otherwise cjj would drop below the number of
      // successful loads.
      if (incremented)
      {
        ExitFailureCleanup(self,
            exception);
      }

      // The message is whichever stage last called SetLoadErrorMessage, so the exception names the
      // step that failed.
      ThrowModuleLoadExceptionWithInner(GetLoadErrorMessage((zk*)self),
          exception);
    }
  }

  [SecuritySafeCritical]
  internal static unsafe string GetLoadErrorMessage(zk* self)
  {
    IntPtr handlePointer;
    GCHandle handle;

    // The slot holds a GCHandle stored as a raw 64-bit integer. It must have been filled by
    // AllocHandleSlot and not yet freed, or FromIntPtr fails.
    handlePointer = new IntPtr(*(long*)self);
    handle = GCHandle.FromIntPtr(handlePointer);
    return (string)handle.Target;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe zk* SetLoadErrorMessage(zk* self, string t)
  {
    IntPtr handlePointer;
    GCHandle handle;

    handlePointer = new IntPtr(*(long*)self);
    handle = GCHandle.FromIntPtr(handlePointer);
    // Replaces the handle's target in place, so the slot value itself does not change.
    handle.Target = t;
    return self;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe void FreeHandleSlot(zk* self)
  {
    IntPtr handlePointer;
    GCHandle handle;

    handlePointer = new IntPtr(*(long*)self);
    handle = GCHandle.FromIntPtr(handlePointer);
    // Frees the handle and then zeroes the slot, so a stale value cannot be turned back into a
    // handle.
    handle.Free();
    *(long*)self = 0L;
  }

  [DebuggerStepThrough]
  [SecuritySafeCritical]
  internal static unsafe zk* AllocHandleSlot(zk* self)
  {
    // Allocates a handle with a null target; SetLoadErrorMessage fills the target later.
    GCHandle handle = GCHandle.Alloc(null);
    *(long*)self = GCHandle.ToIntPtr(handle).ToInt64();
    return self;
  }

  /// <summary>
  /// Forwards to the overload taking a ulong count, widening count; the size and the destructor
  /// pass through unchanged.
  /// </summary>
  [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
  [SecurityCritical]
  internal static unsafe void __ehvec_dtor(void* ptr,
                                           ulong size,
                                           int count,
                                           delegate*<void*, void> destructor)
    => __ehvec_dtor(ptr, size, (ulong)count, destructor);

  internal static unsafe void FacTidyRegistered(std._Fac_tidy_reg_t* self)
  {
    // The next node is read before the current one is released, because its first field is the
    // link. Each node is freed with an explicit size of 16 bytes.
    if (clr != null)
    {
      do
      {
        std._Fac_node* node;
        node = clr;
        clr = *(std._Fac_node**)clr;
        eaw(node);
        delete((void*)node, 16UL);
      }
      while (clr != null);
    }
  }

  internal static unsafe void* FacNodeDelete(std._Fac_node* self, uint flags)
  {
    // Bit 0 of flags asks for the memory to be freed after eaw. Without it, only eaw runs and the
    // block stays allocated.
    eaw(self);
    if ((flags & 1U) != 0U)
    {
      delete((void*)self, 16UL);
    }

    return (void*)self;
  }

  /// <summary>
  /// Hands eba's address to _atexit_m as a parameterless managed function pointer.
  /// </summary>
  internal static unsafe void RegisterAtexitCallback()
    => _atexit_m((delegate*<void>)(&eba));

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe ValueType GetManagedHandleValue()
  {
    IntPtr handlePointer;
    if (managedHandleSlot != null)
    {
      handlePointer = new IntPtr(managedHandleSlot);
      // Returns the GCHandle boxed as a ValueType, not its target. A null slot gives null.
      return (ValueType)GCHandle.FromIntPtr(handlePointer);
    }

    return null;
  }

  [SecurityCritical]
  [DebuggerStepThrough]
  internal static unsafe void SetManagedHandleValue(object value)
  {
    // Clears the slot before ebe stores the new value.
    managedHandleSlot = null;
    ebe(value);
  }

  /// <summary>
  /// True when ebf returns an object; EnterHandleLock and ExitHandleLock lock on that same object.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool HasManagedHandle()
  {
    int result;
    if (ebf() == null)
    {
      result = 0;
    }
    else
    {
      result = 1;
    }

    return result != 0;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static void EnsureManagedHandle()
  {
    // A new handle restarts the nesting count at zero before this call adds one, so the first
    // caller always leaves it at 1.
    if (!HasManagedHandle())
    {
      SetManagedHandleValue(new object());
      atexitNestingCount = 0;
    }

    atexitNestingCount = atexitNestingCount + 1;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static void DecrementAtexitCount()
  {
    // The count pairs with EnsureManagedHandle. When the last matching release brings it to zero,
    // ebg runs.
    atexitNestingCount = atexitNestingCount - 1;
    if (atexitNestingCount == 0)
    {
      ebg();
    }
  }

  /// <summary>
  /// Monitor.Enter throws ArgumentNullException when ebf returns null; TryEnterHandleLock checks
  /// for a handle first.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static void EnterHandleLock()
  {
    Monitor.Enter(ebf());
  }

  /// <summary>
  /// Has to run on the thread that entered, or Monitor.Exit throws SynchronizationLockException.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void ExitHandleLock()
  {
    Monitor.Exit(ebf());
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool TryEnterHandleLock()
  {
    bool acquired;
    acquired = false;
    // Takes the lock only when a handle exists. The return value tells the caller whether
    // TryExitHandleLock must be called.
    if (HasManagedHandle())
    {
      EnterHandleLock();
      acquired = true;
    }

    return acquired;
  }

  /// <summary>
  /// Checks the handle again rather than remembering whether the lock was taken, so it matches
  /// TryEnterHandleLock only while the handle stays in place.
  /// </summary>
  [SecurityCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  [DebuggerStepThrough]
  internal static bool TryExitHandleLock()
  {
    bool released;
    released = false;
    if (HasManagedHandle())
    {
      ExitHandleLock();
      released = true;
    }

    return released;
  }

  /// <summary>
  /// Runs EnsureManagedHandle, which also raises atexitNestingCount, then reports whether a handle
  /// now exists; _initatexit_m and _initatexit_app_domain compare this result with true.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool AcquireManagedHandle()
  {
    EnsureManagedHandle();
    return HasManagedHandle();
  }

  /// <summary>
  /// The release that pairs with AcquireManagedHandle.
  /// </summary>
  [SecurityCritical]
  [DebuggerStepThrough]
  internal static void ReleaseAtexitCount()
  {
    DecrementAtexitCount();
  }

  /// <summary>
  /// Returns 0 without touching clx, cmb or cly when no handle exists. Marshal.AllocHGlobal throws
  /// OutOfMemoryException rather than returning null.
  /// </summary>
  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe int _initatexit_m()
  {
    bool expected;
    int result;
    expected = true;
    result = 0;
    if (AcquireManagedHandle() == expected)
    {
      // 256 bytes hold 32 eight-byte function pointers, hence a capacity of 32. Begin equal to end
      // means the list is empty. The pointer is stored encoded, so it must be decoded before use.
      clx = (delegate*<void>*)EncodePointer(Marshal.AllocHGlobal(256).ToPointer());
      cmb = clx;
      // Entry count, not bytes: 256 / 8 = 32.
      cly = 32UL;
      result = 1;
    }

    return result;
  }

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe int _initatexit_app_domain()
  {
    bool expected;
    expected = true;
    if (AcquireManagedHandle() == expected)
    {
      // Same layout as the module list: 256 bytes hold 32 encoded-pointer entries, and begin
      // equals end while the list is empty.
      __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(Marshal.AllocHGlobal(256).ToPointer());
      __onexitend_app_domain = __onexitbegin_app_domain;
      __exit_list_size_app_domain = 32UL;
    }

    // Returns 1 even when no handle was acquired and no list was allocated.
    return 1;
  }

  /// <summary>
  /// The module that contains ThisModule; ResolveMethodPointer resolves its tokens against this
  /// module.
  /// </summary>
  [DebuggerStepThrough]
  internal static ModuleHandle GetThisModuleHandle()
    => typeof(ThisModule).Module.ModuleHandle;

  [DebuggerStepThrough]
  [SecurityCritical]
  internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
  {
    IntPtr functionPointer;
    RuntimeMethodHandle methodHandle;
    ModuleHandle moduleHandle = GetThisModuleHandle();
    // The "pointer" passed in is really a metadata token. It is resolved against this module's
    // handle to get the callable entry point.
    methodHandle = moduleHandle.ResolveMethodHandle((int)(nint)methodToken);
    // GetFunctionPointer gives the address of the method's native-callable entry point.
    functionPointer = methodHandle.GetFunctionPointer();
    return (delegate*<void*>)functionPointer.ToPointer();
  }
}
