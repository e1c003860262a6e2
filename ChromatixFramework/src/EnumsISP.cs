#region Using Directives


#endregion

namespace ChromatixFramework
{
    /// <summary>
    /// Functional grouping of processing blocks, numbered separately from ISPBlockID, so the same
    /// block carries different values in each enum (BLS is 5 here and 6 there).
    /// </summary>
    public enum ISPBlockFunction
    {
        None = 0,
        BlackLevel = 1,
        Rolloff = 2,
        BPC = 3,
        ACE = 4,
        BLS = 5,
        Demosaic = 6,
        ChromaSuppression = 7,
        Gamma = 8,
        CAC = 9,
        AWB = 10,
        ABF = 11,
        ASF = 12,
        GTM = 13,
        HWWavelet = 14,
        LTM = 15,
        LumaAdaptation = 16,
        LCF = 17,
        MCE = 18,
        SCE = 19,
        SWWavelet = 20,
        VideoHDR = 21,
        GIC = 22,
        RNR = 23,
        CAC2 = 24,
        DPC = 25,
        SkinNR = 26
    }

    /// <summary>
    /// Values are ordinal and must keep their order; the existing comment ties this order to the
    /// simulation and to the mapping from code segment to block, so inserting or renumbering an
    /// entry shifts everything after it.
    /// </summary>
    public enum ISPBlockID
    {
        //Please maintain the content in the sorting order from v4l2 kernel driver drivers/media/platform/msm/camera_v2/include/uapi/media/msm_isp_cfg_v2_1.h please also update sorting order in Simulation
        // and in function which maps SW Code segment to corresponding ISP block. Both of them follow same order.
        None = 0,
        Pedestal = 1,
        /// <summary>
        /// Member name is used as spelled; renaming it breaks any code or serialized text that
        /// refers to it by name.
        /// </summary>
        BleckLevel = 2,
        Linearization = 3,
        ChannelBalance = 4,
        LSC = 5,
        BLS = 6,
        BPC = 7,
        ABF = 8,
        Demosaic = 9,
        Demux = 10,
        Downscalar = 11,
        WB = 12,
        CAC = 13,
        CC = 14,
        Gamma = 15,
        /// <summary>
        /// Leading underscore is needed because a C# identifier cannot start with a digit.
        /// </summary>
        _2DLut = 16,
        ACE = 17,
        CV = 18,
        MCE = 19,
        SCE = 20,
        ASF = 21,
        GTM = 22,
        LTM = 23,
        LA = 24,
        BitDepthReduction = 25,
        LCF = 26,
        GIC = 27,
        ChromaDownsample = 28,
        SWWavelet = 29,
        HWWavelet = 30,
        VideoHDR = 31,
        TemporalDeNoise = 32,
        RNR = 33,
        CAC2 = 34,
        DPC = 35,
        SkinNR = 36,
        SkinColor = 37,
        ANR = 38,
        TF = 39,
        ICA = 40,
        LRME = 41,
        CVP = 42,
        CST = 43,
        PDPC = 44,
        HNR = 45,
        EIS = 46,
        LDC = 47,
        MF = 48,
        TMC = 49,
        Video = 50,
        Tintless = 51,
        GRA = 52,
        WNR = 53,
        Bds = 54,
        Demux_blklevel = 55,
        BPCABF = 56,
        CSMCE = 57,
        SW_MFNR = 58,

        //Adding modules which are not HW ISP modules for the sake of completion

        ModuleUtils = 59,
        /// <summary>
        /// Entries from ModuleUtils onward are not hardware blocks; new hardware blocks would have
        /// to go before them to keep the sorted order.
        /// </summary>
        JPGSimulation = 60,
        AutotuneU1 = 61

    }
}
