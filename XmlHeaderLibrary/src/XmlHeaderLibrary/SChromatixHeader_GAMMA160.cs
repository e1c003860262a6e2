/*
 * Exposes the native block held in the inherited m_chromatixData as a ChromatixGamma16Type pointer
 * or as a boxed IntPtr. It releases that block on Dispose(true), then runs base cleanup.
 */
using System;
using System.Runtime.InteropServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_GAMMA160 : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Reinterprets the address without copying; the pointer must not be used after
        /// Dispose(true).
        /// </summary>
        public unsafe ChromatixGamma16Type* getHeaderData()
        {
            return (ChromatixGamma16Type*)m_chromatixData;
        }

        public override unsafe System.ValueType getManagedHeaderData()
        {
            // Boxes the bare address as IntPtr for callers that cannot use pointers.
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
