/*
 * Wraps one Parameter node and exposes three start/end pairs, start1 to start3 and end1 to end3,
 * as float properties. Initialize binds the node and subscribes to its Modified event, and
 * HeaderObject_Modified re-raises that event with this wrapper as sender. The accessors resolve
 * their child by name on every call, so they need a bound node and keep no cached values.
 */
namespace ispglobalelements_ss
{
    using RalnoZa;
    using System;

    public class trigger_pt_triplet_typeClass
    {
        protected Parameter m_parameter;

        /// <summary>
        /// A null argument leaves m_parameter null. The float accessors then cannot resolve
        /// children until the Parameter setter binds a node.
        /// </summary>
        public trigger_pt_triplet_typeClass(Parameter parameter = null)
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
        /// Expects a non-null parameter. The old subscription is removed before the field is
        /// replaced, so a rebind never leaves this wrapper listening to two nodes.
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
        /// Re-raises with this wrapper as sender and fresh EventArgs, and only when someone has
        /// subscribed.
        /// </summary>
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified != null)
            {
                this.Modified(this, new EventArgs());
            }
        }

        /// <summary>
        /// Resolved through the indexer on each access, so it follows whichever node is currently
        /// bound.
        /// </summary>
        public Parameter end1Parameter
        {
            get
            {
                return this.m_parameter["end1"];
            }
        }

        /// <summary>
        /// Get casts the child's Value to float; set stores the float into that same child.
        /// </summary>
        public float end1
        {
            get
            {
                return (float)this.end1Parameter.Value;
            }
            set
            {
                this.end1Parameter.Value = value;
            }
        }

        public Parameter end2Parameter
        {
            get
            {
                return this.m_parameter["end2"];
            }
        }

        public float end2
        {
            get
            {
                return (float)this.end2Parameter.Value;
            }
            set
            {
                this.end2Parameter.Value = value;
            }
        }

        public Parameter end3Parameter
        {
            get
            {
                return this.m_parameter["end3"];
            }
        }

        public float end3
        {
            get
            {
                return (float)this.end3Parameter.Value;
            }
            set
            {
                this.end3Parameter.Value = value;
            }
        }

        public Parameter start1Parameter
        {
            get
            {
                return this.m_parameter["start1"];
            }
        }

        public float start1
        {
            get
            {
                return (float)this.start1Parameter.Value;
            }
            set
            {
                this.start1Parameter.Value = value;
            }
        }

        public Parameter start2Parameter
        {
            get
            {
                return this.m_parameter["start2"];
            }
        }

        public float start2
        {
            get
            {
                return (float)this.start2Parameter.Value;
            }
            set
            {
                this.start2Parameter.Value = value;
            }
        }

        public Parameter start3Parameter
        {
            get
            {
                return this.m_parameter["start3"];
            }
        }

        public float start3
        {
            get
            {
                return (float)this.start3Parameter.Value;
            }
            set
            {
                this.start3Parameter.Value = value;
            }
        }
    }
}
