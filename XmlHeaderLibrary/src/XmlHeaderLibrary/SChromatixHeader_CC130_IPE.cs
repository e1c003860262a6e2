/*
 * Exposes the native block in the inherited m_chromatixData as a ChromatixCC13Type pointer or as a
 * boxed IntPtr. It releases that block when Dispose runs with disposing true, then runs base
 * cleanup.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_CC130_IPE : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Casts the stored address without copying, so the pointer dangles after Dispose(true).
        /// </summary>
        public unsafe ChromatixCC13Type* getHeaderData()
        {
            return (ChromatixCC13Type*)m_chromatixData;
        }

        public override unsafe System.ValueType getManagedHeaderData()
        {
            // Returns the address boxed as IntPtr; no struct data is copied.
            return (IntPtr)(m_chromatixData);
        }

        /// <summary>
        /// Releases the native block through Module1.delete; called only from Dispose(true).
        /// </summary>
        unsafe void deleteChromatixData()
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
                    // Kept in finally so base cleanup still runs if the delete throws.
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
