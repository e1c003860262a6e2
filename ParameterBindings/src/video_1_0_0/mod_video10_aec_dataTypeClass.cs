using RalnoZa;
using globalelements;
using System;

namespace video_1_0_0 
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class mod_video10_aec_dataTypeClass 
    {        
        public trigger_pt_type_aecClass aec_trigger;

        public video10_rgn_dataTypeClass video10_rgn_data;
        
        protected Parameter m_parameter;
        
        public mod_video10_aec_dataTypeClass(Parameter parameter = null)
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
            aec_trigger = new trigger_pt_type_aecClass(m_parameter.Find("aec_trigger"));
            video10_rgn_data = new video10_rgn_dataTypeClass(m_parameter.Find("video10_rgn_data"));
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
