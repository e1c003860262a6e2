/*
 * Exposes the native block held in the inherited m_chromatixData as a ChromatixPDPC10Type pointer
 * or as a boxed IntPtr. It releases that block on Dispose(true), then runs base cleanup.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_PDPC100 : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Reinterprets the address without copying; it must not be used once Dispose(true) has
        /// run.
        /// </summary>
        public unsafe ChromatixPDPC10Type* getHeaderData()
        {
            return (ChromatixPDPC10Type*)m_chromatixData;
        }

        public override unsafe System.ValueType getManagedHeaderData()
        {
            // Returns the address boxed as IntPtr, not a copy of the struct.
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
                    // In finally, so base cleanup happens even when the native delete throws.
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
