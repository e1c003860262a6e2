using RalnoZa;
using System;

namespace video_1_0_0 
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class video10_rgn_dataTypeClass 
    {        
        public generalClass general;
        
        public fusionClass fusion;
        
        protected Parameter m_parameter;
        
        public video10_rgn_dataTypeClass(Parameter parameter = null)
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
                m_parameter.Modified += new EventHandler(HeaderObject_Modified);
            }
            
            private void HeaderObject_Modified(object sender, EventArgs e)
            {
                if (Modified != null)
                {
                    Modified(this, new EventArgs());
                }
            }
            
            public Parameter max_vsrParameter
            {
                get { return m_parameter["max_vsr"]; }
            }
            
            public System.Single max_vsr
            {
                get { return (System.Single)max_vsrParameter.Value; }
                set { max_vsrParameter.Value = value; }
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
            
            public Parameter image_conf_high_thresholdParameter
            {
                get { return m_parameter["image_conf_high_threshold"]; }
            }
            
            public System.Int32 image_conf_high_threshold
            {
                get { return (System.Int32)image_conf_high_thresholdParameter.Value; }
                set { image_conf_high_thresholdParameter.Value = value; }
            }
            
            public Parameter image_conf_low_thresholdParameter
            {
                get { return m_parameter["image_conf_low_threshold"]; }
            }
            
            public System.Int32 image_conf_low_threshold
            {
                get { return (System.Int32)image_conf_low_thresholdParameter.Value; }
                set { image_conf_low_thresholdParameter.Value = value; }
            }
            
            public Parameter absolute_motion_thresholdParameter
            {
                get { return m_parameter["absolute_motion_threshold"]; }
            }
            
            public System.Single absolute_motion_threshold
            {
                get { return (System.Single)absolute_motion_thresholdParameter.Value; }
                set { absolute_motion_thresholdParameter.Value = value; }
            }
            
            public Parameter absolute_motion_confidence_thresholdParameter
            {
                get { return m_parameter["absolute_motion_confidence_threshold"]; }
            }
            
            public System.UInt32 absolute_motion_confidence_threshold
            {
                get { return (System.UInt32)absolute_motion_confidence_thresholdParameter.Value; }
                set { absolute_motion_confidence_thresholdParameter.Value = value; }
            }
            
            public Parameter min_ageParameter
            {
                get { return m_parameter["min_age"]; }
            }
            
            public System.UInt32 min_age
            {
                get { return (System.UInt32)min_ageParameter.Value; }
                set { min_ageParameter.Value = value; }
            }
        }
    }
}
