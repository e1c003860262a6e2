/*
 * Typed read accessors over a configuration XML node whose entries name input and output images,
 * pipeline selection, and the paths of other config and data files. The abstract base holds the
 * entries shared by every version; each subclass adds its own schema and data file paths and
 * intermediate options. Get formats the module version as Major.Minor and builds the matching
 * subclass. Every accessor reads the first child with a given name, one level per name, and casts
 * with as, so a wrong wrapper type reads as null.
 */
using System;
using DataModel.Xml;
namespace DataModel.ISPCode
{
    /// <summary>
    /// Entries declared here are reachable through the base type for every version. Anything moved
    /// up from a subclass becomes exposed even for versions whose node may not carry it.
    /// </summary>
    public abstract class spectracamsim_config : XmlWrappersGroop
    {
        public XmlWrapperEnum UseCase => Node["UseCase", 0] as XmlWrapperEnum;
        public XmlWrapperEnum RunPipeline => Node["RunPipeline", 0] as XmlWrapperEnum;
        /// <summary>
        /// Input and output ImageFormat are read as enum wrappers, while the intermediate
        /// ImageFormat in the subclasses is read as a fixed wrapper. The two are not
        /// interchangeable under the as cast.
        /// </summary>
        public XmlWrapperEnum InputSetting_0_ImageFormat => Node["InputSetting", 0]["ImageFormat", 0] as XmlWrapperEnum;
        public XmlWrapperString InputSetting_0_ImageFile => Node["InputSetting", 0]["ImageFile", 0] as XmlWrapperString;
        /// <summary>
        /// These four hold file paths as string wrappers. The code here only exposes them and does
        /// not open or check the referenced files.
        /// </summary>
        public XmlWrapperString ISPConfig => Node["ISPConfig", 0] as XmlWrapperString;
        public XmlWrapperString MetaConfig => Node["MetaConfig", 0] as XmlWrapperString;
        public XmlWrapperString StreamConfig => Node["StreamConfig", 0] as XmlWrapperString;
        public XmlWrapperString DataStoreFile => Node["DataStoreFile", 0] as XmlWrapperString;
        public XmlWrapperEnum OutputSetting_0_ImageFormat => Node["OutputSetting", 0]["ImageFormat", 0] as XmlWrapperEnum;
        public XmlWrapperString OutputSetting_0_OutputFolder => Node["OutputSetting", 0]["OutputFolder", 0] as XmlWrapperString;
        public XmlWrapperString OutputSetting_0_OutputPrefix => Node["OutputSetting", 0]["OutputPrefix", 0] as XmlWrapperString;

        protected spectracamsim_config(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }
        /// <summary>
        /// Version 2.3.4 formats as "2.3" and builds spectracamsim_config_2_3_0, with revision and
        /// build ignored. A null version fails when Major is read.
        /// </summary>
        public static spectracamsim_config Get(ISPBaseModel model, Xml.XmlWrapper node, Version version)
        {
            spectracamsim_config model2;

            // Because the key is a string, 2.10 and 2.1 are distinct keys, and neither has a case.
            switch ($"{version.Major}.{version.Minor}")
            {
                case "2.7":
                    model2 = new spectracamsim_config_2_7_0(model, node);
                    break;
                case "2.3":
                    model2 = new spectracamsim_config_2_3_0(model, node);
                    break;
                case "2.8":
                    model2 = new spectracamsim_config_2_8_0(model, node);
                    break;
                case "3.8":
                    model2 = new spectracamsim_config_3_8_0(model, node);
                    break;
                case "4.8":
                    model2 = new spectracamsim_config_4_8_0(model, node);
                    break;
                // Unmatched versions end here with a plain Exception naming the version.
                default:
                    throw new Exception($"Wrong Module Version {version}");
            }
            return model2;
        }
    }
    /// <summary>
    /// The 2.7 variant is the only one here with STATS and Preproc schema and data files and an
    /// OutputFileName. It has none of the MFNRStageConfig, MFConfig, DualPD or ManualLoadFile
    /// entries of 2.3 and 2.8.
    /// </summary>
    public class spectracamsim_config_2_7_0 : spectracamsim_config
    {
        /// <summary>
        /// InputFolder, RegisterDump and the IFE, BPS, IPE and SWCONTROL file paths are repeated in
        /// each subclass instead of sitting in the base. Code that needs them must branch on the
        /// concrete type.
        /// </summary>
        public XmlWrapperString InputSetting_0_InputFolder => Node["InputSetting", 0]["InputFolder", 0] as XmlWrapperString;
        public XmlWrapperEnum RegisterDump => Node["RegisterDump", 0] as XmlWrapperEnum;
        public XmlWrapperString STATSSchemaFile => Node["STATSSchemaFile", 0] as XmlWrapperString;
        public XmlWrapperString PreprocSchemaFile => Node["PreprocSchemaFile", 0] as XmlWrapperString;
        public XmlWrapperString IFESchemaFile => Node["IFESchemaFile", 0] as XmlWrapperString;
        public XmlWrapperString BPSSchemaFile => Node["BPSSchemaFile", 0] as XmlWrapperString;
        public XmlWrapperString IPESchemaFile => Node["IPESchemaFile", 0] as XmlWrapperString;
        public XmlWrapperString SWCONTROLSchemaFile => Node["SWCONTROLSchemaFile", 0] as XmlWrapperString;
        public XmlWrapperString STATSDataFile => Node["STATSDataFile", 0] as XmlWrapperString;
        public XmlWrapperString PreprocDataFile => Node["PreprocDataFile", 0] as XmlWrapperString;
        public XmlWrapperString IFEDataFile => Node["IFEDataFile", 0] as XmlWrapperString;
        public XmlWrapperString BPSDataFile => Node["BPSDataFile", 0] as XmlWrapperString;
        public XmlWrapperString IPEDataFile => Node["IPEDataFile", 0] as XmlWrapperString;
        public XmlWrapperString SWCONTROLDataFile => Node["SWCONTROLDataFile", 0] as XmlWrapperString;
        /// <summary>
        /// Sits under OutputSetting next to the base class's OutputFolder and OutputPrefix, but
        /// only this variant reads it.
        /// </summary>
        public XmlWrapperString OutputSetting_0_OutputFileName => Node["OutputSetting", 0]["OutputFileName", 0] as XmlWrapperString;
        /// <summary>
        /// IntermediateSetting children are fixed wrappers, not enums, in every variant in this
        /// file.
        /// </summary>
        public XmlWrapperFix IntermediateSetting_0_Enable => Node["IntermediateSetting", 0]["Enable", 0] as XmlWrapperFix;
        public XmlWrapperFix IntermediateSetting_0_ImageFormat => Node["IntermediateSetting", 0]["ImageFormat", 0] as XmlWrapperFix;
        public XmlWrapperFix CustomTriggerModule => Node["CustomTriggerModule", 0] as XmlWrapperFix;

        internal spectracamsim_config_2_7_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
    /// <summary>
    /// The 2.3 variant adds MFNRStageConfig, DualPD input, a manual load file, per-part BPS and IPE
    /// data files under MFConfig, and a QDebugEnable intermediate flag that 2.8 drops.
    /// </summary>
    public class spectracamsim_config_2_3_0 : spectracamsim_config
    {
        public XmlWrapperEnum MFNRStageConfig => Node["MFNRStageConfig", 0] as XmlWrapperEnum;
        /// <summary>
        /// Unlike the enum ImageFormat in the base, the DualPD format is read as a fixed wrapper.
        /// </summary>
        public XmlWrapperFix InputSetting_0_DualPDImageFormat => Node["InputSetting", 0]["DualPDImageFormat", 0] as XmlWrapperFix;
        public XmlWrapperString InputSetting_0_DualPDImageFile => Node["InputSetting", 0]["DualPDImageFile", 0] as XmlWrapperString;
        public XmlWrapperString InputSetting_0_InputFolder => Node["InputSetting", 0]["InputFolder", 0] as XmlWrapperString;
        public XmlWrapperString InputSetting_0_ManualLoadFile => Node["InputSetting", 0]["ManualLoadFile", 0] as XmlWrapperString;
        public XmlWrapperEnum RegisterDump => Node["RegisterDump", 0] as XmlWrapperEnum;
        public XmlWrapperString IFESchemaFile => Node["IFESchemaFile", 0] as XmlWrapperString;
        public XmlWrapperString BPSSchemaFile => Node["BPSSchemaFile", 0] as XmlWrapperString;
        public XmlWrapperString IPESchemaFile => Node["IPESchemaFile", 0] as XmlWrapperString;
        public XmlWrapperString SWCONTROLSchemaFile => Node["SWCONTROLSchemaFile", 0] as XmlWrapperString;
        public XmlWrapperString IFEDataFile => Node["IFEDataFile", 0] as XmlWrapperString;
        public XmlWrapperString BPSDataFile => Node["BPSDataFile", 0] as XmlWrapperString;
        public XmlWrapperString IPEDataFile => Node["IPEDataFile", 0] as XmlWrapperString;
        public XmlWrapperString SWCONTROLDataFile => Node["SWCONTROLDataFile", 0] as XmlWrapperString;
        /// <summary>
        /// Reads Node["MFConfig",0]["Part1Process",0]["BPSDataFile",0], using index 0 at each level
        /// whatever digit appears in the property name. The Part2Process accessors follow the same
        /// path shape.
        /// </summary>
        public XmlWrapperString MFConfig_0_Part1Process_1_BPSDataFile => Node["MFConfig", 0]["Part1Process", 0]["BPSDataFile", 0] as XmlWrapperString;
        public XmlWrapperString MFConfig_0_Part1Process_1_IPEDataFile => Node["MFConfig", 0]["Part1Process", 0]["IPEDataFile", 0] as XmlWrapperString;
        public XmlWrapperString MFConfig_0_Part2Process_1_BPSDataFile => Node["MFConfig", 0]["Part2Process", 0]["BPSDataFile", 0] as XmlWrapperString;
        public XmlWrapperString MFConfig_0_Part2Process_1_IPEDataFile => Node["MFConfig", 0]["Part2Process", 0]["IPEDataFile", 0] as XmlWrapperString;
        /// <summary>
        /// Present in 2.3 only, among the variants in this file.
        /// </summary>
        public XmlWrapperFix IntermediateSetting_0_QDebugEnable => Node["IntermediateSetting", 0]["QDebugEnable", 0] as XmlWrapperFix;
        public XmlWrapperFix IntermediateSetting_0_Enable => Node["IntermediateSetting", 0]["Enable", 0] as XmlWrapperFix;
        public XmlWrapperFix IntermediateSetting_0_ImageFormat => Node["IntermediateSetting", 0]["ImageFormat", 0] as XmlWrapperFix;
        public XmlWrapperFix CustomTriggerModule => Node["CustomTriggerModule", 0] as XmlWrapperFix;

        internal spectracamsim_config_2_3_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
    /// <summary>
    /// The 2.8 variant matches 2.3 member for member, except that QDebugEnable is gone and
    /// Num_Threads is added at the top level.
    /// </summary>
    public class spectracamsim_config_2_8_0 : spectracamsim_config
    {
        public XmlWrapperEnum MFNRStageConfig => Node["MFNRStageConfig", 0] as XmlWrapperEnum;
        public XmlWrapperFix InputSetting_0_DualPDImageFormat => Node["InputSetting", 0]["DualPDImageFormat", 0] as XmlWrapperFix;
        public XmlWrapperString InputSetting_0_DualPDImageFile => Node["InputSetting", 0]["DualPDImageFile", 0] as XmlWrapperString;
        public XmlWrapperString InputSetting_0_InputFolder => Node["InputSetting", 0]["InputFolder", 0] as XmlWrapperString;
        public XmlWrapperString InputSetting_0_ManualLoadFile => Node["InputSetting", 0]["ManualLoadFile", 0] as XmlWrapperString;
        public XmlWrapperEnum RegisterDump => Node["RegisterDump", 0] as XmlWrapperEnum;
        public XmlWrapperString IFESchemaFile => Node["IFESchemaFile", 0] as XmlWrapperString;
        public XmlWrapperString BPSSchemaFile => Node["BPSSchemaFile", 0] as XmlWrapperString;
        public XmlWrapperString IPESchemaFile => Node["IPESchemaFile", 0] as XmlWrapperString;
        public XmlWrapperString SWCONTROLSchemaFile => Node["SWCONTROLSchemaFile", 0] as XmlWrapperString;
        public XmlWrapperString IFEDataFile => Node["IFEDataFile", 0] as XmlWrapperString;
        public XmlWrapperString BPSDataFile => Node["BPSDataFile", 0] as XmlWrapperString;
        public XmlWrapperString IPEDataFile => Node["IPEDataFile", 0] as XmlWrapperString;
        public XmlWrapperString SWCONTROLDataFile => Node["SWCONTROLDataFile", 0] as XmlWrapperString;
        public XmlWrapperString MFConfig_0_Part1Process_1_BPSDataFile => Node["MFConfig", 0]["Part1Process", 0]["BPSDataFile", 0] as XmlWrapperString;
        public XmlWrapperString MFConfig_0_Part1Process_1_IPEDataFile => Node["MFConfig", 0]["Part1Process", 0]["IPEDataFile", 0] as XmlWrapperString;
        public XmlWrapperString MFConfig_0_Part2Process_1_BPSDataFile => Node["MFConfig", 0]["Part2Process", 0]["BPSDataFile", 0] as XmlWrapperString;
        public XmlWrapperString MFConfig_0_Part2Process_1_IPEDataFile => Node["MFConfig", 0]["Part2Process", 0]["IPEDataFile", 0] as XmlWrapperString;
        public XmlWrapperFix IntermediateSetting_0_Enable => Node["IntermediateSetting", 0]["Enable", 0] as XmlWrapperFix;
        public XmlWrapperFix IntermediateSetting_0_ImageFormat => Node["IntermediateSetting", 0]["ImageFormat", 0] as XmlWrapperFix;
        /// <summary>
        /// Read as a fixed wrapper and present only in this variant. Nothing here bounds or
        /// validates the number.
        /// </summary>
        public XmlWrapperFix Num_Threads => Node["Num_Threads", 0] as XmlWrapperFix;
        /// <summary>
        /// CustomTriggerModule appears in all three variants here, each time as a fixed wrapper.
        /// </summary>
        public XmlWrapperFix CustomTriggerModule => Node["CustomTriggerModule", 0] as XmlWrapperFix;

        internal spectracamsim_config_2_8_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
}
