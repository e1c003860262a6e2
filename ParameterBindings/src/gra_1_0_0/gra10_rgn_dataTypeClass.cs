/*
 * Binds a region Parameter and builds three table wrappers from its "y_weight_lut_tab",
 * "cb_weight_lut_tab" and "cr_weight_lut_tab" children, each holding a uint array helper. This
 * wrapper forwards its own parameter's Modified event with itself as sender. The child wrappers
 * raise their own Modified events separately, and those are not chained here. Rebinding through
 * Parameter rebuilds all three children from the new parameter.
 */
using System;
using System.Drawing.Design;
using RalnoZa;

namespace gra_1_0_0
{
    public partial class gra10_rgn_dataTypeClass
    {

        /// <summary>
        /// These are replaced with new instances on every Initialize, so references held elsewhere
        /// keep pointing at the wrappers of the earlier parameter.
        /// </summary>
        public y_weight_lut_tabClass y_weight_lut_tab;
        public cb_weight_lut_tabClass cb_weight_lut_tab;
        public cr_weight_lut_tabClass cr_weight_lut_tab;


        public gra10_rgn_dataTypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (parameter != null)
                Initialize(parameter);
        }

        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }

        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // Find can return null for an absent table. The table constructor then skips its own
            // Initialize, and the child stays unbound with a null array helper.
            y_weight_lut_tab = new y_weight_lut_tabClass(m_parameter.Find("y_weight_lut_tab"));
            cb_weight_lut_tab = new cb_weight_lut_tabClass(m_parameter.Find("cb_weight_lut_tab"));
            cr_weight_lut_tab = new cr_weight_lut_tabClass(m_parameter.Find("cr_weight_lut_tab"));
            // Subscribed only after the children exist, and after the old subscription was
            // removed, so a bound parameter holds one handler from this wrapper.
            m_parameter.Modified += HeaderObject_Modified;
        }

        public event EventHandler Modified;
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }


        protected Parameter m_parameter;

        /// <summary>
        /// The Cr table works like the Y and Cb tables: it binds and forwards events the same way,
        /// over the "cr_weight_lut" child.
        /// </summary>
        public class cr_weight_lut_tabClass
        {
        

            public cr_weight_lut_tabClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (parameter != null)
                    Initialize(parameter);
            }

            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }

            private void Initialize(Parameter parameter)
            {
                if (m_parameter != null)
                    m_parameter.Modified -= HeaderObject_Modified;
                m_parameter = parameter;
                cr_weight_lut = new ParameterSimpleTypeArrayHelper<uint>(m_parameter.Find("cr_weight_lut"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            public event EventHandler Modified;
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }


            protected Parameter m_parameter;

            public ParameterSimpleTypeArrayHelper<uint> cr_weight_lut { get; private set; }

        }
    }
}
