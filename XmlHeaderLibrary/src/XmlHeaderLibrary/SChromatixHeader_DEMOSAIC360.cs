/*
 * Exposes the native block held in the inherited m_chromatixData as a ChromatixDemosaic36Type
 * pointer or as a boxed IntPtr. It frees that block when Dispose runs with disposing true, before
 * base cleanup.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_DEMOSAIC360 : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Casts the address in place with no copy; writes reach the native block, and the pointer
        /// is stale after Dispose(true).
        /// </summary>
        public unsafe ChromatixDemosaic36Type* getHeaderData()
        {
            return (ChromatixDemosaic36Type*)m_chromatixData;
        }

        public override unsafe System.ValueType getManagedHeaderData()
        {
            // Returns the bare address boxed as IntPtr, not a copy of the struct.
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
                    // Sits in finally so base cleanup still runs when the delete throws.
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
