using System;
using System.Runtime.ExceptionServices;

namespace XmlHeaderLibrary
{
    #region CS200 02.00.00

    partial class ChromatixHeader_CS200_IPE : BaseChromatixHeader
    {
        int m_numModes;

        /// <summary>
        /// Views the shared native block as the CS20 layout; the pointer dangles once Dispose frees
        /// it.
        /// </summary>
        public unsafe ChromatixCS20Type* getHeaderData()
        {
            return (ChromatixCS20Type*)m_chromatixData;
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

    #endregion CS200 02.00.00
}
