/*
 * Exposes the native block held in the inherited m_chromatixData, either as a ChromatixMF10Type
 * pointer for unsafe callers or as an IntPtr for managed ones. Dispose(true) frees the block
 * through Module1.delete before base cleanup, while Dispose(false) skips that free.
 */
using System;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    internal partial class SChromatixHeader_MF100_SWCONTROL : BaseChromatixHeader
    {

        public unsafe ChromatixMF10Type* getHeaderData()
        {
            return (ChromatixMF10Type*)m_chromatixData;
        }

        public unsafe override  System.ValueType getManagedHeaderData()
        {
            // Returned through System.ValueType, the IntPtr is boxed, so callers must cast it back
            // to IntPtr to use the address.
            IntPtr nativeData = (IntPtr)m_chromatixData;

            return nativeData;
        }

        /// <summary>
        /// Releases the native block through Module1.delete; called only from Dispose(true).
        /// </summary>
        unsafe void destroyHeader()
        {
            Module1.delete(m_chromatixData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
               try
               {
                  // Runs inside try so base.Dispose still runs even if the native delete throws.
                  destroyHeader();
               }
               finally
               {  
                  base.Dispose(disposing);
               }
            }
            else
            {
                base.Dispose(disposing);
            }
        }
        
        private int m_numModes;
    }
}
