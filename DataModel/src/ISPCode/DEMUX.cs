/*
 * Wraps a demux parameter node as typed gain accessors and picks the concrete wrapper from a
 * module version. Get builds its switch key from Major and Minor only. Because of that, 1.3.0 and
 * 1.3.7 both reach DEMUX_1_3_0Reserve, and any other pair throws. The four gains are declared on
 * the base, so every returned version shares them.
 */
using DataModel.Xml;
using System;

namespace DataModel.ISPCode
{
    public abstract class DEMUXReserve : XmlWrappersGroop
    {

        /// <summary>
        /// Each gain getter repeats its child lookup on every read. The as cast yields null rather
        /// than throwing when that child is not an XmlWrapperFloat.
        /// </summary>
        public XmlWrapperFloat green_gain_even { get { return Node["green_gain_even", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat green_gain_odd { get { return Node["green_gain_odd", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat blue_gain { get { return Node["blue_gain", 0] as XmlWrapperFloat; } }
        public XmlWrapperFloat red_gain { get { return Node["red_gain", 0] as XmlWrapperFloat; } }
        protected DEMUXReserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
        public static DEMUXReserve Get(ISPBaseModel model, XmlWrapper node, Version version)
        {
            DEMUXReserve r = null;
            switch ($"{version.Major}.{version.Minor}")
            {
                case "1.3":
                    r = new DEMUX_1_3_0Reserve(model, node);
                    break;
                default:
                    throw new Exception($"Wrong Module Version {version}");
            }
            return r;
        }
    }

    public class DEMUX_1_3_0Reserve : DEMUXReserve
    {
        internal DEMUX_1_3_0Reserve(ISPBaseModel model, XmlWrapper node) : base(model, node) { }
    }
}
