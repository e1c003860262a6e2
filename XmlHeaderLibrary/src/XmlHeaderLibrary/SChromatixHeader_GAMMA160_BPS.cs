/*
 * Gives typed and untyped access to the native block in the inherited m_chromatixData, as a
 * ChromatixGamma16Type pointer or a boxed IntPtr. It frees that block on Dispose(true) before base
 * cleanup.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_GAMMA160_BPS : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Casts the stored address without copying, so writes reach the native block and the
        /// pointer dangles after Dispose(true).
        /// </summary>
        public unsafe ChromatixGamma16Type* getHeaderData()
        {
            return (ChromatixGamma16Type*)m_chromatixData;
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
                    base.Dispose(true);
                }
            }
            else
            {
                // With disposing false this class leaves the native block alone and calls only the
                // base.
                base.Dispose(false);
            }
        }
    }
}
