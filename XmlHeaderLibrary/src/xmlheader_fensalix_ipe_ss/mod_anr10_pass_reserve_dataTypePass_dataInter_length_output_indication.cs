namespace xmlheader_fensalix_ipe_ss
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public class mod_anr10_pass_reserve_dataTypePass_dataInter_length_output_indication
    {
        private mod_anr10_pass_reserve_dataTypePass_dataInter_length_output_indicationLuma_neighbours_impact_enable luma_neighbours_impact_enableField;

        private mod_anr10_pass_reserve_dataTypePass_dataInter_length_output_indicationChroma_neighbours_impact_enable chroma_neighbours_impact_enableField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataInter_length_output_indicationLuma_neighbours_impact_enable luma_neighbours_impact_enable
        {
            get
            {
                return this.luma_neighbours_impact_enableField;
            }
            set
            {
                this.luma_neighbours_impact_enableField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_anr10_pass_reserve_dataTypePass_dataInter_length_output_indicationChroma_neighbours_impact_enable chroma_neighbours_impact_enable
        {
            get
            {
                return this.chroma_neighbours_impact_enableField;
            }
            set
            {
                this.chroma_neighbours_impact_enableField = value;
            }
        }
    }
}
