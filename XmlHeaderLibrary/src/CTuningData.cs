/*
 * Loads header data for several pipeline modules from XML schema and data files, on request.
 * getXmlData maps a request string to a HeaderType and one per-module field. If that field is
 * already set, it is returned as is. Otherwise a parser handler is created, the files are parsed,
 * and the header data is read back from that handler. Init creates the factories, and Reset and
 * Dispose clear the fields and handlers.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

using XmlHeaderLibrary;

public partial class CTuningData : CBaseTuningData
{
    // IFE module header data
    protected object m_ifeXmlData;
    // BPS module header data
    protected object m_bpsXmlData;
    // IPE module header data
    protected object m_ipeXmlData;
    // SWCONTROL module header data
    protected object m_swcontrolXmlData;
    // BPS CC module header data
    protected object m_bpsCcXmlData;
    // IPE CC module header data
    protected object m_ipeCcXmlData;
    // IPE GAMMA module header data
    protected object m_ipeGammaXmlData;
    // IPE 2DLUT module header data
    protected object m_ipe2DLutXmlData;
    // IPE LRME module header data
    protected object m_ipeLrmeXmlData;

    // Xml Module Data Pointer
    protected unsafe void** mModuleData;

    /// <summary>
    /// Drops the cached header data of every pipeline and disposes the parser and mapper handlers,
    /// so the next getXmlData call parses its files again.
    /// </summary>
    private void Reset()
    {
        m_ifeXmlData = null;
        m_bpsXmlData = null;
        m_ipeXmlData = null;
        m_swcontrolXmlData = null;
        m_bpsCcXmlData = null;
        m_ipeCcXmlData = null;
        m_ipeGammaXmlData = null;
        m_ipe2DLutXmlData = null;
        m_ipeLrmeXmlData = null;
        resetHandlerList();
    }

    /// <summary>
    /// Only forwards to Reset, and is the one entry point Dispose uses for clearing state.
    /// </summary>
    private void ResetTuningData()
    {
        Reset();
    }


    /// <summary>
    /// Creates the parser and mapper factories kept in base-class fields. It cannot fail and always
    /// returns true, marshaled as a single byte.
    /// </summary>
    [return: MarshalAsAttribute(UnmanagedType.U1)]
    public bool Init()
    {
        m_xmlParserFactory = new XmlParserFactory();
        m_xmlMapperFactory = new XmlMapperFactory();

        return true;
    }

    /// <summary>
    /// A null result means either an unknown pipeline string or a failure in handler creation,
    /// parsing or reading; each failure is also written to the console.
    /// </summary>
    public object getXmlData(string schemaFileName, string dataFileName, string pipeline, [MarshalAsAttribute(UnmanagedType.U1)] bool isMainline, [MarshalAsAttribute(UnmanagedType.U1)] bool bValidation)
    {
        object xmlData;
        HeaderType? e;
        // string.CompareTo is culture-sensitive and case-sensitive, so a request such as
        // "GET_IFE_DATA" matches no branch and returns null before any file is read.
        if (0 == pipeline.CompareTo("get_ife_data"))
        {
            e = HeaderType.IFE_MODULELIST;
            xmlData = m_ifeXmlData;
        }
        else if (0 == pipeline.CompareTo("get_bps_data"))
        {
            e = HeaderType.BPS_MODULELIST;
            xmlData = m_bpsXmlData;
        }
        else if (0 == pipeline.CompareTo("get_ipe_data"))
        {
            e = HeaderType.IPE_MODULELIST;
            xmlData = m_ipeXmlData;
        }
        else if (0 == pipeline.CompareTo("get_swcontrol_data"))
        {
            e = HeaderType.SWCONTROL_MODULELIST;
            xmlData = m_swcontrolXmlData;
        }
        else if (0 == pipeline.CompareTo("get_bps_cc_data"))
        {
            e = HeaderType.CC_V13_BPS_MODULE;
            xmlData = m_bpsCcXmlData;
        }
        else if (0 == pipeline.CompareTo("get_ipe_cc_data"))
        {
            e = HeaderType.CC_V13_IPE_MODULE;
            xmlData = m_ipeCcXmlData;
        }
        else if (0 == pipeline.CompareTo("get_ipe_gamma_data"))
        {
            e = HeaderType.GAMMA_V15_IPE_MODULE;
            xmlData = m_ipeGammaXmlData;
        }
        else if (0 == pipeline.CompareTo("get_ipe_2dlut_data"))
        {
            e = HeaderType.LUT2D_V10_IPE_MODULE;
            xmlData = m_ipe2DLutXmlData;
        }
        else if (0 == pipeline.CompareTo("get_ipe_lrme_data"))
        {
            e = HeaderType.LRME_V10_IPE_MODULE;
            xmlData = m_ipeLrmeXmlData;
        }
        else
        {
            return null;
        }

        // xml module data is already loaded
        if (xmlData != null)
        {
            return xmlData;
        }

        // Every branch that reaches here has assigned e, so the cast from the nullable cannot
        // throw.
        object xmlParserHandler = createXmlParserHandler((HeaderType)e, isMainline);
        if (xmlParserHandler == null)
        {
            Console.WriteLine("Error: Cannot create xml parser handler\n");
            return null;
        }

        if (!parseHeaderData(xmlParserHandler, schemaFileName, dataFileName, bValidation))
        {
            Console.WriteLine("Error: Cannot parse xml header data with schema {0} data {1}\n", schemaFileName, dataFileName);
            return null;
        }
        // The data is read from the same handler that parsed the files.
        object xmlModuleData = getXmlHeaderData(xmlParserHandler);
        if (xmlModuleData == null)
        {
            Console.WriteLine("Error: Cannot get xml header data\n");
            return null;
        }

        return xmlModuleData;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                ResetTuningData();
                // The return skips the final base call, but the finally block still runs
                // base.Dispose. Base is therefore disposed once, even if ResetTuningData throws.
                return;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        // With disposing false, the fields and handlers are left untouched and only base.Dispose
        // runs.
        base.Dispose(disposing);
    }
}
