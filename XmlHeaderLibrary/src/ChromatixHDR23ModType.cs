/*
 * Fixed 72-byte native-layout struct; only a leading float is declared.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


	[StructLayout(LayoutKind.Sequential, Size = 72)]
	[NativeCppClass]
	[UnsafeValueType]
	unsafe internal struct ChromatixHDR23ModType 
	{
		
		float act;
	}
