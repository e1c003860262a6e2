/*
 * Wraps a control variables section. It exposes the "control_var_type" child through an array
 * helper typed to System.Enum and re-raises the section's Modified event with the wrapper as
 * sender.
 */
using System;
using System.Drawing.Design;
using RalnoZa;

namespace gtm_1_0_0
{
    public partial class chromatix_gtm10TypeClass
    {

        public class control_variablesClass
        {
        

            public control_variablesClass(Parameter parameter = null)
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
                // Rebuilt on every bind from the result of Find, which may be null when the child
                // is absent. The new helper is not shared with the previous binding.
                control_var_type = new ParameterSimpleTypeArrayHelper<Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += HeaderObject_Modified;
            }

            public event EventHandler Modified;
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                    Modified(this, new EventArgs());
            }


            protected Parameter m_parameter;

            public ParameterSimpleTypeArrayHelper<Enum> control_var_type { get; private set; }

        }
    }
}
