/*
 * Exposes the native block held in the inherited m_chromatixData as a ChromatixCST12Type pointer
 * or as a boxed IntPtr. It frees that block when Dispose is called with disposing true.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    class SChromatixHeader_CST120_IPE : BaseChromatixHeader
    {
        /// <summary>
        /// Calls Module1.delete on the block; it is reached only from Dispose(true).
        /// </summary>
        private unsafe void deleteChromatixData()
        {
            Module1.delete(m_chromatixData);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    deleteChromatixData();
                }
                finally
                {
                    // Placed in finally so base cleanup runs even when the delete throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        public unsafe ChromatixCST12Type* getHeaderData()
        {
            return (ChromatixCST12Type*)m_chromatixData;
        }

        public override unsafe System.ValueType getManagedHeaderData()
        {
            return (IntPtr)(m_chromatixData);
        }

}
}
