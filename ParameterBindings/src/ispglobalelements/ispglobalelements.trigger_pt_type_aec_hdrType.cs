/*
 * Wraps one Parameter node holding three start/end float pairs: aec_sensitivity, exp_gain and
 * exp_time. Initialize binds the node and subscribes to its Modified event, and
 * HeaderObject_Modified re-raises that event with this wrapper as sender. Every accessor pair
 * resolves its named child on each call, so none of the six values is cached here.
 */
namespace ispglobalelements
{
    using RalnoZa;
    using System;

    public class trigger_pt_type_aec_hdrClass
    {
        protected Parameter m_parameter;

        /// <summary>
        /// With no argument or with null, nothing is bound and m_parameter stays null. Every
        /// accessor below would then dereference null until a node is assigned through Parameter.
        /// </summary>
        public trigger_pt_type_aec_hdrClass(Parameter parameter = null)
        {
            this.m_parameter = null;
            if (parameter != null)
            {
                this.Initialize(parameter);
            }
        }

        public Parameter Parameter
        {
            get
            {
                return this.m_parameter;
            }
            set
            {
                this.Initialize(value);
            }
        }

        public event EventHandler Modified;

        /// <summary>
        /// Expects a non-null parameter. Detaching from the previous node before storing the new
        /// one means only one node at a time can trigger this wrapper's Modified.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (this.m_parameter != null)
            {
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            }
            this.m_parameter = parameter;
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        /// <summary>
        /// Forwards with this wrapper as sender; it does nothing when there are no subscribers.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// Looks up the child by name on each call instead of caching it, so after a rebind it
        /// returns the new node's child.
        /// </summary>
        public Parameter aec_sensitivity_endParameter
        {
            get
            {
                return this.m_parameter["aec_sensitivity_end"];
            }
        }

        /// <summary>
        /// The getter casts the child's Value to float, and the setter writes the float back into
        /// that same child.
        /// </summary>
        public float aec_sensitivity_end
        {
            get
            {
                return (float)this.aec_sensitivity_endParameter.Value;
            }
            set
            {
                this.aec_sensitivity_endParameter.Value = value;
            }
        }

        public Parameter aec_sensitivity_startParameter
        {
            get
            {
                return this.m_parameter["aec_sensitivity_start"];
            }
        }

        public float aec_sensitivity_start
        {
            get
            {
                return (float)this.aec_sensitivity_startParameter.Value;
            }
            set
            {
                this.aec_sensitivity_startParameter.Value = value;
            }
        }

        public Parameter exp_gain_endParameter
        {
            get
            {
                return this.m_parameter["exp_gain_end"];
            }
        }

        public float exp_gain_end
        {
            get
            {
                return (float)this.exp_gain_endParameter.Value;
            }
            set
            {
                this.exp_gain_endParameter.Value = value;
            }
        }

        public Parameter exp_gain_startParameter
        {
            get
            {
                return this.m_parameter["exp_gain_start"];
            }
        }

        public float exp_gain_start
        {
            get
            {
                return (float)this.exp_gain_startParameter.Value;
            }
            set
            {
                this.exp_gain_startParameter.Value = value;
            }
        }

        public Parameter exp_time_endParameter
        {
            get
            {
                return this.m_parameter["exp_time_end"];
            }
        }

        public float exp_time_end
        {
            get
            {
                return (float)this.exp_time_endParameter.Value;
            }
            set
            {
                this.exp_time_endParameter.Value = value;
            }
        }

        public Parameter exp_time_startParameter
        {
            get
            {
                return this.m_parameter["exp_time_start"];
            }
        }

        public float exp_time_start
        {
            get
            {
                return (float)this.exp_time_startParameter.Value;
            }
            set
            {
                this.exp_time_startParameter.Value = value;
            }
        }
    }
}
