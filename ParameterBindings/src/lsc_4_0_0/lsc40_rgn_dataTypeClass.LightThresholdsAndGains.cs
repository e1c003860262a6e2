/*
 * Exposes six integer settings of a region-data node as pairs: one property returns the named
 * child node, and the other reads or writes that child's Value as an int. Nothing is cached, so
 * every access looks the child up again by name through m_parameter. The other part of this
 * partial class sets m_parameter in Initialize.
 */
namespace lsc_4_0_0
{
    public partial class lsc40_rgn_dataTypeClass
    {
        /// <summary>
        /// The lookup runs on each call, so a node swapped in through Parameter is seen at once.
        /// m_parameter must already be set.
        /// </summary>
        public RalnoZa.Parameter threshold_highlightParameter
        {
            get
            {
                return m_parameter["threshold_highlight"];
            }
        }
        public int threshold_highlight
        {
            get
            {
                // The getter casts the stored Value to int. The setter stores the given int with
                // no range check.
                return (int)threshold_highlightParameter.Value;
            }
            set
            {
                threshold_highlightParameter.Value = value;
            }
        }
        public RalnoZa.Parameter threshold_lowlightParameter
        {
            get
            {
                return m_parameter["threshold_lowlight"];
            }
        }
        public int threshold_lowlight
        {
            get
            {
                return (int)threshold_lowlightParameter.Value;
            }
            set
            {
                threshold_lowlightParameter.Value = value;
            }
        }
        public RalnoZa.Parameter adaptive_gain_lowParameter
        {
            get
            {
                return m_parameter["adaptive_gain_low"];
            }
        }
        public int adaptive_gain_low
        {
            get
            {
                // Nothing here clamps the gains or keeps the low gain below the high one. Whatever
                // is written is stored as is.
                return (int)adaptive_gain_lowParameter.Value;
            }
            set
            {
                adaptive_gain_lowParameter.Value = value;
            }
        }
        public RalnoZa.Parameter adaptive_gain_highParameter
        {
            get
            {
                return m_parameter["adaptive_gain_high"];
            }
        }
        public int adaptive_gain_high
        {
            get
            {
                return (int)adaptive_gain_highParameter.Value;
            }
            set
            {
                adaptive_gain_highParameter.Value = value;
            }
        }
        public RalnoZa.Parameter lowlight_gain_strengthParameter
        {
            get
            {
                return m_parameter["lowlight_gain_strength"];
            }
        }
        public int lowlight_gain_strength
        {
            get
            {
                return (int)lowlight_gain_strengthParameter.Value;
            }
            set
            {
                lowlight_gain_strengthParameter.Value = value;
            }
        }
        public RalnoZa.Parameter highlight_gain_strengthParameter
        {
            get
            {
                return m_parameter["highlight_gain_strength"];
            }
        }
        public int highlight_gain_strength
        {
            get
            {
                // The setter writes into the node rather than a field, so another wrapper on the
                // same node reads the new value on its next access.
                return (int)highlight_gain_strengthParameter.Value;
            }
            set
            {
                highlight_gain_strengthParameter.Value = value;
            }
        }
    }
}
