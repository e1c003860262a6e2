using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_PDPC200_BPS : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Typed view, not a copy; writes reach the native block directly, and the pointer is
        /// invalid once Dispose(true) frees it.
        /// </summary>
        public unsafe ChromatixPDPC20Type* getHeaderData()
        {
            return (ChromatixPDPC20Type*)m_chromatixData;
        }

        public override unsafe System.ValueType getManagedHeaderData()
        {
            return (IntPtr)(m_chromatixData);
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
                // Finalizer path leaves the native block alone.
                base.Dispose(false);
            }
        }
    }
}
