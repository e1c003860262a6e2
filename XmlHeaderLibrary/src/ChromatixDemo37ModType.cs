/*
 * Fixed 32-byte native-layout struct; only a leading float is declared.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


	[StructLayout(LayoutKind.Sequential, Size = 32)]
	[NativeCppClass]
	[UnsafeValueType]
	unsafe internal struct ChromatixDemo37ModType 
	{
		
		float acx;
	}
