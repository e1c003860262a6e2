/*
 * Exposes the native block in the inherited m_chromatixData as a ChromatixGIC30Type pointer or as
 * a boxed IntPtr. It releases that block when Dispose runs with disposing true, then runs base
 * cleanup.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_GIC300_BPS : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Reinterprets the address in place with no copy; it is invalid once Dispose(true) has
        /// run.
        /// </summary>
        public unsafe ChromatixGIC30Type* getHeaderData()
        {
            return (ChromatixGIC30Type*)m_chromatixData;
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
                    // Placed in finally so base cleanup runs even if the delete throws.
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
