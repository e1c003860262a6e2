/*
 * Binds the demux13_bps entry of a pipeline parameter set, and Valid records whether that lookup
 * and bind completed without throwing; the constants fix the version at 1.3.0.
 */
using RalnoZa;

namespace demux_1_3_0
{
    public class demux13_bpsClass : chromatix_demux13TypeClass
    {
        public const ushort MAJOR=1;
        public const ushort MINOR=3;
        public const ushort PATCH=0;

        private bool m_valid;
        public demux13_bpsClass(ParameterSet pipeline) : base((Parameter)null)
        {
            m_valid = true;
            try { Parameter = pipeline["demux13_bps"]; } catch { m_valid = false; }
        }

        public bool Valid
        {
            get { return m_valid; }
        }
    }
}
