/*
 * Wraps one XML stream-configuration node and exposes its fields as typed wrapper accessors, with
 * a version-specific subclass for each supported schema version. Callers obtain an instance
 * through Get, which chooses the subclass from the major and minor parts of the version. The base
 * class holds the fields shared by every version (size, stride, Bayer pattern, bit depth, packing,
 * YUV type), and each subclass adds the fields only its version carries. Every accessor reads the
 * first child with the given name (index 0) and casts it with `as`, so a node that is a different
 * wrapper type comes back as null rather than throwing.
 */
using DataModel.Xml;
using System;

namespace DataModel.ISPCode
{
    /// <summary>
    /// 資料檔StreamConfig的頂層
    /// </summary>
    public abstract class stream_config: XmlWrappersGroop
    {
        /// <summary>
        /// 影像寬度
        /// </summary>
        public XmlWrapperFix Width { get { return Node["Width", 0] as XmlWrapperFix; } }

        /// <summary>
        /// 影像高度
        /// </summary>
        public XmlWrapperFix Height { get { return Node["Height", 0] as XmlWrapperFix; } }

        /// <summary>
        /// 影像的stride
        /// </summary>
        public XmlWrapperFix Stride { get { return Node["Stride", 0] as XmlWrapperFix; } }

        /// <summary>
        /// 影像的Bayer Pattern
        /// </summary>
        public XmlWrapperEnum BayerPattern { get { return Node["BayerPattern", 0] as XmlWrapperEnum; } }

        /// <summary>
        /// 影像的像素長度
        /// </summary>
        public XmlWrapperFix BitsPerPixel { get { return Node["BitsPerPixel", 0] as XmlWrapperFix; } }

        /// <summary>
        /// 影像的Packed Type
        /// </summary>
        public XmlWrapperEnum PackedType { get { return Node["PackedType", 0] as XmlWrapperEnum; } }

        /// <summary>
        /// 影像的YUV Type
        /// </summary>
        public XmlWrapperFix yuvFormatType { get { return Node["yuvFormatType", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Protected, so the only way to build a stream_config is through a subclass; the
        /// subclasses' constructors are internal, so code outside this assembly has to go through
        /// Get.
        /// </summary>
        protected stream_config(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {

        }
        /// <summary>
        /// 取得StreamConfig的物件
        /// </summary>
        public static stream_config Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            // Stays null only until the switch runs: every case either assigns a new instance or
            // throws, so Get never returns null.
            stream_config stream_config = null;
            // Only Major and Minor form the key, so build and revision are ignored; for example,
            // version 3.8.2 gives "3.8" and builds stream_config_3_8_0. A null version throws
            // NullReferenceException here, before any case is tried.
            switch (string.Format("{0}.{1}", version.Major, version.Minor))
            {
                case "2.7":
                    stream_config = new stream_config_2_7_0(model, node);
                    break;
                case "2.3":
                    stream_config = new stream_config_2_3_0(model, node);
                    break;
                case "2.8":
                    stream_config = new stream_config_2_8_0(model, node);
                    break;
                case "3.8":
                    stream_config = new stream_config_3_8_0(model, node);
                    break;
                case "4.8":
                    stream_config = new stream_config_4_8_0(model, node);
                    break;

                // Any other pair, for example 2.9, stops loading with an exception whose message
                // carries the full version text.
                default:
                    throw new Exception(string.Format("Wrong Module Version {0}", version));
            }
            return stream_config;
        }
    }

    /// <summary>
    /// StreamConfig 2.7.0
    /// </summary>
    public class stream_config_2_7_0 : stream_config
    {
        /// <summary>
        /// The IOT group exists only in version 2.7; each of these accessors first takes the first
        /// IOT child and then the named field inside it.
        /// </summary>
        public XmlWrapperFix IOT_0_input_bayer_format { get { return Node["IOT", 0]["input_bayer_format", 0] as XmlWrapperFix; } }

        public XmlWrapperFix IOT_0_output_bayer_format { get { return Node["IOT", 0]["output_bayer_format", 0] as XmlWrapperFix; } }

        public XmlWrapperFix IOT_0_sensor_layout { get { return Node["IOT", 0]["sensor_layout", 0] as XmlWrapperFix; } }

        public XmlWrapperFix IOT_0_frame_count { get { return Node["IOT", 0]["frame_count", 0] as XmlWrapperFix; } }

        public XmlWrapperFix IOT_0_line_offset { get { return Node["IOT", 0]["line_offset", 0] as XmlWrapperFix; } }

        public XmlWrapperFix IOT_0_sensor_line_info { get { return Node["IOT", 0]["sensor_line_info", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Internal, so outside code creates this type only through stream_config.Get with a 2.7
        /// version.
        /// </summary>
        internal stream_config_2_7_0(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }

    /// <summary>
    /// StreamConfig 2.3.0
    /// </summary>
    public class stream_config_2_3_0 : stream_config
    {
        /// <summary>
        /// Version 2.3 adds the full-frame size, MIPI padding, sensor scale and binning, and crop
        /// offsets; versions 2.8, 3.8 and 4.8 repeat this same set.
        /// </summary>
        public XmlWrapperFix FullWidth { get { return Node["FullWidth", 0] as XmlWrapperFix; } }

        public XmlWrapperFix FullHeight { get { return Node["FullHeight", 0] as XmlWrapperFix; } }

        public XmlWrapperFix MIPIPaddingEnable { get { return Node["MIPIPaddingEnable", 0] as XmlWrapperFix; } }

        public XmlWrapperFix MIPIPaddingLength { get { return Node["MIPIPaddingLength", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Unlike its neighbours this field is read as XmlWrapperFloat, so it returns null if the
        /// node is wrapped as a fixed-point type.
        /// </summary>
        public XmlWrapperFloat SensorScalefactor { get { return Node["SensorScalefactor", 0] as XmlWrapperFloat; } }

        public XmlWrapperFix SensorBinningfactor { get { return Node["SensorBinningfactor", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Both crop offsets come from the first SensorCrop child, so a second SensorCrop element
        /// would never be read.
        /// </summary>
        public XmlWrapperFix SensorCrop_0_OffsetX { get { return Node["SensorCrop", 0]["OffsetX", 0] as XmlWrapperFix; } }

        public XmlWrapperFix SensorCrop_0_OffsetY { get { return Node["SensorCrop", 0]["OffsetY", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Internal, so this type is reached only through stream_config.Get with a 2.3 version.
        /// </summary>
        internal stream_config_2_3_0(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }

    /// <summary>
    /// StreamConfig 2.8.0
    /// </summary>
    public class stream_config_2_8_0 : stream_config
    {
        /// <summary>
        /// This is a sibling of stream_config_2_3_0, not a subclass, so a type check for the 2.3
        /// class does not match a 2.8 object even though the properties are the same.
        /// </summary>
        public XmlWrapperFix FullWidth { get { return Node["FullWidth", 0] as XmlWrapperFix; } }

        public XmlWrapperFix FullHeight { get { return Node["FullHeight", 0] as XmlWrapperFix; } }

        public XmlWrapperFix MIPIPaddingEnable { get { return Node["MIPIPaddingEnable", 0] as XmlWrapperFix; } }

        public XmlWrapperFix MIPIPaddingLength { get { return Node["MIPIPaddingLength", 0] as XmlWrapperFix; } }

        public XmlWrapperFloat SensorScalefactor { get { return Node["SensorScalefactor", 0] as XmlWrapperFloat; } }

        public XmlWrapperFix SensorBinningfactor { get { return Node["SensorBinningfactor", 0] as XmlWrapperFix; } }

        public XmlWrapperFix SensorCrop_0_OffsetX { get { return Node["SensorCrop", 0]["OffsetX", 0] as XmlWrapperFix; } }

        public XmlWrapperFix SensorCrop_0_OffsetY { get { return Node["SensorCrop", 0]["OffsetY", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Internal, so this type is reached only through stream_config.Get with a 2.8 version.
        /// </summary>
        internal stream_config_2_8_0(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }

    /// <summary>
    /// StreamConfig 3.8.0
    /// </summary>
    public class stream_config_3_8_0 : stream_config
    {
        /// <summary>
        /// Same field set as 2.3 and 2.8 but a separate class, so a change to one version's
        /// accessors has to be copied to each sibling by hand.
        /// </summary>
        public XmlWrapperFix FullWidth { get { return Node["FullWidth", 0] as XmlWrapperFix; } }

        public XmlWrapperFix FullHeight { get { return Node["FullHeight", 0] as XmlWrapperFix; } }

        public XmlWrapperFix MIPIPaddingEnable { get { return Node["MIPIPaddingEnable", 0] as XmlWrapperFix; } }

        public XmlWrapperFix MIPIPaddingLength { get { return Node["MIPIPaddingLength", 0] as XmlWrapperFix; } }

        public XmlWrapperFloat SensorScalefactor { get { return Node["SensorScalefactor", 0] as XmlWrapperFloat; } }

        public XmlWrapperFix SensorBinningfactor { get { return Node["SensorBinningfactor", 0] as XmlWrapperFix; } }

        public XmlWrapperFix SensorCrop_0_OffsetX { get { return Node["SensorCrop", 0]["OffsetX", 0] as XmlWrapperFix; } }

        public XmlWrapperFix SensorCrop_0_OffsetY { get { return Node["SensorCrop", 0]["OffsetY", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Internal, so this type is reached only through stream_config.Get with a 3.8 version.
        /// </summary>
        internal stream_config_3_8_0(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }

    /// <summary>
    /// StreamConfig 4.8.0
    /// </summary>
    public class stream_config_4_8_0 : stream_config
    {
        /// <summary>
        /// 4.8 keeps the 2.3-style field set, with the same node names and wrapper types as 3.8.
        /// </summary>
        public XmlWrapperFix FullWidth { get { return Node["FullWidth", 0] as XmlWrapperFix; } }

        public XmlWrapperFix FullHeight { get { return Node["FullHeight", 0] as XmlWrapperFix; } }

        public XmlWrapperFix MIPIPaddingEnable { get { return Node["MIPIPaddingEnable", 0] as XmlWrapperFix; } }

        public XmlWrapperFix MIPIPaddingLength { get { return Node["MIPIPaddingLength", 0] as XmlWrapperFix; } }

        public XmlWrapperFloat SensorScalefactor { get { return Node["SensorScalefactor", 0] as XmlWrapperFloat; } }

        public XmlWrapperFix SensorBinningfactor { get { return Node["SensorBinningfactor", 0] as XmlWrapperFix; } }

        public XmlWrapperFix SensorCrop_0_OffsetX { get { return Node["SensorCrop", 0]["OffsetX", 0] as XmlWrapperFix; } }

        public XmlWrapperFix SensorCrop_0_OffsetY { get { return Node["SensorCrop", 0]["OffsetY", 0] as XmlWrapperFix; } }

        /// <summary>
        /// Internal, so this type is reached only through stream_config.Get with a 4.8 version.
        /// </summary>
        internal stream_config_4_8_0(ISPBaseModel model, XmlWrapper node) : base(model, node)
        {
        }
    }

}
