/*
 * Five version-specific subclasses of isp_config, one each for 2.3, 2.7, 2.8, 3.8 and 4.8. None
 * declares members of its own; each only hands the model and XML node to the base constructor.
 */
namespace DataModel.ISPCode
{
    /// <summary>
    /// Internal constructors keep creation of these variants inside this assembly.
    /// </summary>
    public class isp_config_2_7_0 : isp_config
    {
        internal isp_config_2_7_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
    public class isp_config_2_3_0 : isp_config
    {
        internal isp_config_2_3_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
    public class isp_config_2_8_0 : isp_config
    {
        internal isp_config_2_8_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
    public class isp_config_3_8_0 : isp_config
    {
        internal isp_config_3_8_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
    public class isp_config_4_8_0 : isp_config
    {
        internal isp_config_4_8_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
}
