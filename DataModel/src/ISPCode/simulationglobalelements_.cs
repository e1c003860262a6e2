/*
 * Version dispatch for one XML node: Get turns Major.Minor into one of five subclasses. Neither
 * these subclasses nor the abstract base declares any accessor, so the result carries only what
 * XmlWrappersGroop provides for the model and node.
 */
using System;
using DataModel.Xml;
namespace DataModel.ISPCode
{
    public abstract class simulationglobalelements : XmlWrappersGroop
    {
        /// <summary>
        /// Protected, so only the version subclasses can construct the base.
        /// </summary>
        protected simulationglobalelements(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }
        /// <summary>
        /// Uses the same mapping as the other factories in this namespace. Version 3.8.1 gives
        /// "3.8" and simulationglobalelements_3_8_0, and build and revision never affect the
        /// choice.
        /// </summary>
        public static simulationglobalelements Get(ISPBaseModel model, Xml.XmlWrapper node, Version version)
        {
            simulationglobalelements model2;

            switch ($"{version.Major}.{version.Minor}")
            {
                case "2.7":
                    model2 = new simulationglobalelements_2_7_0(model, node);
                    break;
                case "2.3":
                    model2 = new simulationglobalelements_2_3_0(model, node);
                    break;
                case "2.8":
                    model2 = new simulationglobalelements_2_8_0(model, node);
                    break;
                case "3.8":
                    model2 = new simulationglobalelements_3_8_0(model, node);
                    break;
                case "4.8":
                    model2 = new simulationglobalelements_4_8_0(model, node);
                    break;
                // Any other Major.Minor, such as 2.9 or 4.10, reaches this branch and throws.
                // Supporting a new version therefore needs both a case and a subclass.
                default:
                    throw new Exception($"Wrong Module Version {version}");
            }
            return model2;
        }
    }
    /// <summary>
    /// Internal constructors leave Get as the route for code outside the assembly.
    /// </summary>
    public class simulationglobalelements_2_7_0 : simulationglobalelements
    {
        internal simulationglobalelements_2_7_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
    public class simulationglobalelements_2_3_0 : simulationglobalelements
    {
        internal simulationglobalelements_2_3_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
    public class simulationglobalelements_2_8_0 : simulationglobalelements
    {
        internal simulationglobalelements_2_8_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
    public class simulationglobalelements_3_8_0 : simulationglobalelements
    {
        internal simulationglobalelements_3_8_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
    public class simulationglobalelements_4_8_0 : simulationglobalelements
    {
        internal simulationglobalelements_4_8_0(ISPBaseModel model, Xml.XmlWrapper node) : base(model, node)
        {
        }


    }
}
