/*
 * Root binding for one gtm10 Parameter. Initialize builds seven child wrappers from named
 * sections, and each child binds its own section and forwards its own Modified event. The root
 * forwards only its own parameter's Modified event. The class is split across several files whose
 * nested section classes follow the same pattern, and the pipeline classes derive from it and bind
 * through the Parameter setter.
 */
using System;
using System.Drawing.Design;
using RalnoZa;

namespace gtm_1_0_0
{
    public partial class chromatix_gtm10TypeClass
    {

        public enable_sectionClass enable_section;
        public module_versionClass module_version;
        public parameter_versionClass parameter_version;
        public control_variablesClass control_variables;
        public control_methodClass control_method;
        public chromatix_gtm10_reserveTypeClass chromatix_gtm10_reserve;
        public chromatix_gtm10_coreTypeClass chromatix_gtm10_core;


        /// <summary>
        /// A null argument leaves every child field null. Assigning Parameter later creates them.
        /// </summary>
        public chromatix_gtm10TypeClass(Parameter parameter = null)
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
        /// Every call replaces all seven children, so handlers attached to a child's Modified event
        /// must be attached again after rebinding.
        /// </summary>
        private void Initialize(Parameter parameter)
        {
            if (m_parameter != null)
                m_parameter.Modified -= HeaderObject_Modified;
            m_parameter = parameter;
            // A section missing from the parameter gives null from Find, and the child is then
            // built unbound.
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            chromatix_gtm10_reserve = new chromatix_gtm10_reserveTypeClass(m_parameter.Find("chromatix_gtm10_reserve"));
            chromatix_gtm10_core = new chromatix_gtm10_coreTypeClass(m_parameter.Find("chromatix_gtm10_core"));
            // Hooked last, after the old parameter was unhooked, so this wrapper keeps a single
            // subscription.
            m_parameter.Modified += HeaderObject_Modified;
        }

        public event EventHandler Modified;
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
                Modified(this, new EventArgs());
        }


        protected Parameter m_parameter;

        public class enable_sectionClass
        {
        

            public enable_sectionClass(Parameter parameter = null)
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
            /// Read and written by name on each access; the getter casts Value to int.
            /// </summary>
            public Parameter gtm_enableParameter { get { return m_parameter["gtm_enable"]; } }
            public int gtm_enable
            {
                get { return (int)gtm_enableParameter.Value; }
                set { gtm_enableParameter.Value =  value;}
            }

        }
    }
}
