using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_DEMOSAIC360 : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Reinterprets the stored address as ChromatixDemosaic36Type without copying; writes
        /// through it change the native block, which Dispose(true) frees.
        /// </summary>
        public unsafe ChromatixDemosaic36Type* getHeaderData()
        {
            return (ChromatixDemosaic36Type*)m_chromatixData;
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
                // No native delete on the finalizer path.
                base.Dispose(false);
            }
        }
    }
}
