/*
 * Wraps a Parameter node holding a radial table child and two integer center values. Initialize
 * binds a nested wrapper to the "radial_pt_table_tab" child, and that wrapper exposes its
 * "radial_pt_table" child through a float array helper. The center properties look up their child
 * on each access rather than caching it. The outer and nested classes each re-raise their own
 * node's Modified event with themselves as sender, and the outer class does not subscribe to the
 * nested one.
 */
using System;
using RalnoZa;

namespace wnr_2_4_0
{
    public class chromatix_wnr24_reserveTypeClass
    {
        public radial_pt_table_tabClass radial_pt_table_tab;
        /// <summary>
        /// Binds to the table node alone. When constructed with null it stays unbound, with
        /// Parameter and radial_pt_table both null.
        /// </summary>
        public class radial_pt_table_tabClass
        {
            protected Parameter m_parameter = null;
            /// <summary>
            /// radial_pt_table object instance
            /// </summary>
            public ParameterSimpleTypeArrayHelper<float> radial_pt_table { get; private set; }

            public radial_pt_table_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                {
                    Initialize(parameter);
                }
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            /// <summary>
            /// Event to be raised when the header object has been modified.
            /// </summary>
            public event EventHandler Modified;
            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                // The helper is built from Find's result as is, so a missing child is passed on as
                // null.
                radial_pt_table = new ParameterSimpleTypeArrayHelper<float>(m_parameter.Find("radial_pt_table"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            void HeaderObject_Modified(object sender, EventArgs e)
            {
                if(Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }

        protected Parameter m_parameter = null;
        public chromatix_wnr24_reserveTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
            {
                Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }
        /// <summary>
        /// Event to be raised when the header object has been modified.
        /// </summary>
        public event EventHandler Modified;
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            // If Find returns null, the nested constructor leaves this wrapper unbound rather than
            // failing here.
            radial_pt_table_tab = new radial_pt_table_tabClass(m_parameter.Find("radial_pt_table_tab"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        void HeaderObject_Modified(object sender, EventArgs e)
        {
            if(Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        /// <summary>
        /// horizontal_center object instance
        /// </summary>
        public Parameter horizontal_centerParameter
        {
            // Reads the child by name on every access, so after a rebind the property follows the
            // new node without holding a stored reference.
            get { return m_parameter["horizontal_center"]; }
        }
        public int horizontal_center
        {
            // The stored value is cast to Int32 before use; the setter writes the int back through
            // the same child Parameter.
            get { return (int)(Int32)horizontal_centerParameter.Value; }
            set { horizontal_centerParameter.Value = value; }
        }
        /// <summary>
        /// vertical_center object instance
        /// </summary>
        public Parameter vertical_centerParameter
        {
            get { return m_parameter["vertical_center"]; }
        }
        public int vertical_center
        {
            get { return (int)(Int32)vertical_centerParameter.Value; }
            set { vertical_centerParameter.Value = value; }
        }
    }
}
