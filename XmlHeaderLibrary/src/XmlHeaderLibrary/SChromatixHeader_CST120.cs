/*
 * Exposes the native block in the inherited m_chromatixData as a ChromatixCST12Type pointer or as
 * a boxed IntPtr. It releases that block when Dispose runs with disposing true.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    class SChromatixHeader_CST120 : BaseChromatixHeader
    {
        /// <summary>
        /// Frees the block through Module1.delete; it is reached only from Dispose(true).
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
                    // In finally, so base cleanup happens even when the delete throws.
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
