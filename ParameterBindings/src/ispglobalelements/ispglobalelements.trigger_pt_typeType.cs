/*
 * Wraps one Parameter node and exposes its "start" and "end" children as float properties.
 * Initialize binds the node and subscribes to its Modified event. HeaderObject_Modified then
 * re-raises that event with this wrapper as sender. The typed properties look up their child on
 * every access, so they need a bound node.
 */
namespace ispglobalelements
{
    using RalnoZa;
    using System;

    public class trigger_pt_typeClass
    {
        protected Parameter m_parameter;

        public trigger_pt_typeClass(Parameter parameter = null)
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
        /// Expects a non-null parameter. It unsubscribes from the previous node first, so after a
        /// rebind no handler is left on the old node and only the current node's changes are
        /// forwarded.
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
        /// Re-raises with this wrapper as sender; the null check skips the call when nothing has
        /// subscribed.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new EventArgs());
            }
        }

        public Parameter endParameter
        {
            get
            {
                return this.m_parameter["end"];
            }
        }

        public float end
        {
            get
            {
                return (float)this.endParameter.Value;
            }
            set
            {
                this.endParameter.Value = value;
            }
        }

        public Parameter startParameter
        {
            get
            {
                return this.m_parameter["start"];
            }
        }

        public float start
        {
            get
            {
                return (float)this.startParameter.Value;
            }
            set
            {
                this.startParameter.Value = value;
            }
        }
    }
}
