/*
 * Wraps a module version section as three int properties, "major_revision", "minor_revision" and
 * "incr_revision", each reading and writing the named child parameter's Value. It keeps no
 * per-field state: each access looks the child up again in the currently bound parameter. The
 * section's Modified event is re-raised with the wrapper as sender.
 */
using System;
using System.Drawing.Design;
using RalnoZa;

namespace gtm_1_0_0
{
    public partial class chromatix_gtm10TypeClass
    {

        public class module_versionClass
        {
        

            public module_versionClass(Parameter parameter = null)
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
            /// Only the event subscription changes on rebind. The properties pick up the new
            /// parameter on their next access.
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

            public Parameter major_revisionParameter { get { return m_parameter["major_revision"]; } }
            public int major_revision
            {
                // Casts Value to int. The other two revision properties work the same way.
                get { return (int)major_revisionParameter.Value; }
                set { major_revisionParameter.Value =  value;}
            }
            public Parameter minor_revisionParameter { get { return m_parameter["minor_revision"]; } }
            public int minor_revision
            {
                get { return (int)minor_revisionParameter.Value; }
                set { minor_revisionParameter.Value =  value;}
            }
            public Parameter incr_revisionParameter { get { return m_parameter["incr_revision"]; } }
            public int incr_revision
            {
                get { return (int)incr_revisionParameter.Value; }
                set { incr_revisionParameter.Value =  value;}
            }

        }
    }
}
