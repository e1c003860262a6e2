/*
 * Gives typed and untyped access to the native block in the inherited m_chromatixData, as a
 * ChromatixPDPC20Type pointer or a boxed IntPtr. It frees that block on Dispose(true) before base
 * cleanup.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_PDPC200_BPS : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Casts the stored address without copying, so the pointer is invalid after Dispose(true).
        /// </summary>
        public unsafe ChromatixPDPC20Type* getHeaderData()
        {
            return (ChromatixPDPC20Type*)m_chromatixData;
        }

        public override unsafe System.ValueType getManagedHeaderData()
        {
            // Boxes the address as IntPtr for callers that cannot use pointer types.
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
                    base.Dispose(true);
                }
            }
            else
            {
                // On the disposing-false path the native block is not freed here; only the base
                // runs.
                base.Dispose(false);
            }
        }
    }
}
