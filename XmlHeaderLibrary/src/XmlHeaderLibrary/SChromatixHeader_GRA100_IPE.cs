/*
 * Gives typed and boxed access to a native ChromatixGRA10Type block held in the base field
 * m_chromatixData, and frees that block through Module1.delete when disposed explicitly.
 */
using System;

using System.Xml.Serialization;
using System.Xml.Schema;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    internal partial class SChromatixHeader_GRA100_IPE : BaseChromatixHeader
    {
 
        /// <summary>
        /// Casts the base pointer without copying or checking, so the result is valid only until
        /// Dispose(true) frees the block.
        /// </summary>
        public unsafe ChromatixGRA10Type* getHeaderData() { return (ChromatixGRA10Type*)m_chromatixData; }

        public unsafe override System.ValueType getManagedHeaderData()
        {
            IntPtr stuff = new IntPtr(m_chromatixData);
            // Boxes the address, not the struct, so callers receive an IntPtr into native memory.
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
                // The finally makes base.Dispose(true) run even if the native delete throws.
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
