/*
 * Exposes the native block in the inherited m_chromatixData as a ChromatixDS4Type pointer or as a
 * boxed IntPtr. It frees that block on Dispose(true) and then runs base cleanup.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_DS4v100 : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Casts the stored address without copying, so the pointer is invalid once Dispose(true)
        /// has freed the block.
        /// </summary>
        public unsafe ChromatixDS4Type* getHeaderData()
        {
            return (ChromatixDS4Type*)m_chromatixData;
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
                    // In finally, so base cleanup runs even if the native delete throws.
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
