/*
 * Exposes the native block held in the inherited m_chromatixData as a ChromatixBLS12Type pointer
 * or as a boxed IntPtr. It frees that block only when Dispose is called with disposing true,
 * before base cleanup.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_BLS120_BPS : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Reinterprets the address in place; no copy is made, and the pointer is stale after
        /// Dispose(true).
        /// </summary>
        public unsafe ChromatixBLS12Type* getHeaderData()
        {
            return (ChromatixBLS12Type*)m_chromatixData;
        }

        public override unsafe System.ValueType getManagedHeaderData()
        {
            // Boxes the bare address as IntPtr for code that cannot hold pointers.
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
                // With disposing false this class frees nothing itself; only the base runs.
                base.Dispose(false);
            }
        }
    }
}
