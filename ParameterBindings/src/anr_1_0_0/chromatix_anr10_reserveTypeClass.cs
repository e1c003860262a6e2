/*
 * Exposes the "mod_anr10_pass_reserve_data" entry of a RalnoZa.Parameter as typed,
 * index-addressable items and relays the parameter's Modified event as this object's own.
 * Assigning Parameter, or passing one to the constructor, unhooks the old parameter, rebuilds the
 * indexed accessor and subscribes to the new one.
 */
using System;

namespace anr_1_0_0
{
    public class chromatix_anr10_reserveTypeClass
    {
        public chromatix_anr10_reserveTypeClass.mod_anr10_pass_reserve_dataClass mod_anr10_pass_reserve_data;

        protected RalnoZa.Parameter m_parameter = null;

        public chromatix_anr10_reserveTypeClass(RalnoZa.Parameter parameter = null)
        {
            this.m_parameter = (RalnoZa.Parameter) null;
            if (parameter == null)
                return;
            this.Initialize(parameter);
        }

        public RalnoZa.Parameter Parameter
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

        private void Initialize(RalnoZa.Parameter parameter)
        {
            if (this.m_parameter != null)
                this.m_parameter.Modified -= new EventHandler(this.HeaderObject_Modified);
            this.m_parameter = parameter;
            // The accessor wraps the child found by name, not this parameter itself, and is
            // rebuilt on every assignment.
            this.mod_anr10_pass_reserve_data = new chromatix_anr10_reserveTypeClass.mod_anr10_pass_reserve_dataClass(this.m_parameter.Find("mod_anr10_pass_reserve_data"));
            this.m_parameter.Modified += new EventHandler(this.HeaderObject_Modified);
        }

        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            // With no subscribers the event is null, so this return avoids invoking it;
            // subscribers receive this wrapper as sender.
            if (this.Modified == null)
                return;
            this.Modified((object)this, new EventArgs());
        }

        public uint mod_anr10_pass_reserve_dataCount
        {
            get
            {
                // Counts through a fresh lookup by name rather than through the stored accessor.
                return (uint) this.m_parameter["mod_anr10_pass_reserve_data"].Count;
            }
        }

        public class mod_anr10_pass_reserve_dataClass
        {
            protected RalnoZa.Parameter m_parameter;

            public mod_anr10_pass_reserve_dataClass(RalnoZa.Parameter parameter)
            {
                this.m_parameter = parameter;
            }

            public mod_anr10_pass_reserve_dataTypeClass this[int index]
            {
                get
                {
                    // Every read creates a new wrapper, so two reads of one index give distinct
                    // objects over the same element.
                    return new mod_anr10_pass_reserve_dataTypeClass(this.m_parameter[index]);
                }
            }

            public RalnoZa.Parameter Parameter
            {
                get
                {
                    return this.m_parameter;
                }
            }
        }
    }
}
