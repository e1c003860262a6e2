/*
 * Gives typed access to four floating-point bounds held in one Parameter node, two for the lux
 * index and two for gain. The class binds its node in Initialize, reached from the constructor or
 * the Parameter setter. Initialize moves the Modified subscription off any previous node, and each
 * change is re-raised with this wrapper as the sender. Each property looks up its child by name on
 * every access and casts the stored value to Single.
 */
using System;
using RalnoZa;

namespace globalelements
{
    public class trigger_pt_type_aecClass
    {
        protected RalnoZa.Parameter m_parameter;

        public trigger_pt_type_aecClass(Parameter parameter = null)
        {
            // Constructed with null, the wrapper has no node, and every property throws until
            // Parameter is assigned.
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

        public event EventHandler Modified;

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
            {
                // Removal needs a delegate equal to the one that was added. A new delegate over
                // the same method and instance qualifies, so rebinding to the same node leaves a
                // single subscription.
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }

        public RalnoZa.Parameter lux_idx_startParameter
        {
            get
            {
                return m_parameter["lux_idx_start"];
            }
        }

        
        /// <summary>
        /// No ordering between start and end is enforced here; a start above the end is stored as
        /// given.
        /// </summary>
        public Single lux_idx_start
        {
            get
            {
                return (Single)(lux_idx_startParameter.Value);
            }

            set
            {
                lux_idx_startParameter.Value = value;
            }
        }

        public RalnoZa.Parameter lux_idx_endParameter
        {
            get
            {
                return m_parameter["lux_idx_end"];
            }
        }

        
        public Single lux_idx_end
        {
            get
            {
                return (Single)(lux_idx_endParameter.Value);
            }

            set
            {
                lux_idx_endParameter.Value = value;
            }
        }

        public RalnoZa.Parameter gain_startParameter
        {
            get
            {
                return m_parameter["gain_start"];
            }
        }

        
        /// <summary>
        /// The gain pair works like the lux pair, and its getters throw if the stored value is not
        /// a Single.
        /// </summary>
        public Single gain_start
        {
            get
            {
                return (Single)(gain_startParameter.Value);
            }

            set
            {
                gain_startParameter.Value = value;
            }
        }

        public RalnoZa.Parameter gain_endParameter
        {
            get
            {
                return m_parameter["gain_end"];
            }
        }

        
        public Single gain_end
        {
            get
            {
                return (Single)(gain_endParameter.Value);
            }

            set
            {
                gain_endParameter.Value = value;
            }
        }
    }
}
