/*
 * Exposes the native block held in the inherited m_chromatixData as a ChromatixHDR22Type pointer
 * or as a boxed IntPtr. It releases that block on Dispose(true), then runs base cleanup.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_HDR220_BPS : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Reinterprets the address without copying; writes change the native block, and the
        /// pointer dangles after Dispose(true).
        /// </summary>
        public unsafe ChromatixHDR22Type* getHeaderData()
        {
            return (ChromatixHDR22Type*)m_chromatixData;
        }

        public override unsafe System.ValueType getManagedHeaderData()
        {
            // Returns the bare address boxed as IntPtr, not a struct copy.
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
                // When disposing is false the native block is left alone here and only the base
                // runs.
                base.Dispose(false);
            }
        }
    }
}
