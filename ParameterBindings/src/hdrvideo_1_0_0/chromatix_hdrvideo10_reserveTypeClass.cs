/*
 * Typed view of a node holding two unsigned values, maxcll and maxfall, each read from and written
 * to its named child on every access. It binds through Initialize and re-raises the node's
 * Modified event with itself as sender.
 */
using System;
using System.Xml.Serialization;
using RalnoZa;

namespace hdrvideo_1_0_0
{
    public class chromatix_hdrvideo10_reserveTypeClass
    {
        protected Parameter m_parameter = null;

        public chromatix_hdrvideo10_reserveTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get
            {
                return m_parameter;
            }
            set
            {
                Initialize(value);
            }
        }

        public Parameter maxcllParameter
        {
            get
            {
                return m_parameter["maxcll"];
            }
        }
        /// <summary>
        /// The getter's cast needs the child's Value to hold a uint. The name is looked up again on
        /// every read and write, so the wrapper must be bound first.
        /// </summary>
        public uint maxcll
        {
            get
            {
                return (uint)maxcllParameter.Value;
            }
            set
            {
                maxcllParameter.Value = value;
            }
        }
        public Parameter maxfallParameter
        {
            get
            {
                return m_parameter["maxfall"];
            }
        }
        public uint maxfall
        {
            get
            {
                return (uint)maxfallParameter.Value;
            }
            set
            {
                maxfallParameter.Value = value;
            }
        }
        public event EventHandler Modified;
        /// <summary>
        /// Unhooks the previous node before storing the new one, so only the current node raises
        /// this wrapper's Modified.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= HeaderObject_Modified;
            }
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }

        private void HeaderObject_Modified(Object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
    }
}
