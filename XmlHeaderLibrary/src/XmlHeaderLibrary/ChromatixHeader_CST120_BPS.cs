/*
 * Gives typed and boxed access to the native ChromatixCST12Type block at m_chromatixData.
 * Dispose(true) releases the block through deleteData, then disposes the base.
 */
using System;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    #region CST_1_2_0 01.00.0

    class ChromatixHeader_CST120_BPS : BaseChromatixHeader
    {
        /// <summary>
        /// Passes the block to Module1.delete. Only Dispose(true) calls this, inside a try, so the
        /// base disposal follows even on failure.
        /// </summary>
        unsafe void deleteData()
        {
            Module1.delete(m_chromatixData);
        }

        /// <summary>
        /// A plain cast with no copy or null check, valid until deleteData has run.
        /// </summary>
        public unsafe ChromatixCST12Type* getHeaderData()
        {
            return (ChromatixCST12Type*)m_chromatixData;
        }

        /// <summary>
        /// Boxes the address, not the struct, so unboxing to IntPtr reaches the same native block.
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
                // The finally guarantees base.Dispose(true) after the release attempt. With
                // disposing false, no native memory is freed here.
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

    #endregion CST_1_2_0 01.00.0
}
