/*
 * Wraps a parameter version section, exposing its "revision" child as a string property and
 * re-raising the section's Modified event with the wrapper as sender.
 */
using System;
using System.Drawing.Design;
using RalnoZa;

namespace gtm_1_0_0
{
    public partial class chromatix_gtm10TypeClass
    {

        public class parameter_versionClass
        {
        

            public parameter_versionClass(Parameter parameter = null)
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
            /// Nothing besides m_parameter is cached, so rebinding only moves the Modified
            /// subscription.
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

            public Parameter revisionParameter { get { return m_parameter["revision"]; } }
            public string revision
            {
                // A cast to string, so a null Value reads as null, and a Value of any other type
                // throws InvalidCastException.
                get { return (string)revisionParameter.Value; }
                set { revisionParameter.Value =  value;}
            }

        }
    }
}
