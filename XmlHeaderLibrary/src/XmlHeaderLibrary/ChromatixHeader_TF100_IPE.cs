/*
 * Wraps the native ChromatixTF10Type block at m_chromatixData, exposing it typed or as a boxed
 * IntPtr. Dispose(true) frees it via deleteData before running the base disposal.
 */
using System;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    #region Tf100

    partial class ChromatixHeader_TF100_IPE : BaseChromatixHeader
    {
        int m_numModes;

        /// <summary>
        /// A direct cast of the stored address with no copy or null check. It is usable until
        /// Dispose(true) hands the block to Module1.delete.
        /// </summary>
        public unsafe ChromatixTF10Type* getHeaderData()
        {
            return (ChromatixTF10Type*)m_chromatixData;
        }

        /// <summary>
        /// Boxes the raw address rather than the struct, so the returned value refers to the native
        /// block.
        /// </summary>
        public override unsafe ValueType getManagedHeaderData()
        {
            return (ValueType)(IntPtr)m_chromatixData;
        }

        /// <summary>
        /// Releases the native block through Module1.delete; called only from Dispose(true).
        /// </summary>
        unsafe void deleteData()
        {
            Module1.delete(m_chromatixData);
        }

        #region IDisposable
        // Protected implementation of Dispose pattern.
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally guarantees base.Dispose(true) whatever the native release does. When
                // disposing is false, nothing is freed here.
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

    #endregion Tf100
}
