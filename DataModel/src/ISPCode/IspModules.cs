namespace DataModel.ISPCode
{
    public enum IspModules
    {
        /// <summary>
        /// Member order sets the underlying integer values, so inserting or reordering members
        /// changes stored numbers.
        /// </summary>
        TINTLESS,
        TMC,
        MF,
        EIS,
        HDRVIDEO, 
        LINEARIZATION, 
        PDPC,
        DEMUX,
        HDR,
        GIC,
        ABF,
        BLS,
        LSC,
        DEMOSAIC,
        CC,
        GTM,
        GAMMA,
        CST,
        HNR,
        DS4TO1,
        BPCBCC,
        LRME,
        ICA,
        ANR,
        TF,
        LTM,
        TDL,
        CV,
        CS,
        SCE,
        ASF,
        GRA,
        PEDESTAL,
        CAC,
        UPSCALE,
        VIDEO,
        LDC,
        SHDR,
        BINCORR,
        DSX,
        CVP,
        LENR,
        // Named by the TF calibration as a separate ghost-detection module of newer targets
        // (looked up first; without it the ANR module is used).
        MN_GHOSTDET
    }
}
