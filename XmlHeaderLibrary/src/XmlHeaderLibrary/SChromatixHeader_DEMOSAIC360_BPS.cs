/*
 * Gives typed and untyped access to the native block in the inherited m_chromatixData, as a
 * ChromatixDemosaic36Type pointer or a boxed IntPtr. It releases that block on Dispose(true), then
 * runs base cleanup.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_DEMOSAIC360_BPS : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Reinterprets the stored address without copying; the pointer must not be used after
        /// Dispose(true).
        /// </summary>
        public unsafe ChromatixDemosaic36Type* getHeaderData()
        {
            return (ChromatixDemosaic36Type*)m_chromatixData;
        }

        public override unsafe System.ValueType getManagedHeaderData()
        {
            // Boxes the address as IntPtr so code without unsafe blocks can carry it.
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
                // On the disposing-false path this class frees nothing itself; only the base runs.
                base.Dispose(false);
            }
        }
    }
}
