namespace xmlheader_fensalix_ipe_ss
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class mod_anr10_pass_reserve_dataTypePass_dataLuma_peak_management
    {
        private mod_anr10_pass_reserve_dataTypePass_dataLuma_peak_managementEnable_luma_peak_management enable_luma_peak_managementField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataLuma_peak_managementEnable_luma_peak_management enable_luma_peak_management
        {
            get
            {
                return this.enable_luma_peak_managementField;
            }
            set
            {
                this.enable_luma_peak_managementField = value;
            }
        }
    }
}
