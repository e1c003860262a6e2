/*
 * Exposes the native block in the inherited m_chromatixData as a ChromatixCC12Type pointer or as a
 * boxed IntPtr. It frees that block on Dispose(true) and then runs base cleanup.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_CC120 : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Casts the stored address in place with no copy; writes go straight to the native block,
        /// and it is stale after Dispose(true).
        /// </summary>
        public unsafe ChromatixCC12Type* getHeaderData()
        {
            return (ChromatixCC12Type*)m_chromatixData;
        }

        public override unsafe System.ValueType getManagedHeaderData()
        {
            // Boxes the address as IntPtr, the form the ValueType override returns.
            return (IntPtr)(m_chromatixData);
        }

        /// <summary>
        /// Releases the native block through Module1.delete; called only from Dispose(true).
        /// </summary>
        unsafe void deleteChromatixData()
        {
            Module1.delete(m_chromatixData);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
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
                    // In finally, so base cleanup runs even when the native delete throws.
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
