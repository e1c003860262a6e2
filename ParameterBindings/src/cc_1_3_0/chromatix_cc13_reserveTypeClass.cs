/*
 * Exposes a single unsigned value, q_factor, stored in the "q_factor" child of the bound node. The
 * node's Modified is re-raised through this class's own event, with this object as sender.
 */
namespace cc_1_3_0
{
    using System;
    using RalnoZa;

    public class chromatix_cc13_reserveTypeClass
    {

		protected Parameter m_parameter = null;

        public chromatix_cc13_reserveTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter {
            get
            {
                return this.m_parameter; 
            }
            set
            {
                Initialize(value);
            }
        }

        public event EventHandler Modified;

        private void Initialize(Parameter parameter) 
        {
            if (m_parameter != null)
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);

            // Nothing is cached from the node, so q_factor looks up its child on every access and
            // always works on the currently bound node.
            m_parameter = parameter;

            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }

        /// <summary>
        /// Returns the child itself for callers that need the node rather than its value. It throws
        /// if no node is bound, because m_parameter is then null.
        /// </summary>
        public Parameter q_factorParameter { get { return m_parameter["q_factor"]; } }
        public uint q_factor {
            get
            {
                return (uint)q_factorParameter.Value;
            }
            set
            {
                q_factorParameter.Value = value;
            }
        }
    }
}
