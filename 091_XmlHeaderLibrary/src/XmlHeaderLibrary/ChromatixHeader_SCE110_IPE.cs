using System;
using System.Runtime.ExceptionServices;

namespace XmlHeaderLibrary
{
    #region SCE110 01.00.05

    partial class ChromatixHeader_SCE110_IPE : BaseChromatixHeader
    {
        int m_numModes;

        /// <summary>
        /// Views the shared native block as the SCE11 layout; the pointer dangles once Dispose
        /// frees it.
        /// </summary>
        public unsafe ChromatixSCE11Type* getHeaderData()
        {
            return (ChromatixSCE11Type*)m_chromatixData;
        }

        /// <summary>
        /// Boxes only the address, never a copy of the block.
        /// </summary>
        public override unsafe ValueType getManagedHeaderData()
        {
            return (ValueType)(IntPtr)m_chromatixData;
        }

        #region IDisposable
        // Protected implementation of Dispose pattern.
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally makes base.Dispose(true) run even if deleteData throws.
                try
                {
                    deleteData();
                }
                finally
                {
                    //dispose managed resources
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
        #endregion
    }

    #endregion SCE110 01.00.05
}
