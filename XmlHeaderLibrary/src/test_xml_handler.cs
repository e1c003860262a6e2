/*
 * Drives checks of tuning XML header data. Each load method reads one top-level block through m_td
 * from a schema file and a data file, keeps the result in a field, and passes it to a check for
 * the main-line or second variant chosen by isMainline. Each block check looks at the block's
 * module sections, and every section whose enable fields pass is mapped through test_module_xml
 * with its HeaderType. The downscale and ICA sections are mapped with no gate. Failures are only
 * printed, and no caller looks at the return codes, so checking goes on past a module that fails.
 * m_td must be assigned before any load call, and test_deInit, reached through Dispose, releases
 * m_td and the native block in mModuleTestData.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml.XPath;

public partial class test_xml_handler : IDisposable
{
    #region mainline
    /// <summary>
    /// These are protected, so derived classes can read them. The load methods here use schemaFile
    /// and dataFile exactly as given and never prefix them with these folders.
    /// </summary>
    protected string m_schemaDataFolder;
    protected string m_testDataFolder;
    /// <summary>
    /// Every read, parse and map call goes through this object. It starts as null, so it has to be
    /// assigned before read_xml or test_module_xml runs. test_deInit disposes it and sets it back
    /// to null.
    /// </summary>
    private CTuningData m_td = null;
    /// <summary>
    /// Native pointer owned by this object. test_deInit passes it to Module1.delete once and then
    /// clears it, so a later call sees null and skips the release. Using it needs unsafe code, so
    /// the project has to allow unsafe blocks.
    /// </summary>
    private unsafe void ** mModuleTestData;
    //data type object are top data type container for each xml file
    private object m_ifeXmlData;
    private object m_bpsXmlData;
    private object m_swcontrolXmlData;
    private object m_ipeXmlData;
    /// <summary>
    /// Set by loadBPSAWBData, which maps it with CC_V13_BPS_MODULE, the same type test_bps_main
    /// uses for the cc13 section.
    /// </summary>
    private object m_bpsCcXmlData;
    /// <summary>
    /// Set only by loadIPEAWBData, from the get_ipe_cc_data tag.
    /// </summary>
    private object m_ipeCcXmlData;
    /// <summary>
    /// Both loadIPEGammaData and loadIPEAWBData write this field, so it holds whichever of the two
    /// ran last.
    /// </summary>
    private object m_ipeGammaXmlData;
    /// <summary>
    /// Set only by loadIPEAWBData, from the get_ipe_2dlut_data tag.
    /// </summary>
    private object m_ipe2DLutXmlData;
    /// <summary>
    /// Set only by loadLRMEData, from the get_ipe_lrme_data tag.
    /// </summary>
    private object m_ipeLRMEXmlData;
    /// <summary>
    /// Sets only the two folder paths; m_td and mModuleTestData keep their default of null.
    /// </summary>
    public test_xml_handler()
    {
        // This is a verbatim literal, so every backslash is stored exactly as written. The path
        // climbs two levels above the working directory before going into testdata.
        m_schemaDataFolder = @"..\\..\\testdata\\schema\\isp\\";
        m_testDataFolder = @"..\\..\\testdata\\datafile\\";
    }

    /// <summary>
    /// Releases what this object owns in a fixed order: m_td first, then the native block. Each
    /// step clears its field after releasing, so a second call, for example from test code and then
    /// again from Dispose, does nothing.
    /// </summary>
    public unsafe void test_deInit()
    {
        unsafe
        {
            // The pointer is copied before m_td is disposed, and it is the copy that decides
            // whether Module1.delete runs.
            void** tmp1 = mModuleTestData;

            // The null check lets this run on an object whose m_td was never assigned or has
            // already been released.
            if (m_td != null)
            {
                m_td.Dispose();
                m_td = null;
            }

            if (tmp1 != null)
            {
                unsafe
                {
                    // Clearing the field right after the delete stops a second call from passing
                    // the same pointer again.
                    Module1.delete(tmp1);
                    mModuleTestData = null;
                }
            }
        }
    }

    #region header handler for single dmss
    /// <summary>
    /// Reads the IFE block under the get_ife_data tag and checks it. It returns 0 whatever happens,
    /// because the result of the check is never looked at. It is the only load method that returns
    /// a value.
    /// </summary>
    public int loadIFEData(string schemaFile, string dataFile, bool isMainline, bool bValidation)
    {
        object ifeType;
        // The tag selects which block m_td extracts from the file; isMainline and bValidation are
        // passed through unchanged.
        ifeType = read_xml(schemaFile, dataFile, "get_ife_data", isMainline, bValidation);
        m_ifeXmlData = ifeType;
        

        // The cast has to match the variant. With isMainline true the object must be the main-line
        // chromatixIFEType, otherwise the second-variant one, or the cast throws
        // InvalidCastException.
        if (isMainline == true)
        {
           test_ife_main((xmlheader_fensalix_ife_main.chromatixIFEType)ifeType, isMainline, bValidation);
        }
        else
        {
           // isMainline is known to be false in this branch, so the literal false passes the same
           // value.
           test_ife_ss((xmlheader_fensalix_ife_ss.chromatixIFEType)ifeType, false,    bValidation);//second dmss

        }

        return 0;
    }

    /// <summary>
    /// Same flow as loadIFEData, applied to the BPS block under get_bps_data. The variant cast must
    /// match isMainline in the same way, and nothing is returned.
    /// </summary>
    public void loadBPSData(string schemaFile, string dataFile, bool isMainline, bool bValidation)
    {
        object bpsType;
        bpsType = read_xml(schemaFile, dataFile, "get_bps_data", isMainline, bValidation);
        m_bpsXmlData = bpsType;

        if (isMainline == true)
        {
            test_bps_main((xmlheader_fensalix_bps_main.chromatixBPSType)bpsType, isMainline, bValidation);
        }
        else
        {
            test_bps_ss((xmlheader_fensalix_bps_ss.chromatixBPSType)bpsType, false, bValidation);//second dmss
        }
    }

    /// <summary>
    /// Same flow for the IPE block under get_ipe_data: read it, store it in m_ipeXmlData, then run
    /// the check for the variant that isMainline selects.
    /// </summary>
    public void loadIPEData(string schemaFile, string dataFile, bool isMainline, bool bValidation)
    {
        object ipeType;
        ipeType = read_xml(schemaFile, dataFile, "get_ipe_data", isMainline, bValidation);
        m_ipeXmlData = ipeType;

        if (isMainline == true)
        {
            test_ipe_main((xmlheader_fensalix_ipe_main.chromatixIPEType)ipeType, isMainline, bValidation);
        }
        else
        {
            test_ipe_ss((xmlheader_fensalix_ipe_ss.chromatixIPEType)ipeType, false, bValidation);//second dmss
        }
    }

    /// <summary>
    /// Reads only the gamma block and maps it directly as GAMMA_V15_IPE_MODULE with no enable
    /// check. The gamma step inside test_ipe_main, by contrast, runs only when gamma_enable is
    /// non-zero.
    /// </summary>
    public void loadIPEGammaData(string schemaFile, string dataFile, bool isMainline, bool bValidation)
    {
        object ipeGammType;
        ipeGammType = read_xml(schemaFile, dataFile, "get_ipe_gamma_data", isMainline, bValidation);
        m_ipeGammaXmlData = ipeGammType;

        // Both branches make the same call. isMainline is true in the first branch and false in
        // the second, so each passes its current value. The object is passed uncast, so no variant
        // type check happens here.
        if (isMainline == true)
        {
            test_module_xml(isMainline, ipeGammType, HeaderType.GAMMA_V15_IPE_MODULE, false, null, null, bValidation);
        }
        else
        {
            test_module_xml(false, ipeGammType, HeaderType.GAMMA_V15_IPE_MODULE, false, null, null, bValidation);
        }
    }

    /// <summary>
    /// Reads the software-control block under get_swcontrol_data and runs the tintless, MF and
    /// tone-mapping checks for the chosen variant.
    /// </summary>
    public void loadSWControlData(string schemaFile, string dataFile, bool isMainline, bool bValidation)
    {
        object swcontrolType;
        swcontrolType = read_xml(schemaFile, dataFile, "get_swcontrol_data", isMainline, bValidation);
        m_swcontrolXmlData = swcontrolType;

        if (isMainline == true)
        {
            test_sw_main((xmlheader_fensalix_sw_main.chromatixSW_controlType)swcontrolType, isMainline, bValidation);
        }
        else
        {
            test_sw_ss((xmlheader_fensalix_sw_ss.chromatixSW_controlType)swcontrolType, false, bValidation); //second dmss
        }
    }

    /// <summary>
    /// Reads the BPS colour-correction block under get_bps_cc_data and maps it as CC_V13_BPS_MODULE
    /// without looking at its enable field.
    /// </summary>
    public void loadBPSAWBData(string schemaFile, string dataFile, bool isMainline, bool bValidation)
    {
        object bpsCcType;
        bpsCcType = read_xml(schemaFile, dataFile, "get_bps_cc_data", isMainline, bValidation);
        m_bpsCcXmlData = bpsCcType;

        // As in loadIPEGammaData, both branches pass the current value of isMainline.
        if (isMainline == true)
        {
            test_module_xml(isMainline, bpsCcType, HeaderType.CC_V13_BPS_MODULE, false, null, null, bValidation);
        }
        else
        {
            test_module_xml(false, bpsCcType, HeaderType.CC_V13_BPS_MODULE, false, null, null, bValidation);
        }
    }

    /// <summary>
    /// Reads three blocks from the same schema and data file: cc, gamma and 2D LUT. Each uses its
    /// own read_xml call, so the existence checks and m_td.getXmlData run three times. All three
    /// are mapped with no enable check, in the order cc, gamma, 2D LUT.
    /// </summary>
    public void loadIPEAWBData(string schemaFile, string dataFile, bool isMainline, bool bValidation)
    {
        object ipeCcType, ipeGammType;
        object ipe2dlutType;
        ipeCcType = read_xml(schemaFile, dataFile, "get_ipe_cc_data", isMainline, bValidation);
        m_ipeCcXmlData = ipeCcType;

        ipeGammType = read_xml(schemaFile, dataFile, "get_ipe_gamma_data", isMainline, bValidation);
        // This overwrites whatever loadIPEGammaData stored earlier.
        m_ipeGammaXmlData = ipeGammType;

        ipe2dlutType = read_xml(schemaFile, dataFile, "get_ipe_2dlut_data", isMainline, bValidation);
        m_ipe2DLutXmlData = ipe2dlutType;

        // Before mapping, the gamma and 2D LUT objects are cast to the variant's types, so a wrong
        // variant throws InvalidCastException here. The cc object is passed as object and gets no
        // such check.
        if (isMainline == true)
        {
            xmlheader_fensalix_ipe_main.chromatix_gamma15Type ipeGammaMain = (xmlheader_fensalix_ipe_main.chromatix_gamma15Type)ipeGammType;
            xmlheader_fensalix_ipe_main.chromatix_tdl10Type ipe2dlutMain = (xmlheader_fensalix_ipe_main.chromatix_tdl10Type)ipe2dlutType;
            test_module_xml(isMainline, ipeCcType, HeaderType.CC_V13_IPE_MODULE, false, null, null, bValidation);
            test_module_xml(isMainline, ipeGammaMain, HeaderType.GAMMA_V15_IPE_MODULE, false, null, null, bValidation);
            test_module_xml(isMainline, ipe2dlutMain, HeaderType.LUT2D_V10_IPE_MODULE, false, null, null, bValidation);
        }
        else
        {
            xmlheader_fensalix_ipe_ss.chromatix_gamma15Type ipeGammaSs = (xmlheader_fensalix_ipe_ss.chromatix_gamma15Type)ipeGammType;
            xmlheader_fensalix_ipe_ss.chromatix_tdl10Type ipe2dlutSs = (xmlheader_fensalix_ipe_ss.chromatix_tdl10Type)ipe2dlutType;
            test_module_xml(false, ipeCcType, HeaderType.CC_V13_IPE_MODULE, false, null, null, bValidation);
            test_module_xml(false, ipeGammaSs, HeaderType.GAMMA_V15_IPE_MODULE, false, null, null, bValidation);
            test_module_xml(false, ipe2dlutSs, HeaderType.LUT2D_V10_IPE_MODULE, false, null, null, bValidation);
        }
    }
    #endregion
    /// <summary>
    /// Reads the LRME block under get_ipe_lrme_data and maps it as LRME_V10_IPE_MODULE every time.
    /// test_ipe_main, by contrast, maps that section only when enable_section.en is non-zero.
    /// </summary>
    public void loadLRMEData(string schemaFile, string dataFile, bool isMainline, bool bValidation)
    {
        object ipelrmeType;
        ipelrmeType = read_xml(schemaFile, dataFile, "get_ipe_lrme_data", isMainline, bValidation);
        m_ipeLRMEXmlData = ipelrmeType;

        // Both branches pass the current value of isMainline.
        if (isMainline == true)
        {
            test_module_xml(isMainline, ipelrmeType, HeaderType.LRME_V10_IPE_MODULE, false, null, null, bValidation);
        }
        else
        {
            test_module_xml(false, ipelrmeType, HeaderType.LRME_V10_IPE_MODULE, false, null, null, bValidation);
        }
    }

    /// <summary>
    /// Every block read goes through this method: it checks both paths, then asks m_td for the
    /// object named by tag. A missing schema file only prints a message and the read still goes
    /// ahead. A missing data file prints a message and returns null without calling m_td.
    /// </summary>
    public object read_xml(string schemaFile, string dataFile, string tag, bool isMainline, bool bValidation)
    {
        if (File.Exists(schemaFile) == false)
            Console.WriteLine("schema file does not exist");

        if (File.Exists(dataFile) == false)
        {
            Console.WriteLine("data file does not exist");
            return null;
        }
        // The object from m_td.getXmlData is returned as is; the caller casts it to the variant's
        // type.
        return m_td.getXmlData(schemaFile, dataFile, tag, isMainline, bValidation);
    }

    /// <summary>
    /// Module-level check behind every test above: maps the module data through the mapper that
    /// m_td creates for the kind and variant. With bParseFile set, the module data is first read
    /// from dataFile (checked against schemaFile when bValidation is set) in place of xmlData.
    /// Returns 0 when the data was mapped, -1 otherwise.
    /// </summary>
    int test_module_xml(bool isMainline, object xmlData, HeaderType type, bool bParseFile, string schemaFile, string dataFile, bool bValidation)
    {
        // Every call in this file passes false with null paths, so this branch is skipped and the
        // object handed in is the one that gets mapped.
        if (bParseFile)
        {
            // Both type and isMainline go to the factory, so the handler it returns can depend on
            // the variant as well as the module kind.
            object xmlParserHandler = m_td.createXmlParserHandler(type, isMainline);
            if (!m_td.parseHeaderData(xmlParserHandler, schemaFile, dataFile, bValidation))
            {
                // When parsing fails, the method returns here and the mapping step never runs.
                Console.WriteLine("Error: Cannot parse module xml data {0}", dataFile);
                return -1;
            }
            xmlData = m_td.getXmlHeaderData(xmlParserHandler);
        }

        // A new mapper handler is created on every call; none is kept between modules.
        object xmlMapperHandler = m_td.createXmlMapperHandler(type, isMainline);
        if (!m_td.mapHeaderData(xmlMapperHandler, xmlData))
        {
            // type is formatted into {0}, which shows which module failed. No caller in this file
            // checks this -1, so checking continues with the next module.
            Console.WriteLine("Error: Cannot map header data of type {0}", type);
            return -1;
        }
        return 0;
    }

    #region IFE module level check
    /// <summary>
    /// Checks the main-line IFE block. Each module section is mapped only when its enable field is
    /// non-zero, and some pairs of sections share one gate. No gated section is null-checked, so
    /// every one must be present in the object. The method always returns 0.
    /// </summary>
    int test_ife_main(xmlheader_fensalix_ife_main.chromatixIFEType ifeType, bool isMainline, bool bValidation)
    {
        //if the respective header is enabled, go into header tests.
        if (ifeType.pedestal13_ife.enable_section.pedestal_enable != 0)
        {
            //pedestal
            test_module_xml(isMainline, ifeType.pedestal13_ife, HeaderType.PEDEST_V13_MODULE, false, null, null, bValidation);
        }

        if (ifeType.linearization33_ife.enable_section.linearization_enable != 0)
        {
            //lin
            test_module_xml(isMainline, ifeType.linearization33_ife, HeaderType.LINEAR_V33_MODULE, false, null, null, bValidation);
        }
        // PDPC is mapped when either pdpc_enable or dsbpc_enable is non-zero; for example, pdpc 0
        // with dsbpc 1 still maps it.
        if ((ifeType.pdpc11_ife.enable_section.pdpc_enable != 0) || (ifeType.pdpc11_ife.enable_section.dsbpc_enable != 0))
        {
            //pdpc
            test_module_xml(isMainline, ifeType.pdpc11_ife, HeaderType.PDPC_V10_MODULE, false, null, null, bValidation);
        }
        if (ifeType.demux13_ife.enable_section.demux_enable != 0)
        {
            //demux
            test_module_xml(isMainline, ifeType.demux13_ife, HeaderType.DEMUX_V13_MODULE, false, null, null, bValidation);
        }
        if (ifeType.hdr22_ife.enable_section.hdr_enable != 0)
        {
            //hdr
            test_module_xml(isMainline, ifeType.hdr22_ife, HeaderType.HDR_V22_MODULE, false, null, null, bValidation);
        }
        // One gate covers two sections: if any of abf_enable, sbpc_enable or bpcbcc_enable is
        // non-zero, both ABF and BPCBCC are mapped. With abf 0, sbpc 0 and bpcbcc 1, ABF is still
        // mapped even though its own flags are off.
        if ((ifeType.abf34_ife.enable_section.abf_enable != 0) ||
            (ifeType.abf34_ife.enable_section.sbpc_enable != 0) ||
            (ifeType.bpcbcc50_ife.enable_section.bpcbcc_enable != 0))
        {
            //ABF
            test_module_xml(isMainline, ifeType.abf34_ife, HeaderType.ABF_V34_MODULE, false, null, null, bValidation);

            //bpcbcc
            test_module_xml(isMainline, ifeType.bpcbcc50_ife, HeaderType.BPCBCC_V50_MODULE, false, null, null, bValidation);
        }
        // In IFE, BLS has its own gate; in BPS it shares the ABF gate.
        if (ifeType.bls12_ife.enable_section.bls_enable != 0)
        {
            //BLS
            test_module_xml(isMainline, ifeType.bls12_ife, HeaderType.BLS_V12_MODULE, false, null, null, bValidation);
        }
        if (ifeType.lsc34_ife.enable_section.rolloff_enable != 0)
        {
            //LSC
            test_module_xml(isMainline, ifeType.lsc34_ife, HeaderType.ROLLOFF_V34_MODULE, false, null, null, bValidation);
        }
        if (ifeType.demosaic36_ife.enable_section.demosaic_enable != 0)
        {
            //Demosaic
            test_module_xml(isMainline, ifeType.demosaic36_ife, HeaderType.DEMOSAIC_V36_MODULE, false, null, null, bValidation);
        }
        if (ifeType.cc12_ife.enable_section.cc_enable != 0)
        {
            //CC
            test_module_xml(isMainline, ifeType.cc12_ife, HeaderType.CC_V12_MODULE, false, null, null, bValidation);
        }
        // GTM, gamma and CST each depend on a single flag of their own.
        if (ifeType.gtm10_ife.enable_section.gtm_enable != 0)
        {
            //GTM
            test_module_xml(isMainline, ifeType.gtm10_ife, HeaderType.GTM_V10_MODULE, false, null, null, bValidation);
        }
        if (ifeType.gamma16_ife.enable_section.gamma_enable != 0)
        {
            //Gamma
            test_module_xml(isMainline, ifeType.gamma16_ife, HeaderType.GAMMA_V16_MODULE, false, null, null, bValidation);
        }
        if (ifeType.cst12_ife.enable_section.cst_enable != 0)
        {
            //CST
            test_module_xml(isMainline, ifeType.cst12_ife, HeaderType.CST_V12_MODULE, false, null, null, bValidation);
        }

        //4 to 1 DS parameters should always be streamed in
        test_module_xml(isMainline, ifeType.ds4to1v10_ife_full_dc4, HeaderType.DS4to1_V10_FULL_DC4_MODULE, false, null, null, bValidation);
        // The four downscale sections are mapped in this order: full to dc4, dc4 to dc16, then the
        // two display sections.
        test_module_xml(isMainline, ifeType.ds4to1v10_ife_dc4_dc16, HeaderType.DS4to1_V10_DC4_DC16_MODULE, false, null, null, bValidation);
        test_module_xml(isMainline, ifeType.ds4to1v10_ife_disp_full_dc4, HeaderType.DS4to1_V10_DISP_FULL_DC4_MODULE, false, null, null, bValidation);
        test_module_xml(isMainline, ifeType.ds4to1v10_ife_disp_dc4_dc16, HeaderType.DS4to1_V10_DISP_DC4_DC16_MODULE, false, null, null, bValidation);
        // The results of the calls above are never collected, so 0 is returned even when a module
        // failed to map.
        return 0;
    }
    /// <summary>
    /// Second-variant counterpart of test_ife_main, with the same gates and HeaderType values.
    /// Several sections have other member names in this variant, such as PdpcCorrection, Hdr, Abf
    /// and ColorSpace, while demux, demosaic, gamma and three downscale members keep the main-line
    /// names.
    /// </summary>
    int test_ife_ss(xmlheader_fensalix_ife_ss.chromatixIFEType ifeType, bool isMainline, bool bValidation)
    {
        //if the respective header is enabled, go into header tests.
        if (ifeType.pedestal13_ife.enable_section.pedestal_enable != 0)
        {
            //pedestal
            test_module_xml(isMainline, ifeType.pedestal13_ife, HeaderType.PEDEST_V13_MODULE, false, null, null, bValidation);
        }

        if (ifeType.linearization33_ife.enable_section.linearization_enable != 0)
        {
            //lin
            test_module_xml(isMainline, ifeType.linearization33_ife, HeaderType.LINEAR_V33_MODULE, false, null, null, bValidation);
        }
        // PdpcCorrection is mapped with PDPC_V10_MODULE, the same type the main-line pdpc11_ife
        // uses.
        if ((ifeType.PdpcCorrection.enable_section.pdpc_enable != 0) || (ifeType.PdpcCorrection.enable_section.dsbpc_enable != 0))
        {
            //pdpc
            test_module_xml(isMainline, ifeType.PdpcCorrection, HeaderType.PDPC_V10_MODULE, false, null, null, bValidation);
        }
        if (ifeType.demux13_ife.enable_section.demux_enable != 0)
        {
            //demux
            test_module_xml(isMainline, ifeType.demux13_ife, HeaderType.DEMUX_V13_MODULE, false, null, null, bValidation);
        }
        if (ifeType.Hdr.enable_section.hdr_enable != 0)
        {
            //hdr
            test_module_xml(isMainline, ifeType.Hdr, HeaderType.HDR_V22_MODULE, false, null, null, bValidation);
        }
        // Same shared gate as in test_ife_main: any one of the three flags maps both Abf and
        // BpcBcc.
        if ((ifeType.Abf.enable_section.abf_enable != 0) ||
            (ifeType.Abf.enable_section.sbpc_enable != 0) ||
            (ifeType.BpcBcc.enable_section.bpcbcc_enable != 0))
        {
            //ABF
            test_module_xml(isMainline, ifeType.Abf, HeaderType.ABF_V34_MODULE, false, null, null, bValidation);

            //bpcbcc
            test_module_xml(isMainline, ifeType.BpcBcc, HeaderType.BPCBCC_V50_MODULE, false, null, null, bValidation);
        }
        if (ifeType.Bls.enable_section.bls_enable != 0)
        {
            //BLS
            test_module_xml(isMainline, ifeType.Bls, HeaderType.BLS_V12_MODULE, false, null, null, bValidation);
        }
        if (ifeType.Lsc.enable_section.rolloff_enable != 0)
        {
            //LSC
            test_module_xml(isMainline, ifeType.Lsc, HeaderType.ROLLOFF_V34_MODULE, false, null, null, bValidation);
        }
        if (ifeType.demosaic36_ife.enable_section.demosaic_enable != 0)
        {
            //Demosaic
            test_module_xml(isMainline, ifeType.demosaic36_ife, HeaderType.DEMOSAIC_V36_MODULE, false, null, null, bValidation);
        }
        // ColorCorrection is mapped as CC_V12_MODULE, the same type as cc12_ife in the main-line
        // block.
        if (ifeType.ColorCorrection.enable_section.cc_enable != 0)
        {
            //CC
            test_module_xml(isMainline, ifeType.ColorCorrection, HeaderType.CC_V12_MODULE, false, null, null, bValidation);
        }
        if (ifeType.Gtm.enable_section.gtm_enable != 0)
        {
            //GTM
            test_module_xml(isMainline, ifeType.Gtm, HeaderType.GTM_V10_MODULE, false, null, null, bValidation);
        }
        if (ifeType.gamma16_ife.enable_section.gamma_enable != 0)
        {
            //Gamma
            test_module_xml(isMainline, ifeType.gamma16_ife, HeaderType.GAMMA_V16_MODULE, false, null, null, bValidation);
        }
        if (ifeType.ColorSpace.enable_section.cst_enable != 0)
        {
            //CST
            test_module_xml(isMainline, ifeType.ColorSpace, HeaderType.CST_V12_MODULE, false, null, null, bValidation);
        }

        //4 to 1 DS parameters should always be streamed in
        test_module_xml(isMainline, ifeType.ds4to1v10_ife_full_dc4, HeaderType.DS4to1_V10_FULL_DC4_MODULE, false, null, null, bValidation);
        // This is the only renamed downscale member in this variant; the other three keep their
        // main-line names.
        test_module_xml(isMainline, ifeType.Ds4to1Dc4Dc16, HeaderType.DS4to1_V10_DC4_DC16_MODULE, false, null, null, bValidation);
        test_module_xml(isMainline, ifeType.ds4to1v10_ife_disp_full_dc4, HeaderType.DS4to1_V10_DISP_FULL_DC4_MODULE, false, null, null, bValidation);
        test_module_xml(isMainline, ifeType.ds4to1v10_ife_disp_dc4_dc16, HeaderType.DS4to1_V10_DISP_DC4_DC16_MODULE, false, null, null, bValidation);
        return 0;
    }
    #endregion

    #region BPS module level check
    /// <summary>
    /// Checks the main-line BPS block. Pedestal is the only section null-checked first, so it may
    /// be missing while every other gated section must be present. Some gates cover two sections,
    /// and the ABF and HNR gates treat a flag as set when it holds any value.
    /// </summary>
    int test_bps_main(xmlheader_fensalix_bps_main.chromatixBPSType bpsType, bool isMainline, bool bValidation)
    {
        //if the respective header is enabled, go into header tests.
        if (bpsType.pedestal13_bps != null && bpsType.pedestal13_bps.enable_section.pedestal_enable != 0)
        {
            //pedestal
            test_module_xml(isMainline, bpsType.pedestal13_bps, HeaderType.PEDEST_V13_BPS_MODULE, false, null, null, bValidation);
        }

        if (bpsType.linearization34_bps.enable_section.linearization_enable != 0)
        {
            //lin
            test_module_xml(isMainline, bpsType.linearization34_bps, HeaderType.LINEAR_V34_BPS_MODULE, false, null, null, bValidation);
        }
        // Demux shares the PDPC gate: if either PDPC flag or demux_enable is non-zero, both
        // sections are mapped. The demux13 section is mapped with DEMUX_V10_BPS_MODULE.
        if ((bpsType.pdpc20_bps.enable_section.pdpc_enable != 0) ||
            (bpsType.pdpc20_bps.enable_section.dsbpc_enable != 0) ||
            (bpsType.demux13_bps.enable_section.demux_enable != 0))
        {
            //pdpc
            test_module_xml(isMainline, bpsType.pdpc20_bps, HeaderType.PDPC_V20_BPS_MODULE, false, null, null, bValidation);

            //demux
            test_module_xml(isMainline, bpsType.demux13_bps, HeaderType.DEMUX_V10_BPS_MODULE, false, null, null, bValidation);
        }
        if (bpsType.hdr22_bps.enable_section.hdr_enable != 0)
        {
            //hdr
            test_module_xml(isMainline, bpsType.hdr22_bps, HeaderType.HDR_V22_BPS_MODULE, false, null, null, bValidation);
        }
        // gic_global_enable is GIC's only gate.
        if (bpsType.gic30_bps.enable_section.gic_global_enable != 0)
        {
            //gic
            test_module_xml(isMainline, bpsType.gic30_bps, HeaderType.GIC_V30_BPS_MODULE, false, null, null, bValidation);
        }
        // The three ABF flags are compared with null rather than zero, so a flag holding any
        // value, 0 included, counts as set. For example, bilateral_en set to 0 with bls_enable 0
        // still maps both ABF and BLS.
        if ((bpsType.abf40_bps.enable_section.bilateral_en != null) ||
            (bpsType.abf40_bps.enable_section.dirsmth_en != null) ||
            (bpsType.abf40_bps.enable_section.minmax_en != null) ||
            (bpsType.bls12_bps.enable_section.bls_enable != 0))
        {
            //ABF
            test_module_xml(isMainline, bpsType.abf40_bps, HeaderType.ABF_V40_BPS_MODULE, false, null, null, bValidation);
            //BLS
            test_module_xml(isMainline, bpsType.bls12_bps, HeaderType.BLS_V12_BPS_MODULE, false, null, null, bValidation);
        }
        if (bpsType.lsc34_bps.enable_section.rolloff_enable != 0)
        {
            //LSC
            test_module_xml(isMainline, bpsType.lsc34_bps, HeaderType.ROLLOFF_V34_BPS_MODULE, false, null, null, bValidation);
        }
        if (bpsType.demosaic36_bps.enable_section.demosaic_enable != 0)
        {
            //Demosaic
            test_module_xml(isMainline, bpsType.demosaic36_bps, HeaderType.DEMOSAIC_V36_BPS_MODULE, false, null, null, bValidation);
        }
        // The BPS colour correction section uses CC_V13_BPS_MODULE, the same type loadBPSAWBData
        // maps without checking cc_enable.
        if (bpsType.cc13_bps.enable_section.cc_enable != 0)
        {
            //CC
            test_module_xml(isMainline, bpsType.cc13_bps, HeaderType.CC_V13_BPS_MODULE, false, null, null, bValidation);
        }
        if (bpsType.gtm10_bps.enable_section.gtm_enable != 0)
        {
            //GTM
            test_module_xml(isMainline, bpsType.gtm10_bps, HeaderType.GTM_V10_BPS_MODULE, false, null, null, bValidation);
        }
        if (bpsType.gamma16_bps.enable_section.gamma_enable != 0)
        {
            //Gamma
            test_module_xml(isMainline, bpsType.gamma16_bps, HeaderType.GAMMA_V16_BPS_MODULE, false, null, null, bValidation);
        }
        if (bpsType.cst12_bps.enable_section.cst_enable != 0)
        {
            //CST
            test_module_xml(isMainline, bpsType.cst12_bps, HeaderType.CST_V12_BPS_MODULE, false, null, null, bValidation);
        }
        // HNR uses the same presence test: if either flag holds any value, 0 included, the section
        // is mapped.
        if ((bpsType.hnr10_bps.enable_section.hnr_nr_enable != null) ||
            (bpsType.hnr10_bps.enable_section.hnr_blend_enable != null))
        {
            //HNR
            test_module_xml(isMainline, bpsType.hnr10_bps, HeaderType.HNR_V10_BPS_MODULE, false, null, null, bValidation);
        }

        //4 to 1 DS parameters should always be streamed in
        test_module_xml(isMainline, bpsType.ds4to1v10_bps_full_dc4, HeaderType.DS4to1_V10_FULL_DC4_BPS_MODULE, false, null, null, bValidation);
        // BPS has two ungated downscale sections, where IFE has four.
        test_module_xml(isMainline, bpsType.ds4to1v10_bps_dc4_dc16, HeaderType.DS4to1_V10_DC4_DC16_BPS_MODULE, false, null, null, bValidation);
        return 0;
    }
    /// <summary>
    /// Second-variant counterpart of test_bps_main, with the same member names, gates, HeaderType
    /// values and order; the two stay in step only if they are edited together.
    /// </summary>
    int test_bps_ss(xmlheader_fensalix_bps_ss.chromatixBPSType bpsType, bool isMainline, bool bValidation)
    {
        //if the respective header is enabled, go into header tests.
        if (bpsType.pedestal13_bps != null && bpsType.pedestal13_bps.enable_section.pedestal_enable != 0)
        {
            //pedestal
            test_module_xml(isMainline, bpsType.pedestal13_bps, HeaderType.PEDEST_V13_BPS_MODULE, false, null, null, bValidation);
        }

        if (bpsType.linearization34_bps.enable_section.linearization_enable != 0)
        {
            //lin
            test_module_xml(isMainline, bpsType.linearization34_bps, HeaderType.LINEAR_V34_BPS_MODULE, false, null, null, bValidation);
        }
        if ((bpsType.pdpc20_bps.enable_section.pdpc_enable != 0) ||
            (bpsType.pdpc20_bps.enable_section.dsbpc_enable != 0) ||
            (bpsType.demux13_bps.enable_section.demux_enable != 0))
        {
            //pdpc
            test_module_xml(isMainline, bpsType.pdpc20_bps, HeaderType.PDPC_V20_BPS_MODULE, false, null, null, bValidation);

            //demux
            test_module_xml(isMainline, bpsType.demux13_bps, HeaderType.DEMUX_V10_BPS_MODULE, false, null, null, bValidation);
        }
        if (bpsType.hdr22_bps.enable_section.hdr_enable != 0)
        {
            //hdr
            test_module_xml(isMainline, bpsType.hdr22_bps, HeaderType.HDR_V22_BPS_MODULE, false, null, null, bValidation);
        }
        if (bpsType.gic30_bps.enable_section.gic_global_enable != 0)
        {
            //gic
            test_module_xml(isMainline, bpsType.gic30_bps, HeaderType.GIC_V30_BPS_MODULE, false, null, null, bValidation);
        }
        // Presence test as in test_bps_main: any ABF flag that holds a value, or a non-zero
        // bls_enable, maps both ABF and BLS.
        if ((bpsType.abf40_bps.enable_section.bilateral_en != null) ||
            (bpsType.abf40_bps.enable_section.dirsmth_en != null) ||
            (bpsType.abf40_bps.enable_section.minmax_en != null) ||
            (bpsType.bls12_bps.enable_section.bls_enable != 0))
        {
            //ABF
            test_module_xml(isMainline, bpsType.abf40_bps, HeaderType.ABF_V40_BPS_MODULE, false, null, null, bValidation);
            //BLS
            test_module_xml(isMainline, bpsType.bls12_bps, HeaderType.BLS_V12_BPS_MODULE, false, null, null, bValidation);
        }
        if (bpsType.lsc34_bps.enable_section.rolloff_enable != 0)
        {
            //LSC
            test_module_xml(isMainline, bpsType.lsc34_bps, HeaderType.ROLLOFF_V34_BPS_MODULE, false, null, null, bValidation);
        }
        if (bpsType.demosaic36_bps.enable_section.demosaic_enable != 0)
        {
            //Demosaic
            test_module_xml(isMainline, bpsType.demosaic36_bps, HeaderType.DEMOSAIC_V36_BPS_MODULE, false, null, null, bValidation);
        }
        if (bpsType.cc13_bps.enable_section.cc_enable != 0)
        {
            //CC
            test_module_xml(isMainline, bpsType.cc13_bps, HeaderType.CC_V13_BPS_MODULE, false, null, null, bValidation);
        }
        if (bpsType.gtm10_bps.enable_section.gtm_enable != 0)
        {
            //GTM
            test_module_xml(isMainline, bpsType.gtm10_bps, HeaderType.GTM_V10_BPS_MODULE, false, null, null, bValidation);
        }
        if (bpsType.gamma16_bps.enable_section.gamma_enable != 0)
        {
            //Gamma
            test_module_xml(isMainline, bpsType.gamma16_bps, HeaderType.GAMMA_V16_BPS_MODULE, false, null, null, bValidation);
        }
        if (bpsType.cst12_bps.enable_section.cst_enable != 0)
        {
            //CST
            test_module_xml(isMainline, bpsType.cst12_bps, HeaderType.CST_V12_BPS_MODULE, false, null, null, bValidation);
        }
        if ((bpsType.hnr10_bps.enable_section.hnr_nr_enable != null) ||
            (bpsType.hnr10_bps.enable_section.hnr_blend_enable != null))
        {
            //HNR
            test_module_xml(isMainline, bpsType.hnr10_bps, HeaderType.HNR_V10_BPS_MODULE, false, null, null, bValidation);
        }

        //4 to 1 DS parameters should always be streamed in
        test_module_xml(isMainline, bpsType.ds4to1v10_bps_full_dc4, HeaderType.DS4to1_V10_FULL_DC4_BPS_MODULE, false, null, null, bValidation);
        test_module_xml(isMainline, bpsType.ds4to1v10_bps_dc4_dc16, HeaderType.DS4to1_V10_DC4_DC16_BPS_MODULE, false, null, null, bValidation);
        return 0;
    }
    #endregion

    #region IPE module level check
    /// <summary>
    /// Checks the main-line IPE block. CAC and upscale are null-checked before their enable fields
    /// are read. ICA1, ICA2 and the downscale section are mapped with no gate.
    /// </summary>
    int test_ipe_main(xmlheader_fensalix_ipe_main.chromatixIPEType ipeType, bool isMainline, bool bValidation)
    {
        if (ipeType.lrme10_ipe.enable_section.en != 0)
        {
            //LRME
            test_module_xml(isMainline, ipeType.lrme10_ipe, HeaderType.LRME_V10_IPE_MODULE, false, null, null, bValidation);
        }
        // ANR is mapped when luma or chroma noise reduction is enabled, or both.
        if ((ipeType.anr10_ipe.enable_section.enable_luma_noise_reduction != 0) ||
            (ipeType.anr10_ipe.enable_section.enable_chroma_noise_reduction != 0))
        {
            //ANR
            test_module_xml(isMainline, ipeType.anr10_ipe, HeaderType.ANR_V10_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.tf10_ipe.enable_section.master_en != 0)
        {
            //TF
            test_module_xml(isMainline, ipeType.tf10_ipe, HeaderType.TF_V10_IPE_MODULE, false, null, null, bValidation);
        }
        //ICA
        test_module_xml(isMainline, ipeType.ica20_ipe_module1, HeaderType.ICA1_V20_IPE_MODULE, false, null, null, bValidation);
        // Both ICA sections are mapped on every call, with no enable check, before CAC.
        test_module_xml(isMainline, ipeType.ica20_ipe_module2, HeaderType.ICA2_V20_IPE_MODULE, false, null, null, bValidation);
        // The null check lets a block without a CAC section skip it instead of reading
        // enable_section from null.
        if (ipeType.cac22_ipe != null && ipeType.cac22_ipe.enable_section.cac_global_enable != 0)
        {
            //CAC
            test_module_xml(isMainline, ipeType.cac22_ipe, HeaderType.CAC2_V22_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.cst12_ipe.enable_section.cst_enable != 0)
        {
            //CST/DIP
            test_module_xml(isMainline, ipeType.cst12_ipe, HeaderType.CST_V12_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.ltm13_ipe.enable_section.ltm_enable != 0)
        {
            //DRC
            test_module_xml(isMainline, ipeType.ltm13_ipe, HeaderType.LTM_V13_IPE_MODULE, false, null, null, bValidation);
        }
        // loadIPEAWBData maps these three sections (CC, gamma, 2D LUT) unconditionally; here each
        // one waits for its own enable flag.
        if (ipeType.cc13_ipe.enable_section.cc_enable != 0)
        {
            //AWB CC
            test_module_xml(isMainline, ipeType.cc13_ipe, HeaderType.CC_V13_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.gamma15_ipe.enable_section.gamma_enable != 0)
        {
            //AWB gamma
            test_module_xml(isMainline, ipeType.gamma15_ipe, HeaderType.GAMMA_V15_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.tdl10_ipe.enable_section.twodlut_enable != 0)
        {
            //AWB 2dlut
            test_module_xml(isMainline, ipeType.tdl10_ipe, HeaderType.LUT2D_V10_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.cv12_ipe.enable_section.cv_enable != 0)
        {
            //CV
            test_module_xml(isMainline, ipeType.cv12_ipe, HeaderType.CV_V12_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.cs20_ipe.enable_section.chroma_suppression_enable != 0)
        {
            //CS
            test_module_xml(isMainline, ipeType.cs20_ipe, HeaderType.CS_V20_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.sce11_ipe.enable_section.sce_enable != 0)
        {
            //SCE
            test_module_xml(isMainline, ipeType.sce11_ipe, HeaderType.SCE_V11_IPE_MODULE, false, null, null, bValidation);
        }
        // Mixed gate: asf_enable counts only when non-zero, while skin_enable and
        // chroma_gradient_enable count when they hold any value. For example, asf_enable 0 with
        // skin_enable set to 0 still maps ASF.
        if ((ipeType.asf30_ipe.enable_section.asf_enable != 0) ||
            (ipeType.asf30_ipe.enable_section.skin_enable != null) ||
            (ipeType.asf30_ipe.enable_section.chroma_gradient_enable != null))
        {
            //ASF
            test_module_xml(isMainline, ipeType.asf30_ipe, HeaderType.ASF_V30_IPE_MODULE, false, null, null, bValidation);
        }
        // Upscale may be missing, like CAC; the && skips it when it is null.
        if ( ipeType.upscale20_ipe != null  && ipeType.upscale20_ipe.enable_section.upscale_enable != 0 )
        {
            //UPSCALING
            test_module_xml(isMainline, ipeType.upscale20_ipe, HeaderType.UPSCALE_V20_IPE_MODULE, false, null, null, bValidation);
        }        
        // GRA is the last gated section; the downscale mapping below runs regardless.
        if (ipeType.gra10_ipe.enable_section.gra_enable != 0)
        {
            //GRA
            test_module_xml(isMainline, ipeType.gra10_ipe, HeaderType.GRA_V10_IPE_MODULE, false, null, null, bValidation);
        }
        //4 to 1 DS parameters should always be streamed in
        test_module_xml(isMainline, ipeType.ds4to1v10_ipe, HeaderType.DS4to1_V10_IPE_MODULE, false, null, null, bValidation);

        // Always 0; mapping failures show up only in the console output.
        return 0;
    }
    /// <summary>
    /// Second-variant counterpart of test_ipe_main, with identical member names, gates and order;
    /// only the parameter's type differs.
    /// </summary>
    int test_ipe_ss(xmlheader_fensalix_ipe_ss.chromatixIPEType ipeType, bool isMainline, bool bValidation)
    {
        if (ipeType.lrme10_ipe.enable_section.en != 0)
        {
            //LRME
            test_module_xml(isMainline, ipeType.lrme10_ipe, HeaderType.LRME_V10_IPE_MODULE, false, null, null, bValidation);
        }
        if ((ipeType.anr10_ipe.enable_section.enable_luma_noise_reduction != 0) ||
            (ipeType.anr10_ipe.enable_section.enable_chroma_noise_reduction != 0))
        {
            //ANR
            test_module_xml(isMainline, ipeType.anr10_ipe, HeaderType.ANR_V10_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.tf10_ipe.enable_section.master_en != 0)
        {
            //TF
            test_module_xml(isMainline, ipeType.tf10_ipe, HeaderType.TF_V10_IPE_MODULE, false, null, null, bValidation);
        }
        //ICA
        test_module_xml(isMainline, ipeType.ica20_ipe_module1, HeaderType.ICA1_V20_IPE_MODULE, false, null, null, bValidation);
        // In this variant too, the ICA sections have no gate.
        test_module_xml(isMainline, ipeType.ica20_ipe_module2, HeaderType.ICA2_V20_IPE_MODULE, false, null, null, bValidation);
        if (ipeType.cac22_ipe != null && ipeType.cac22_ipe.enable_section.cac_global_enable != 0)
        {
            //CAC
            test_module_xml(isMainline, ipeType.cac22_ipe, HeaderType.CAC2_V22_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.cst12_ipe.enable_section.cst_enable != 0)
        {
            //CST/DIP
            test_module_xml(isMainline, ipeType.cst12_ipe, HeaderType.CST_V12_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.ltm13_ipe.enable_section.ltm_enable != 0)
        {
            //DRC
            test_module_xml(isMainline, ipeType.ltm13_ipe, HeaderType.LTM_V13_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.cc13_ipe.enable_section.cc_enable != 0)
        {
            //AWB CC
            test_module_xml(isMainline, ipeType.cc13_ipe, HeaderType.CC_V13_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.gamma15_ipe.enable_section.gamma_enable != 0)
        {
            //AWB gamma
            test_module_xml(isMainline, ipeType.gamma15_ipe, HeaderType.GAMMA_V15_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.tdl10_ipe.enable_section.twodlut_enable != 0)
        {
            //AWB 2dlut
            test_module_xml(isMainline, ipeType.tdl10_ipe, HeaderType.LUT2D_V10_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.cv12_ipe.enable_section.cv_enable != 0)
        {
            //CV
            test_module_xml(isMainline, ipeType.cv12_ipe, HeaderType.CV_V12_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.cs20_ipe.enable_section.chroma_suppression_enable != 0)
        {
            //CS
            test_module_xml(isMainline, ipeType.cs20_ipe, HeaderType.CS_V20_IPE_MODULE, false, null, null, bValidation);
        }
        if (ipeType.sce11_ipe.enable_section.sce_enable != 0)
        {
            //SCE
            test_module_xml(isMainline, ipeType.sce11_ipe, HeaderType.SCE_V11_IPE_MODULE, false, null, null, bValidation);
        }
        // Same mixed value-and-presence gate as the main-line ASF check.
        if ((ipeType.asf30_ipe.enable_section.asf_enable != 0) ||
            (ipeType.asf30_ipe.enable_section.skin_enable != null) ||
            (ipeType.asf30_ipe.enable_section.chroma_gradient_enable != null))
        {
            //ASF
            test_module_xml(isMainline, ipeType.asf30_ipe, HeaderType.ASF_V30_IPE_MODULE, false, null, null, bValidation);
        }
        if ( ipeType.upscale20_ipe != null  && ipeType.upscale20_ipe.enable_section.upscale_enable != 0 )
        {
            //UPSCALING
            test_module_xml(isMainline, ipeType.upscale20_ipe, HeaderType.UPSCALE_V20_IPE_MODULE, false, null, null, bValidation);
        }        
        if (ipeType.gra10_ipe.enable_section.gra_enable != 0)
        {
            //GRA
            test_module_xml(isMainline, ipeType.gra10_ipe, HeaderType.GRA_V10_IPE_MODULE, false, null, null, bValidation);
        }
        //4 to 1 DS parameters should always be streamed in
        test_module_xml(isMainline, ipeType.ds4to1v10_ipe, HeaderType.DS4to1_V10_IPE_MODULE, false, null, null, bValidation);
        return 0;
    }
    #endregion

    #region SWcontrol module level check
    /// <summary>
    /// Checks the main-line software-control block: tintless, MF and tone mapping, each gated on
    /// its own enable field. Nothing is mapped unconditionally, so with all three flags at 0 no
    /// mapper is created.
    /// </summary>
    int test_sw_main(xmlheader_fensalix_sw_main.chromatixSW_controlType swType, bool isMainline, bool bValidation)
    {
        //if the respective header is enabled, go into header tests.
        if (swType.tintless20_sw.enable_section.tintless_en != 0)
        {
            //tintless
            test_module_xml(isMainline, swType.tintless20_sw, HeaderType.TINTLESS_V20_SWCONTROL_MODULE, false, null, null, bValidation);
        }
        // enable_mfnr is MF's only gate.
        if (swType.mf10_sw.enable_section.enable_mfnr != 0)
        {
            //MF
            test_module_xml(isMainline, swType.mf10_sw, HeaderType.MF_V10_SWCONTROL_MODULE, false, null, null, bValidation);
        }
        if ( swType.tmc11_sw.enable_section.tmc_enable != 0 )
        {
            //tone mapping
            test_module_xml(isMainline, swType.tmc11_sw, HeaderType.TMC_V11_SWCONTROL_MODULE, false, null, null, bValidation);
        }        
        return 0;
    }
    /// <summary>
    /// Second-variant counterpart of test_sw_main, with the same members, gates and order.
    /// </summary>
    int test_sw_ss(xmlheader_fensalix_sw_ss.chromatixSW_controlType swType, bool isMainline, bool bValidation)
    {
        //if the respective header is enabled, go into header tests.
        if (swType.tintless20_sw.enable_section.tintless_en != 0)
        {
            //tintless
            test_module_xml(isMainline, swType.tintless20_sw, HeaderType.TINTLESS_V20_SWCONTROL_MODULE, false, null, null, bValidation);
        }
        if (swType.mf10_sw.enable_section.enable_mfnr != 0)
        {
            //MF
            test_module_xml(isMainline, swType.mf10_sw, HeaderType.MF_V10_SWCONTROL_MODULE, false, null, null, bValidation);
        }
        if ( swType.tmc11_sw.enable_section.tmc_enable != 0 )
        {
            //tone mapping
            test_module_xml(isMainline, swType.tmc11_sw, HeaderType.TMC_V11_SWCONTROL_MODULE, false, null, null, bValidation);
        }        
        return 0;
    }
    #endregion


    #endregion //mainline
    /// <summary>
    /// Only the disposing path releases anything, through test_deInit; a call with false does
    /// nothing. A derived class that overrides this keeps the release only if it calls this
    /// version.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            test_deInit();
        }
    }
    /// <summary>
    /// Runs the release and then tells the runtime not to finalize this object. A second call
    /// reaches test_deInit again, finds both fields null and does nothing.
    /// </summary>
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
