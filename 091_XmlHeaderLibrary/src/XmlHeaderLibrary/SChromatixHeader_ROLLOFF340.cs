using System;
using System.Runtime.InteropServices;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_ROLLOFF340 : BaseChromatixHeader
    {
        private int m_numModes;

        public unsafe ChromatixRolloff34Type* getHeaderData()
        {
            return (ChromatixRolloff34Type*)m_chromatixData;
        }

        public override unsafe System.ValueType getManagedHeaderData()
        {
            return (IntPtr)(m_chromatixData);
        }

        /// <summary>
        /// Explicit disposal deletes the native block, then runs base.Dispose(true) in finally so
        /// base cleanup still happens if that delete throws.
        /// </summary>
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
                    base.Dispose(true);
                }
            }
            else
            {
                // Finalizer path skips the native delete.
                base.Dispose(false);
            }
        }
    }
}
