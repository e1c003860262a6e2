/*
 * Exposes the native block held in the inherited m_chromatixData as a ChromatixL34Type pointer or
 * as a boxed IntPtr. It frees that block on Dispose(true) and then runs base cleanup.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_LINEAR340_BPS : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Casts the stored address without copying, so the pointer is stale after Dispose(true).
        /// </summary>
        public unsafe ChromatixL34Type* getHeaderData()
        {
            return (ChromatixL34Type*)m_chromatixData;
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
                    base.Dispose(true);
                }
            }
            else
            {
                // With disposing false this class frees nothing itself and calls only the base.
                base.Dispose(false);
            }
        }
    }
}
