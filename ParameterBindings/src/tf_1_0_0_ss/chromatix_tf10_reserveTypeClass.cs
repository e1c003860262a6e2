/*
 * Wraps a RalnoZa.Parameter node, exposing its "mod_tf10_pass_reserve_data" child through an
 * indexable wrapper and re-raising the node's Modified event as this object's own. Initialize
 * binds a node, unhooking any previously bound one first.
 */
using RalnoZa;
using System;

namespace tf_1_0_0_ss
{
    public class chromatix_tf10_reserveTypeClass
    {
        public event System.EventHandler Modified;

        public mod_tf10_pass_reserve_dataClass mod_tf10_pass_reserve_data;

        protected RalnoZa.Parameter m_parameter;
        /// <summary>
        /// Without a parameter nothing is bound until the Parameter setter runs, and the count
        /// property needs a bound node.
        /// </summary>
        public chromatix_tf10_reserveTypeClass(RalnoZa.Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public RalnoZa.Parameter Parameter
        {
            get { return this.m_parameter; }
            set { Initialize(value); }
        }

        void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                // Unsubscribing stops a replaced node from still firing this object's Modified
                // after rebinding.
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;

            // The child wrapper is rebuilt on each bind, so wrappers obtained earlier keep the old
            // node.
            mod_tf10_pass_reserve_data = new mod_tf10_pass_reserve_dataClass(m_parameter.Find("mod_tf10_pass_reserve_data"));

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                // The sender is this wrapper, not the underlying node.
                Modified(this, new EventArgs());
            }
        }
        public uint mod_tf10_pass_reserve_dataCount
        {
            get
            {
                return (uint)m_parameter["mod_tf10_pass_reserve_data"].Count;
            }
        }

        public class mod_tf10_pass_reserve_dataClass
        {
            protected RalnoZa.Parameter m_parameter;
            public mod_tf10_pass_reserve_dataClass(RalnoZa.Parameter parameter)
            {
                m_parameter = parameter;
            }
            public mod_tf10_pass_reserve_dataTypeClass this[int index]
            {
                // Each access builds a fresh element wrapper; none are cached.
                get { return new mod_tf10_pass_reserve_dataTypeClass(this.m_parameter[index]); }
            }

            public RalnoZa.Parameter Parameter
            {
                get { return this.m_parameter; }
            }
        }
    }
}
