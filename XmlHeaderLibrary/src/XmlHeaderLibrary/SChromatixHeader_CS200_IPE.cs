/*
 * Exposes the native block held in the inherited m_chromatixData as a ChromatixCS20Type pointer or
 * as a boxed IntPtr. It frees that block on Dispose(true) and then runs base cleanup.
 */
using System;
using System.Runtime.InteropServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_CS200_IPE : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Reinterprets the address in place; no copy is made, and it is invalid after
        /// Dispose(true).
        /// </summary>
        public unsafe ChromatixCS20Type* getHeaderData()
        {
            return (ChromatixCS20Type*)m_chromatixData;
        }

        public override unsafe System.ValueType getManagedHeaderData()
        {
            // Boxes the address as IntPtr for code that cannot hold pointers.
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
                    // In finally, so base cleanup happens even if the native delete throws.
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
