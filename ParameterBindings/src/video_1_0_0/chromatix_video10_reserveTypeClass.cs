using RalnoZa;
using System;

namespace video_1_0_0 
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class chromatix_video10_reserveTypeClass 
    {        
        public generalClass general;
        
        public fusionClass fusion;
        
        public satClass sat;
        
        protected Parameter m_parameter;
        
        public chromatix_video10_reserveTypeClass(Parameter parameter = null)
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
            general = new generalClass(m_parameter.Find("general"));
            fusion = new fusionClass(m_parameter.Find("fusion"));
            sat = new satClass(m_parameter.Find("sat"));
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
        public class generalClass 
        {
            public res_lut_param_1_tabClass res_lut_param_1_tab;
            
            public res_lut_param_2_tabClass res_lut_param_2_tab;
            
            public res_lut_param_3_tabClass res_lut_param_3_tab;
            
            protected Parameter m_parameter;
            
            public generalClass(Parameter parameter = null)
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
                res_lut_param_1_tab = new res_lut_param_1_tabClass(m_parameter.Find("res_lut_param_1_tab"));
                res_lut_param_2_tab = new res_lut_param_2_tabClass(m_parameter.Find("res_lut_param_2_tab"));
                res_lut_param_3_tab = new res_lut_param_3_tabClass(m_parameter.Find("res_lut_param_3_tab"));
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            public Parameter res_param_1Parameter
            {
                get { return m_parameter["res_param_1"]; }
            }
            
            public System.Single res_param_1
            {
                get { return (System.Single)res_param_1Parameter.Value; }
                set { res_param_1Parameter.Value = value; }
            }
            
            public Parameter res_param_2Parameter
            {
                get { return m_parameter["res_param_2"]; }
            }
            
            public System.Single res_param_2
            {
                get { return (System.Single)res_param_2Parameter.Value; }
                set { res_param_2Parameter.Value = value; }
            }
            
            public Parameter res_param_3Parameter
            {
                get { return m_parameter["res_param_3"]; }
            }
            
            public System.Single res_param_3
            {
                get { return (System.Single)res_param_3Parameter.Value; }
                set { res_param_3Parameter.Value = value; }
            }
            
            public Parameter res_param_4Parameter
            {
                get { return m_parameter["res_param_4"]; }
            }
            
            public System.Single res_param_4
            {
                get { return (System.Single)res_param_4Parameter.Value; }
                set { res_param_4Parameter.Value = value; }
            }
            
            public Parameter res_param_5Parameter
            {
                get { return m_parameter["res_param_5"]; }
            }
            
            public System.Single res_param_5
            {
                get { return (System.Single)res_param_5Parameter.Value; }
                set { res_param_5Parameter.Value = value; }
            }
            
            public Parameter res_param_6Parameter
            {
                get { return m_parameter["res_param_6"]; }
            }
            
            public System.Single res_param_6
            {
                get { return (System.Single)res_param_6Parameter.Value; }
                set { res_param_6Parameter.Value = value; }
            }
            
            [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
            [System.SerializableAttribute()]
            [System.Diagnostics.DebuggerStepThroughAttribute()]
            [System.ComponentModel.DesignerCategoryAttribute("code")]
            [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
            public class res_lut_param_1_tabClass 
            {
                
                public ParameterSimpleTypeArrayHelper<System.Single> res_lut_param_1 { get; private set; }
                
                protected Parameter m_parameter;
                
                public res_lut_param_1_tabClass(Parameter parameter = null)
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
                    res_lut_param_1 = new ParameterSimpleTypeArrayHelper<System.Single>(m_parameter.Find("res_lut_param_1"));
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
            public class res_lut_param_2_tabClass 
            {
                
                public ParameterSimpleTypeArrayHelper<System.Single> res_lut_param_2 { get; private set; }
                
                protected Parameter m_parameter;
                
                public res_lut_param_2_tabClass(Parameter parameter = null)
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
                    res_lut_param_2 = new ParameterSimpleTypeArrayHelper<System.Single>(m_parameter.Find("res_lut_param_2"));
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
            public class res_lut_param_3_tabClass 
            {
                
                public ParameterSimpleTypeArrayHelper<System.UInt32> res_lut_param_3 { get; private set; }
                
                protected Parameter m_parameter;
                
                public res_lut_param_3_tabClass(Parameter parameter = null)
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
                    res_lut_param_3 = new ParameterSimpleTypeArrayHelper<System.UInt32>(m_parameter.Find("res_lut_param_3"));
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
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public class fusionClass 
        {
            
            protected Parameter m_parameter;
            
            public fusionClass(Parameter parameter = null)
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
            
            public Parameter modeParameter
            {
                get { return m_parameter["mode"]; }
            }
            
            public System.UInt32 mode
            {
                get { return (System.UInt32)modeParameter.Value; }
                set { modeParameter.Value = value; }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
        public class satClass 
        {
            
            protected Parameter m_parameter;
            
            public satClass(Parameter parameter = null)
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
            
            public Parameter sat_enableParameter
            {
                get { return m_parameter["sat_enable"]; }
            }
            
            public System.UInt32 sat_enable
            {
                get { return (System.UInt32)sat_enableParameter.Value; }
                set { sat_enableParameter.Value = value; }
            }
            
            public Parameter min_margin_ratioParameter
            {
                get { return m_parameter["min_margin_ratio"]; }
            }
            
            public System.Single min_margin_ratio
            {
                get { return (System.Single)min_margin_ratioParameter.Value; }
                set { min_margin_ratioParameter.Value = value; }
            }
            
            public Parameter max_margin_ratioParameter
            {
                get { return m_parameter["max_margin_ratio"]; }
            }
            
            public System.Single max_margin_ratio
            {
                get { return (System.Single)max_margin_ratioParameter.Value; }
                set { max_margin_ratioParameter.Value = value; }
            }
            
            public Parameter dz_for_max_margin_ratioParameter
            {
                get { return m_parameter["dz_for_max_margin_ratio"]; }
            }
            
            public System.Single dz_for_max_margin_ratio
            {
                get { return (System.Single)dz_for_max_margin_ratioParameter.Value; }
                set { dz_for_max_margin_ratioParameter.Value = value; }
            }
        }
    }
}
