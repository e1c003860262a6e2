/*
 * Gives typed and boxed access to a native ChromatixASF30Type block held in m_chromatixData, and
 * frees it through Module1.delete when disposed explicitly.
 */
using System;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    internal partial class SChromatixHeader_ASF300_IPE : BaseChromatixHeader
    {
        /// <summary>
        /// Casts the base pointer without copying or checking; the pointer dangles once
        /// Dispose(true) frees the block.
        /// </summary>
        public unsafe ChromatixASF30Type* getHeaderData() { return (ChromatixASF30Type*)m_chromatixData; }

        public unsafe override System.ValueType getManagedHeaderData()
        {
            IntPtr stuff = new IntPtr(m_chromatixData);
            // Boxes the address itself rather than the struct, so the caller gets an IntPtr into
            // native memory.
            ValueType retVal = (ValueType)stuff;
            return retVal;
        }


        private int m_numModes;
        
        /// <summary>
        /// Releases the native block through Module1.delete; called only from Dispose(true).
        /// </summary>
        unsafe void ReleaseHeaderData()
        {
            Module1.delete(m_chromatixData);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally makes base cleanup run even when the native delete throws.
                try
                {
                    ReleaseHeaderData();
                }
                finally
                {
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
