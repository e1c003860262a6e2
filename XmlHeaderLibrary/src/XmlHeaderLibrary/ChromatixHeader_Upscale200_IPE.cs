/*
 * Wraps the native ChromatixUpScale20Type block at m_chromatixData, giving typed or boxed access,
 * and fills one field of a mode struct from a parsed region entry. Dispose(true) frees the block
 * through deleteData, then disposes the base.
 */
using System;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

namespace XmlHeaderLibrary
{
    #region UpScale200 02.00.00

    partial class ChromatixHeader_UPSCALE200_IPE : BaseChromatixHeader
    {
        int m_numModes;

        /// <summary>
        /// Casts m_chromatixData with no copy and no null check. It is usable only until
        /// Dispose(true) hands the block to Module1.delete.
        /// </summary>
        public unsafe ChromatixUpScale20Type* getHeaderData()
        {
            return (ChromatixUpScale20Type*)m_chromatixData;
        }

        /// <summary>
        /// Boxes the address as IntPtr rather than the struct, so unboxing reaches the same native
        /// block.
        /// </summary>
        public override unsafe ValueType getManagedHeaderData()
        {
            return (ValueType)(IntPtr)m_chromatixData;
        }

        /// <summary>
        /// Writes through outData, so the caller must pass a pointer to live, writable
        /// ChromatixUpScale20ModType memory.
        /// </summary>
        unsafe bool mapUpscaleRgnData(ChromatixUpScale20ModType* outData, xmlheader_fensalix_ipe_main.upscale20_rgn_dataType h)
        {
            // Only sharpnessLevel is set from the entry's sharp_factor; other fields of outData
            // keep whatever they held.
            outData->sharpnessLevel = h.sharp_factor.Value;

            // Returns true on every path, so a caller cannot use the result to detect a failed
            // mapping.
            return true;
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
                // The finally makes base.Dispose(true) run even if the native release throws. The
                // false path frees nothing here.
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

    #endregion UpScale200 02.00.00
}
