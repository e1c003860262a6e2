/*
 * Fixed 144-byte native-layout struct; only a leading long is declared.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


	[StructLayout(LayoutKind.Sequential, Size = 144)]
	[UnsafeValueType]
	[NativeCppClass]
	unsafe internal struct ChromatixHDR23Type 
	{
		
		long acs;
	}
