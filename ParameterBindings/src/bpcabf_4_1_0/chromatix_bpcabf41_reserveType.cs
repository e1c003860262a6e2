/*
 * Wraps the reserve node: one unsigned value read through the indexer on each access, and one
 * table child whose float array is exposed through ParameterSimpleTypeArrayHelper. Binding runs
 * Initialize, which rebuilds the table wrapper from Find and moves the Modified subscription to
 * the new node. The nested table class follows the same steps for its array helper, so a rebind of
 * the outer wrapper replaces the helper too. Only the bound node's own Modified event is
 * forwarded.
 */
using RalnoZa;
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace bpcabf_4_1_0 {
    public partial class chromatix_bpcabf41_reserveTypeClass
    {
    /// <summary>
    /// Looked up by name on each call, so it follows whichever node is currently bound, and throws
    /// NullReferenceException while none is.
    /// </summary>
    public Parameter cross_plane_enParameter { get { return m_parameter["cross_plane_en"]; } }
        public radial_anchor_tabClass radial_anchor_tab;
        protected Parameter m_parameter;
        public chromatix_bpcabf41_reserveTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            radial_anchor_tab = new radial_anchor_tabClass(m_parameter.Find("radial_anchor_tab"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }


        /// <summary>
        /// The getter casts the stored Value to uint, and the setter stores the uint as given.
        /// </summary>
        public uint cross_plane_en
        {
            get { return (uint)cross_plane_enParameter.Value; }
            set { cross_plane_enParameter.Value = value; }
        }

    /// <summary>
    /// Holds only the float array; the helper is created in Initialize from whatever Find returns
    /// for radial_anchor and replaced on every rebind.
    /// </summary>
    public class radial_anchor_tabClass
    {
        protected Parameter m_parameter;
        public radial_anchor_tabClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }
        public Parameter Parameter { get { return m_parameter; } set { Initialize(value); } }
        public event EventHandler Modified;
        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new System.EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            // The property below has a private setter, so this assignment is the only place the
            // helper changes.
            radial_anchor = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("radial_anchor"));
            m_parameter.Modified += new System.EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new System.EventArgs());
            }
        }

        public ParameterSimpleTypeArrayHelper<float> radial_anchor { get; private set; }
    }
    }
}
