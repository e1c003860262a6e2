/*
 * Gives typed and untyped access to the native block in the inherited m_chromatixData, as a
 * ChromatixCC13Type pointer or a boxed IntPtr. It releases that block on Dispose(true) before base
 * cleanup.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_CC130_BPS : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Reinterprets the address without copying; the pointer is invalid once Dispose(true) has
        /// run.
        /// </summary>
        public unsafe ChromatixCC13Type* getHeaderData()
        {
            return (ChromatixCC13Type*)m_chromatixData;
        }

        public override unsafe System.ValueType getManagedHeaderData()
        {
            // Boxes the bare address as IntPtr for callers that cannot use pointer types.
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
                // When disposing is false this class leaves the native block alone and calls only
                // the base.
                base.Dispose(false);
            }
        }
    }
}
