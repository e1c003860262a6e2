/*
 * Gives typed access to this module's configuration XML: a FishEye flag, plus six fixed-point
 * values under the "lnr" node, each picked by a child name ("top" or "linear") together with a
 * Pass and a Threshold. GetPreScale returns the model's InfoScalar only when MFNR blending is on;
 * otherwise it returns 1.
 */
using DataModel.Xml;
using System.Collections.Generic;
using DataModel.ISPCode;
using DataModel.Modules;
using DataModel.Xsd;

namespace AnrTfCore
{
    public class ANRTFConfiguration : ISPConfiguration
    {
        /// <summary>
        /// Indexed by (int)pass, so position 0 maps to "PASS_FULL", 1 to "PASS_DC4", and so on. A
        /// Pass value above 3 throws IndexOutOfRangeException in lnr.
        /// </summary>
        private static readonly string[] m_passes = {"PASS_FULL", "PASS_DC4", "PASS_DC16", "PASS_DC64"};

        public XmlWrapperBool FishEye { get { return Node["FishEye"] as XmlWrapperBool; } }

        public XmlWrapperFix Center_Slider_X(Pass pass, Threshold threshold) { return lnr("top", pass, threshold)["Center_Slider_X"] as XmlWrapperFix; }
        public XmlWrapperFix Center_Slider_Y(Pass pass, Threshold threshold) { return lnr("top", pass, threshold)["Center_Slider_Y"] as XmlWrapperFix; }
        public XmlWrapperFix Radius_Slider_X(Pass pass, Threshold threshold) { return lnr("top", pass, threshold)["Radius_Slider_X"] as XmlWrapperFix; }
        public XmlWrapperFix Radius_Slider_Y(Pass pass, Threshold threshold) { return lnr("top", pass, threshold)["Radius_Slider_Y"] as XmlWrapperFix; }
        public XmlWrapperFix LinearParam_X(Pass pass, Threshold threshold) { return lnr("linear", pass, threshold)["LinearParam_X"] as XmlWrapperFix; }
        public XmlWrapperFix LinearParam_Y(Pass pass, Threshold threshold) { return lnr("linear", pass, threshold)["LinearParam_Y"] as XmlWrapperFix; }

        /// <summary>
        /// Looks up the child of Node["lnr"] with the given name, keyed by a Pass attribute string
        /// from m_passes and a Threshold attribute from threshold.ToString(). For example, Pass 2
        /// selects "PASS_DC16".
        /// </summary>
        private XmlWrapper lnr(string name, Pass pass, Threshold threshold) { return Node["lnr"][name, new KeyValuePair<string, string>("Pass", m_passes[(int)pass]), new KeyValuePair<string, string>("Threshold", threshold.ToString())]; }

        public override float GetPreScale()
        {
            if (!m_model.IsMfnrBlend)
                return 1;
            // The constructor only accepts an ANRTFISPModel, so this cast is expected to succeed.
            return (m_model as ANRTFISPModel).InfoScalar;
        }

        public ANRTFConfiguration(XsdSchema xsdSchema, string xmlBaseContent, ANRTFISPModel model) : base(xsdSchema, xmlBaseContent, model) { }
    }
}
