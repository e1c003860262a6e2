using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_HNR100_BPS : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Reinterprets the stored address as ChromatixHNR10Type without copying; the pointer is
        /// only valid until Dispose(true) frees the block.
        /// </summary>
        public unsafe ChromatixHNR10Type* getHeaderData()
        {
            return (ChromatixHNR10Type*)m_chromatixData;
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
                // Native data is not freed on the finalizer path.
                base.Dispose(false);
            }
        }
    }
}
