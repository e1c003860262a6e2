/*
 * Exposes the native block in the inherited m_chromatixData as a ChromatixLUT2D10Type pointer or
 * as a boxed IntPtr. It frees that block when Dispose runs with disposing true, before base
 * cleanup.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_LUT2D100_IPE : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Casts the stored address in place with no copy, so the pointer dangles after
        /// Dispose(true).
        /// </summary>
        public unsafe ChromatixLUT2D10Type* getHeaderData()
        {
            return (ChromatixLUT2D10Type*)m_chromatixData;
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
                    // Placed in finally so base cleanup still runs if the delete throws.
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
