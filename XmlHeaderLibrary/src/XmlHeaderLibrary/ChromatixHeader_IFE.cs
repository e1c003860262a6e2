/*
 * Fourteen mapper classes each own one native chromatix buffer held in the inherited
 * m_chromatixData and expose it two ways: getHeaderData reinterprets it as a typed pointer to the
 * matching native struct, and getManagedHeaderData boxes the same address as an IntPtr. Neither
 * copies data, so both views refer to the buffer until it is released. On explicit disposal each
 * mapper passes the buffer to Module1.delete and then, even if that throws, runs the base
 * disposal; the finalizer path runs only the base disposal. Each class suffix drops its trailing
 * zero to name its struct, for example ABF340 gives ChromatixABF34Type.
 */
using System;
using System.Runtime.ExceptionServices;
using CHROMATIX_SM_A515F_CORE_PARSE;

// Mainline IFE mappers that XmlMapperFactory.createHeaderMapper_main names. Each is built like
// its BPS and secondary neighbours; mapHeaderData comes from BaseChromatixHeader.
namespace XmlHeaderLibrary
{
    /// <summary>
    /// The class owns the buffer in m_chromatixData and releases it in Dispose, so callers must not
    /// free that address themselves or use it after disposal.
    /// </summary>
    class ChromatixHeader_ABF340 : BaseChromatixHeader
    {
        /// <summary>
        /// Returns m_chromatixData cast to ChromatixABF34Type* with no null check and no copy; the
        /// pointer is good only until Dispose(true) has run deleteData.
        /// </summary>
        public unsafe ChromatixABF34Type* getHeaderData()
        {
            return (ChromatixABF34Type*)m_chromatixData;
        }

        public override unsafe ValueType getManagedHeaderData()
        {
            // The casts box the address, not the struct contents, so a caller must unbox the
            // result as IntPtr; the box holds a copy of the address and must not be used once the
            // mapper is disposed.
            return (ValueType)(IntPtr)m_chromatixData;
        }

        /// <summary>
        /// This is called here only from Dispose(true), so the buffer is never passed to
        /// Module1.delete from the finalizer path.
        /// </summary>
        unsafe void deleteData()
        {
            Module1.delete(m_chromatixData);
        }

        /// <summary>
        /// The attribute lets corrupted-state exceptions raised during the native delete, such as
        /// access violations, reach this method's exception handling instead of bypassing it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // disposing is true for an explicit Dispose call and false from a finalizer, and only
            // the explicit path touches the native buffer.
            if (disposing)
            {
                // The try/finally makes base.Dispose(true) run even when deleteData throws, so
                // base state is torn down either way and the exception still propagates.
                try
                {
                    deleteData();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }

    /// <summary>
    /// This has the same shape as ChromatixHeader_ABF340, with ChromatixPedestal13Type as the
    /// pointee; only the pointer type differs, so any change to the disposal pattern has to be made
    /// in every mapper alike.
    /// </summary>
    class ChromatixHeader_PED130 : BaseChromatixHeader
    {
        public unsafe ChromatixPedestal13Type* getHeaderData()
        {
            return (ChromatixPedestal13Type*)m_chromatixData;
        }

        public override unsafe ValueType getManagedHeaderData()
        {
            return (ValueType)(IntPtr)m_chromatixData;
        }

        unsafe void deleteData()
        {
            Module1.delete(m_chromatixData);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    deleteData();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }

    /// <summary>
    /// LINEAR330 pairs with ChromatixL33Type: the struct name shortens the word, but the 330 to 33
    /// digit rule still holds.
    /// </summary>
    class ChromatixHeader_LINEAR330 : BaseChromatixHeader
    {
        public unsafe ChromatixL33Type* getHeaderData()
        {
            return (ChromatixL33Type*)m_chromatixData;
        }

        public override unsafe ValueType getManagedHeaderData()
        {
            return (ValueType)(IntPtr)m_chromatixData;
        }

        unsafe void deleteData()
        {
            Module1.delete(m_chromatixData);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    deleteData();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }

    /// <summary>
    /// PDPC100 pairs with ChromatixPDPC10Type, and no mapper in this file uses the PDPC20 struct.
    /// </summary>
    class ChromatixHeader_PDPC100 : BaseChromatixHeader
    {
        public unsafe ChromatixPDPC10Type* getHeaderData()
        {
            return (ChromatixPDPC10Type*)m_chromatixData;
        }

        public override unsafe ValueType getManagedHeaderData()
        {
            return (ValueType)(IntPtr)m_chromatixData;
        }

        unsafe void deleteData()
        {
            Module1.delete(m_chromatixData);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    deleteData();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }

    /// <summary>
    /// HDR220 pairs with ChromatixHDR22Type; everything else matches ABF340 line for line.
    /// </summary>
    class ChromatixHeader_HDR220 : BaseChromatixHeader
    {
        public unsafe ChromatixHDR22Type* getHeaderData()
        {
            return (ChromatixHDR22Type*)m_chromatixData;
        }

        public override unsafe ValueType getManagedHeaderData()
        {
            return (ValueType)(IntPtr)m_chromatixData;
        }

        unsafe void deleteData()
        {
            Module1.delete(m_chromatixData);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    deleteData();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }

    /// <summary>
    /// DEMUX130 pairs with ChromatixDemux13Type.
    /// </summary>
    class ChromatixHeader_DEMUX130 : BaseChromatixHeader
    {
        public unsafe ChromatixDemux13Type* getHeaderData()
        {
            return (ChromatixDemux13Type*)m_chromatixData;
        }

        public override unsafe ValueType getManagedHeaderData()
        {
            return (ValueType)(IntPtr)m_chromatixData;
        }

        unsafe void deleteData()
        {
            Module1.delete(m_chromatixData);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    deleteData();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }

    /// <summary>
    /// BPCBCC500 drops one zero to give ChromatixBPCBCC50Type, the same rule the three-digit
    /// suffixes follow.
    /// </summary>
    class ChromatixHeader_BPCBCC500 : BaseChromatixHeader
    {
        public unsafe ChromatixBPCBCC50Type* getHeaderData()
        {
            return (ChromatixBPCBCC50Type*)m_chromatixData;
        }

        public override unsafe ValueType getManagedHeaderData()
        {
            return (ValueType)(IntPtr)m_chromatixData;
        }

        unsafe void deleteData()
        {
            Module1.delete(m_chromatixData);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    deleteData();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }

    /// <summary>
    /// BLS120 pairs with ChromatixBLS12Type.
    /// </summary>
    class ChromatixHeader_BLS120 : BaseChromatixHeader
    {
        public unsafe ChromatixBLS12Type* getHeaderData()
        {
            return (ChromatixBLS12Type*)m_chromatixData;
        }

        public override unsafe ValueType getManagedHeaderData()
        {
            return (ValueType)(IntPtr)m_chromatixData;
        }

        unsafe void deleteData()
        {
            Module1.delete(m_chromatixData);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    deleteData();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }

    /// <summary>
    /// ROLLOFF340 pairs with ChromatixRolloff34Type; otherwise it matches ABF340 line for line.
    /// </summary>
    class ChromatixHeader_ROLLOFF340 : BaseChromatixHeader
    {
        public unsafe ChromatixRolloff34Type* getHeaderData()
        {
            // This is a plain reinterpretation of the stored address, so a null m_chromatixData
            // yields a null ChromatixRolloff34Type*.
            return (ChromatixRolloff34Type*)m_chromatixData;
        }

        public override unsafe ValueType getManagedHeaderData()
        {
            return (ValueType)(IntPtr)m_chromatixData;
        }

        unsafe void deleteData()
        {
            Module1.delete(m_chromatixData);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    deleteData();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }

    /// <summary>
    /// DEMOSAIC360 pairs with ChromatixDemosaic36Type.
    /// </summary>
    class ChromatixHeader_DEMOSAIC360 : BaseChromatixHeader
    {
        public unsafe ChromatixDemosaic36Type* getHeaderData()
        {
            return (ChromatixDemosaic36Type*)m_chromatixData;
        }

        public override unsafe ValueType getManagedHeaderData()
        {
            return (ValueType)(IntPtr)m_chromatixData;
        }

        unsafe void deleteData()
        {
            Module1.delete(m_chromatixData);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    deleteData();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }

    /// <summary>
    /// CC120 uses ChromatixCC12Type, not the CC13 struct, so code that expects ChromatixCC13Type*
    /// needs an explicit cast to take its pointer.
    /// </summary>
    class ChromatixHeader_CC120 : BaseChromatixHeader
    {
        public unsafe ChromatixCC12Type* getHeaderData()
        {
            return (ChromatixCC12Type*)m_chromatixData;
        }

        public override unsafe ValueType getManagedHeaderData()
        {
            return (ValueType)(IntPtr)m_chromatixData;
        }

        unsafe void deleteData()
        {
            Module1.delete(m_chromatixData);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    deleteData();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }

    /// <summary>
    /// GTM100 pairs with ChromatixGTM10Type.
    /// </summary>
    class ChromatixHeader_GTM100 : BaseChromatixHeader
    {
        public unsafe ChromatixGTM10Type* getHeaderData()
        {
            return (ChromatixGTM10Type*)m_chromatixData;
        }

        public override unsafe ValueType getManagedHeaderData()
        {
            return (ValueType)(IntPtr)m_chromatixData;
        }

        unsafe void deleteData()
        {
            Module1.delete(m_chromatixData);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    deleteData();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }

    /// <summary>
    /// GAMMA160 uses ChromatixGamma16Type, and no mapper in this file uses the Gamma15 struct.
    /// </summary>
    class ChromatixHeader_GAMMA160 : BaseChromatixHeader
    {
        public unsafe ChromatixGamma16Type* getHeaderData()
        {
            return (ChromatixGamma16Type*)m_chromatixData;
        }

        public override unsafe ValueType getManagedHeaderData()
        {
            return (ValueType)(IntPtr)m_chromatixData;
        }

        unsafe void deleteData()
        {
            Module1.delete(m_chromatixData);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    deleteData();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }

    /// <summary>
    /// CST120 pairs with ChromatixCST12Type; as with every mapper here, if only the finalizer runs,
    /// this class never calls Module1.delete.
    /// </summary>
    class ChromatixHeader_CST120 : BaseChromatixHeader
    {
        public unsafe ChromatixCST12Type* getHeaderData()
        {
            return (ChromatixCST12Type*)m_chromatixData;
        }

        public override unsafe ValueType getManagedHeaderData()
        {
            // This returns the same address as getHeaderData, so the typed and boxed views always
            // agree.
            return (ValueType)(IntPtr)m_chromatixData;
        }

        unsafe void deleteData()
        {
            Module1.delete(m_chromatixData);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    deleteData();
                }
                finally
                {
                    // Base disposal comes last, after the native buffer has been handed back.
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
