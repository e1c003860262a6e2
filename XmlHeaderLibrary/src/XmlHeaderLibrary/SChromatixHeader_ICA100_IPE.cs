/*
 * Exposes the native block behind m_chromatixData as a typed pointer or as a boxed IntPtr. The
 * block is freed only on Dispose(true), and base disposal still runs if that delete throws.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{    
	internal partial class SChromatixHeader_ICA100_IPE : BaseChromatixHeader
	{
        private int m_numModes;
        
        unsafe public ChromatixICAXXType* getHeaderData()
		{
			// Reinterprets the stored pointer in place, so it is invalid once Dispose(true)
			// deletes the block.
			return (ChromatixICAXXType*) m_chromatixData;
		}
		
        public override unsafe ValueType getManagedHeaderData()
        {
            // Only the address is wrapped and boxed as ValueType; no header bytes are copied.
            System.IntPtr retPtr = new System.IntPtr(m_chromatixData);
            return retPtr;
        }
        
        /// <summary>
        /// Releases the native block through Module1.delete; called only from Dispose(true).
        /// </summary>
        unsafe void DestroyHeaderData()
        {
            Module1.delete(m_chromatixData);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
          if (disposing) {
            try {
              DestroyHeaderData();
            } finally {
              base.Dispose(true);
            }
          } else
            base.Dispose(false);
        }
    };
}
