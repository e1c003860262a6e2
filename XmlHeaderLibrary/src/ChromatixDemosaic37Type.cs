/*
 * Fixed 32-byte native-layout struct; only a leading long is declared.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[UnsafeValueType]
	[NativeCppClass]
	unsafe internal struct ChromatixDemosaic37Type 
	{
		
		long acw;
	}
