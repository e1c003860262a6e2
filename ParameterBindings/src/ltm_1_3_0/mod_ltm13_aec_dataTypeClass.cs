/*
 * Binds one entry node to two child wrappers: a trigger built from its aec_trigger child and
 * region data built from its ltm13_rgn_data child. It re-raises the node's Modified event with
 * this object as sender.
 */
using System;
using System.Drawing.Design;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;

using RalnoZa;
using ispglobalelements;
using globalelements;

namespace ltm_1_3_0
{
    public class mod_ltm13_aec_dataTypeClass
    {
        public globalelements.trigger_pt_type_aecClass aec_trigger;
        public ltm13_rgn_dataTypeClass ltm13_rgn_data;
        protected Parameter m_parameter = null;
        public mod_ltm13_aec_dataTypeClass(Parameter parameter = null)
        {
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
        private void Initialize(Parameter parameter)
        {
            if (this.m_parameter != null) this.m_parameter.Modified -= this.HeaderObject_Modified;
            this.m_parameter = parameter;
            // Children are found with Find, so a missing ltm13_rgn_data child gives null. The
            // region wrapper then stays unbound, because its constructor skips Initialize on null.
            this.aec_trigger = new globalelements.trigger_pt_type_aecClass(this.m_parameter.Find("aec_trigger"));
            this.ltm13_rgn_data = new ltm13_rgn_dataTypeClass(this.m_parameter.Find("ltm13_rgn_data"));
            this.m_parameter.Modified += this.HeaderObject_Modified;
        }
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (this.Modified != null) this.Modified(this, new EventArgs());
        }
    }
}
