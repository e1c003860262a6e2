/*
 * Exposes the native block held in the inherited m_chromatixData as a ChromatixDemux13Type pointer
 * or as a boxed IntPtr. It releases that block when Dispose runs with disposing true.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    class SChromatixHeader_DEMUX130 : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Frees the block via Module1.delete; it is called only on the disposing-true path.
        /// </summary>
        private unsafe void deleteChromatixData()
        {
            Module1.delete(m_chromatixData);
        }

        /// <summary>
        /// Reinterprets the stored address in place, so the pointer dangles after Dispose(true).
        /// </summary>
        public unsafe ChromatixDemux13Type* getHeaderData()
        {
            return (ChromatixDemux13Type*)m_chromatixData;
        }

        public override unsafe System.ValueType getManagedHeaderData()
        {
            return (IntPtr)(m_chromatixData);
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
                    // Kept in finally so base cleanup happens even when the delete throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
