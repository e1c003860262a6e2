/*
 * Wraps a control method section, exposing "aec_exp_control" and "aec_hdr_control" as typed enum
 * properties over named child parameters. The section's Modified event is re-raised with the
 * wrapper as sender.
 */
using System;
using System.Drawing.Design;
using RalnoZa;

namespace gtm_1_0_0
{
    public partial class chromatix_gtm10TypeClass
    {

        public class control_methodClass
        {
        

            public control_methodClass(Parameter parameter = null)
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
            /// Holds no child wrappers, so binding only moves the Modified subscription from the
            /// old parameter to the new one.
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

            /// <summary>
            /// Looked up by name on every access rather than cached, so it follows whichever
            /// parameter is currently bound.
            /// </summary>
            public Parameter aec_exp_controlParameter { get { return m_parameter["aec_exp_control"]; } }
            public ispglobalelements.tuning_control_aec_typeEnum aec_exp_control
            {
                // The getter casts the stored Value to the enum type, and the setter stores the
                // enum value as given.
                get { return (ispglobalelements.tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                set { aec_exp_controlParameter.Value =  value;}
            }
            /// <summary>
            /// Same by-name lookup as aec_exp_control, with its own enum type.
            /// </summary>
            public Parameter aec_hdr_controlParameter { get { return m_parameter["aec_hdr_control"]; } }
            public ispglobalelements.tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get { return (ispglobalelements.tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
                set { aec_hdr_controlParameter.Value =  value;}
            }

        }
    }
}
