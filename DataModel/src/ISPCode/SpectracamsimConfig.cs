using DataModel.Xml;

namespace DataModel.ISPCode
{
    /// <summary>
    /// 資料檔SpectracamsimConfig_3_8_0 的物件
    /// </summary>
    public class spectracamsim_config_3_8_0 : spectracamsim_config
    {
        /// <summary>
        /// Enable/Disable multi frame process.
        /// </summary>
        public XmlWrapperEnum MFNRStageConfig { get { return Node["MFNRStageConfig", 0] as XmlWrapperEnum; } }

        /// <summary>
        /// Dual-PD source image file format.
        /// </summary>
        public XmlWrapperFix InputSetting_0_DualPDImageFormat { get { return Node["InputSetting", 0]["DualPDImageFormat", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Dual-PD source image file path(leave blank to get the file automatically).
        /// </summary>
        public XmlWrapperString InputSetting_0_DualPDImageFile { get { return Node["InputSetting", 0]["DualPDImageFile", 0] as XmlWrapperString; } }

        /// <summary>
        /// 影像檔來源位置
        /// </summary>
        public XmlWrapperString InputSetting_0_InputFolder { get { return Node["InputSetting", 0]["InputFolder", 0] as XmlWrapperString; } }

        /// <summary>
        /// Same path and wrapper type as in spectracamsim_config_4_8_0, so this setting reads the
        /// same way in both versions.
        /// </summary>
        public XmlWrapperString InputSetting_0_ManualLoadFile { get { return Node["InputSetting", 0]["ManualLoadFile", 0] as XmlWrapperString; } }

        /// <summary>
        /// Enable/Disable register dump for debugging purpose.
        /// </summary>
        public XmlWrapperEnum RegisterDump { get { return Node["RegisterDump", 0] as XmlWrapperEnum; } }

        /// <summary>
        /// IFE 的 DataModel 對應到的 schema
        /// </summary>
        public XmlWrapperString IFESchemaFile { get { return Node["IFESchemaFile", 0] as XmlWrapperString; } }

        /// <summary>
        /// BPS 的 DataModel 對應到的 schema
        /// </summary>
        public XmlWrapperString BPSSchemaFile { get { return Node["BPSSchemaFile", 0] as XmlWrapperString; } }

        /// <summary>
        /// IPE 的 DataModel 對應到的 schema
        /// </summary>
        public XmlWrapperString IPESchemaFile { get { return Node["IPESchemaFile", 0] as XmlWrapperString; } }

        /// <summary>
        /// SWCONTROL 的 DataModel 對應到的 schema
        /// </summary>
        public XmlWrapperString SWCONTROLSchemaFile { get { return Node["SWCONTROLSchemaFile", 0] as XmlWrapperString; } }

        /// <summary>
        /// IFE 的 DataModel ( 對應到 schema )
        /// </summary>
        public XmlWrapperString IFEDataFile { get { return Node["IFEDataFile", 0] as XmlWrapperString; } }

        /// <summary>
        /// BPS 的 DataModel ( 對應到 schema )
        /// </summary>
        public XmlWrapperString BPSDataFile { get { return Node["BPSDataFile", 0] as XmlWrapperString; } }

        /// <summary>
        /// IPE 的 DataModel ( 對應到 schema )
        /// </summary>
        public XmlWrapperString IPEDataFile { get { return Node["IPEDataFile", 0] as XmlWrapperString; } }

        /// <summary>
        /// SWCONTROL 的 DataModel ( 對應到 schema )
        /// </summary>
        public XmlWrapperString SWCONTROLDataFile { get { return Node["SWCONTROLDataFile", 0] as XmlWrapperString; } }

        /// <summary>
        /// The path goes MFConfig, then Part1Process, then BPSDataFile, taking index 0 at every
        /// step. The Part2Process getters follow the same pattern.
        /// </summary>
        public XmlWrapperString MFConfig_0_Part1Process_1_BPSDataFile { get { return Node["MFConfig", 0]["Part1Process", 0]["BPSDataFile", 0] as XmlWrapperString; } }

        public XmlWrapperString MFConfig_0_Part1Process_1_IPEDataFile { get { return Node["MFConfig", 0]["Part1Process", 0]["IPEDataFile", 0] as XmlWrapperString; } }

        public XmlWrapperString MFConfig_0_Part2Process_1_BPSDataFile { get { return Node["MFConfig", 0]["Part2Process", 0]["BPSDataFile", 0] as XmlWrapperString; } }

        public XmlWrapperString MFConfig_0_Part2Process_1_IPEDataFile { get { return Node["MFConfig", 0]["Part2Process", 0]["IPEDataFile", 0] as XmlWrapperString; } }

        /// <summary>
        /// IntermediateSetting sits at the top level in 3.8, while in 4.8 the Enable setting is
        /// read under OutputSetting.
        /// </summary>
        public XmlWrapperFix IntermediateSetting_0_Enable { get { return Node["IntermediateSetting", 0]["Enable", 0] as XmlWrapperFix; } }

        public XmlWrapperFix IntermediateSetting_0_ImageFormat { get { return Node["IntermediateSetting", 0]["ImageFormat", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Number of Threads for parallel processing
        /// </summary>
        public XmlWrapperFix Num_Threads { get { return Node["Num_Threads", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Select the Custom Trigger module for ASD execution.
        /// </summary>
        public XmlWrapperFix CustomTriggerModule { get { return Node["CustomTriggerModule", 0] as XmlWrapperFix; } }


        /// <summary>
        /// Internal, so instances cannot be created outside this assembly.
        /// </summary>
        internal spectracamsim_config_3_8_0(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }
    /// <summary>
    /// 資料檔SpectracamsimConfig_4_8_0 的物件
    /// </summary>
    public class spectracamsim_config_4_8_0 : spectracamsim_config
    {
        /// <summary>
        /// Of the InputSetting children, 4.8 exposes only ManualLoadFile. The per-module schema and
        /// data file settings of 3.8 have no getters here.
        /// </summary>
        public XmlWrapperString InputSetting_0_ManualLoadFile { get { return Node["InputSetting", 0]["ManualLoadFile", 0] as XmlWrapperString; } }

        /// <summary>
        /// The schema location is read from this single setting instead of the per-module
        /// SchemaFile settings of 3.8.
        /// </summary>
        public XmlWrapperString SchemaDir { get { return Node["SchemaDir", 0] as XmlWrapperString; } }

        /// <summary>
        /// In the getters that follow, RegisterDump moves under OutputSetting and is read as
        /// XmlWrapperFix, where 3.8 reads it as XmlWrapperEnum. Code that handles both versions
        /// must allow for both wrapper types.
        /// </summary>
        public XmlWrapperString ChromatixHeaderXMLDir { get { return Node["ChromatixHeaderXMLDir", 0] as XmlWrapperString; } }

        /// <summary>
        /// Enable/Disable register dump for debugging purpose.
        /// </summary>
        public XmlWrapperFix OutputSetting_0_RegisterDump { get { return Node["OutputSetting", 0]["RegisterDump", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Enable/Disable the intermediate output.
        /// </summary>
        public XmlWrapperFix OutputSetting_0_IntermediateSetting_1_Enable { get { return Node["OutputSetting", 0]["IntermediateSetting", 0]["Enable", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Internal, so instances cannot be created outside this assembly.
        /// </summary>
        internal spectracamsim_config_4_8_0(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }
}
