using RalnoZa;
using ispglobalelements;
using System;

namespace wnr_2_4_0 
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, TypeName="chromatix_wnr24TypeClass")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class chromatix_wnr24TypeClass 
    {        
        public enable_sectionClass enable_section;
        
        public module_versionClass module_version;
        
        public parameter_versionClass parameter_version;
        
        public control_variablesClass control_variables;
        
        public control_methodClass control_method;
        
        public dynamic_enable_triggersClass dynamic_enable_triggers;
        
        public chromatix_wnr24_reserveTypeClass chromatix_wnr24_reserve;
        
        public chromatix_wnr24_coreTypeClass chromatix_wnr24_core;
        
        protected Parameter m_parameter;
        
        public chromatix_wnr24TypeClass(Parameter parameter = null)
        {
            m_parameter = null;
            if (null != parameter)
            {
                Initialize(parameter);
            }
        }
        
        public Parameter Parameter
        {
            get { return m_parameter; }
            set { Initialize(value); }
        }
        
        public event EventHandler Modified;
        
        private void Initialize(Parameter parameter)
        {
            if (null != m_parameter)
            {
                m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
            }
            m_parameter = parameter;
            enable_section = new enable_sectionClass(m_parameter.Find("enable_section"));
            module_version = new module_versionClass(m_parameter.Find("module_version"));
            parameter_version = new parameter_versionClass(m_parameter.Find("parameter_version"));
            control_variables = new control_variablesClass(m_parameter.Find("control_variables"));
            control_method = new control_methodClass(m_parameter.Find("control_method"));
            dynamic_enable_triggers = new dynamic_enable_triggersClass(m_parameter.Find("dynamic_enable_triggers"));
            chromatix_wnr24_reserve = new chromatix_wnr24_reserveTypeClass(m_parameter.Find("chromatix_wnr24_reserve"));
            chromatix_wnr24_core = new chromatix_wnr24_coreTypeClass(m_parameter.Find("chromatix_wnr24_core"));
            m_parameter.Modified += new EventHandler(HeaderObject_Modified);
        }
        
        private void HeaderObject_Modified(object sender, EventArgs e)
        {
            if (Modified != null)
            {
                Modified(this, new EventArgs());
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public class enable_sectionClass 
        {
            
            protected Parameter m_parameter;
            
            public enable_sectionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter)
                {
                    Initialize(parameter);
                }
            }
            
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            
            public event EventHandler Modified;
            
            private void Initialize(Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            public Parameter luma_enableParameter
            {
                get { return m_parameter["luma_enable"]; }
            }
            
            public int luma_enable
            {
                get { return (int)luma_enableParameter.Value; }
                set { luma_enableParameter.Value = value; }
            }
            
            public Parameter chroma_enableParameter
            {
                get { return m_parameter["chroma_enable"]; }
            }
            
            public int chroma_enable
            {
                get { return (int)chroma_enableParameter.Value; }
                set { chroma_enableParameter.Value = value; }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public class module_versionClass 
        {
            
            protected Parameter m_parameter;
            
            public module_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter)
                {
                    Initialize(parameter);
                }
            }
            
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            
            public event EventHandler Modified;
            
            private void Initialize(Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            public Parameter major_revisionParameter
            {
                get { return m_parameter["major_revision"]; }
            }
            
            public int major_revision
            {
                get { return (int)major_revisionParameter.Value; }
                set { major_revisionParameter.Value = value; }
            }
            
            public Parameter minor_revisionParameter
            {
                get { return m_parameter["minor_revision"]; }
            }
            
            public int minor_revision
            {
                get { return (int)minor_revisionParameter.Value; }
                set { minor_revisionParameter.Value = value; }
            }
            
            public Parameter incr_revisionParameter
            {
                get { return m_parameter["incr_revision"]; }
            }
            
            public int incr_revision
            {
                get { return (int)incr_revisionParameter.Value; }
                set { incr_revisionParameter.Value = value; }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public class parameter_versionClass 
        {
            
            protected Parameter m_parameter;
            
            public parameter_versionClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter)
                {
                    Initialize(parameter);
                }
            }
            
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            
            public event EventHandler Modified;
            
            private void Initialize(Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            public Parameter revisionParameter
            {
                get { return m_parameter["revision"]; }
            }
            
            public string revision
            {
                get { return (string)revisionParameter.Value; }
                set { revisionParameter.Value = value; }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public class control_variablesClass 
        {
            
            public ParameterSimpleTypeArrayHelper<System.Enum> control_var_type { get; private set; }
            
            protected Parameter m_parameter;
            
            public control_variablesClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter)
                {
                    Initialize(parameter);
                }
            }
            
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            
            public event EventHandler Modified;
            
            private void Initialize(Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                control_var_type = new ParameterSimpleTypeArrayHelper<System.Enum>(m_parameter.Find("control_var_type"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public class control_methodClass 
        {
            
            protected Parameter m_parameter;
            
            public control_methodClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter)
                {
                    Initialize(parameter);
                }
            }
            
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            
            public event EventHandler Modified;
            
            private void Initialize(Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            public Parameter aec_exp_controlParameter
            {
                get { return m_parameter["aec_exp_control"]; }
            }
            
            public tuning_control_aec_typeEnum aec_exp_control
            {
                get { return (tuning_control_aec_typeEnum)aec_exp_controlParameter.Value; }
                set { aec_exp_controlParameter.Value = value; }
            }
            
            public Parameter aec_hdr_controlParameter
            {
                get { return m_parameter["aec_hdr_control"]; }
            }
            
            public tuning_control_aec_hdr_typeEnum aec_hdr_control
            {
                get { return (tuning_control_aec_hdr_typeEnum)aec_hdr_controlParameter.Value; }
                set { aec_hdr_controlParameter.Value = value; }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public class dynamic_enable_triggersClass 
        {
            
            protected Parameter m_parameter;
            
            public dynamic_enable_triggersClass(Parameter parameter = null)
            {
                m_parameter = null;
                if (null != parameter)
                {
                    Initialize(parameter);
                }
            }
            
            public Parameter Parameter
            {
                get { return m_parameter; }
                set { Initialize(value); }
            }
            
            public event EventHandler Modified;
            
            private void Initialize(Parameter parameter)
            {
                if (null != m_parameter)
                {
                    m_parameter.Modified -= new EventHandler(HeaderObject_Modified);
                }
                m_parameter = parameter;
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    public class wnr24_opeClass : chromatix_wnr24TypeClass
    {
        public const System.UInt16 MAJOR = 2;
        public const System.UInt16 MINOR = 4;
        public const System.UInt16 PATCH = 0;

        private System.Boolean m_valid;

        public wnr24_opeClass(ParameterSet pipeline)
            : base()
        {
            m_valid = true;
            try
            {
                Parameter = pipeline["wnr24_ope"];
            }
            catch
            {
                m_valid = false;
            }
        }

        public System.Boolean Valid
        {
            get { return m_valid; }
        }
    }
}
