/*
 * Wraps a reserve section as two int properties, "v2_enable" and "manual_curve_enable". Each reads
 * and writes a named child's Value on every access. The section's Modified event is re-raised with
 * the wrapper as sender.
 */
using System;
using System.Drawing.Design;
using RalnoZa;

namespace gtm_1_0_0
{
    public class chromatix_gtm10_reserveTypeClass
    {

        public chromatix_gtm10_reserveTypeClass(Parameter parameter = null)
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

        /// <summary>
        /// No children are built, so binding only swaps the Modified subscription. The old
        /// parameter is unhooked first so it no longer reaches this wrapper.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            m_parameter.Modified += HeaderObject_Modified;
        }

        public event EventHandler Modified;
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }


        protected Parameter m_parameter;

        public Parameter v2_enableParameter { get { return m_parameter["v2_enable"]; } }
        public int v2_enable
        {
            // The getter casts Value to int, and the setter stores the int as given.
            get { return (int)v2_enableParameter.Value; }
            set { v2_enableParameter.Value =  value;}
        }

        public Parameter manual_curve_enableParameter { get { return m_parameter["manual_curve_enable"]; } }
        public int manual_curve_enable
        {
            get { return (int)manual_curve_enableParameter.Value; }
            set { manual_curve_enableParameter.Value =  value;}
        }

 
    }
}
