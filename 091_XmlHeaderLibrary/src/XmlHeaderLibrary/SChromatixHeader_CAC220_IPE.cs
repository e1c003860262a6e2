using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace XmlHeaderLibrary
{
    partial class SChromatixHeader_CAC220_IPE : BaseChromatixHeader
    {
        private int m_numModes;

        /// <summary>
        /// Typed view of the native block without copying; writes go straight to native memory, and
        /// it is invalid after Dispose(true).
        /// </summary>
        public unsafe ChromatixCAC22Type* getHeaderData()
        {
            return (ChromatixCAC22Type*)m_chromatixData;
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
