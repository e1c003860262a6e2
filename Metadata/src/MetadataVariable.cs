/*
 * Adds caching to a calculated display value: the first GetValue call asks the base class for the
 * result and keeps it, and every constructor starts with the cache empty.
 */
using System;
using System.Xml;

namespace RalnoZa {
    /// <summary>
    /// Calculated variable
    /// </summary>
    [Serializable]
    public class MetadataVariable : MetadataDisplayValue
    {
        private bool m_evaluated;
        private double m_result;

        /// <summary>
        /// A copy starts unevaluated instead of taking the cached result from rhs, so a value made
        /// through Clone computes its own result.
        /// </summary>
        public MetadataVariable(MetadataDisplayObject parent, MetadataVariable rhs)
            : base(parent, rhs)
        {
            m_evaluated = false;
            m_result = 0.0;
        }
        public MetadataVariable(MetadataDisplayObject parent, XmlNode node)
            : base (parent, node)
        {
            m_evaluated = false;
            m_result = 0.0;
        }
        public MetadataVariable(MetadataDisplayObject parent, string value)
            : base(parent, value)
        {
            m_evaluated = false;
            m_result = 0.0;
        }

        public override MetadataDisplayObject Clone(MetadataDisplayObject parent)
        {
            return new MetadataVariable(parent, this);
        }
        /// <summary>
        /// The result is computed on the first call and then returned for every later call,
        /// whatever indices are passed.
        /// </summary>
        public override double GetValue(int index1, int index2)
        {
            if (m_evaluated == false) {
                // The indices passed on this first call decide the stored result.
                m_result = base.GetValue(index1, index2);
                m_evaluated = true;
            }
            return m_result;
        }
    };
}
