namespace xmlheader_fensalix_ipe_ss {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class anr10_rgn_dataTypeInter_length_output_indication {
        
        private anr10_rgn_dataTypeInter_length_output_indicationLuma_center_binarization_minflatval luma_center_binarization_minflatvalField;
        
        private anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_binarization_minflatval luma_neighbours_binarization_minflatvalField;
        
        private anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_parallel_dist luma_neighbours_parallel_distField;
        
        private anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_perpendicular_dist luma_neighbours_perpendicular_distField;
        
        private anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_agreement_sensitivity luma_neighbours_agreement_sensitivityField;
        
        private anr10_rgn_dataTypeInter_length_output_indicationChroma_center_binarization_minflatval chroma_center_binarization_minflatvalField;
        
        private anr10_rgn_dataTypeInter_length_output_indicationChroma_neighbours_binarization_minflatval chroma_neighbours_binarization_minflatvalField;
        
        private anr10_rgn_dataTypeInter_length_output_indicationChroma_neighbours_perpendicular_dist chroma_neighbours_perpendicular_distField;
        
        private anr10_rgn_dataTypeInter_length_output_indicationChroma_neighbours_agreement_sensitivity chroma_neighbours_agreement_sensitivityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationLuma_center_binarization_minflatval luma_center_binarization_minflatval {
            get {
                return this.luma_center_binarization_minflatvalField;
            }
            set {
                this.luma_center_binarization_minflatvalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_binarization_minflatval luma_neighbours_binarization_minflatval {
            get {
                return this.luma_neighbours_binarization_minflatvalField;
            }
            set {
                this.luma_neighbours_binarization_minflatvalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_parallel_dist luma_neighbours_parallel_dist {
            get {
                return this.luma_neighbours_parallel_distField;
            }
            set {
                this.luma_neighbours_parallel_distField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_perpendicular_dist luma_neighbours_perpendicular_dist {
            get {
                return this.luma_neighbours_perpendicular_distField;
            }
            set {
                this.luma_neighbours_perpendicular_distField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationLuma_neighbours_agreement_sensitivity luma_neighbours_agreement_sensitivity {
            get {
                return this.luma_neighbours_agreement_sensitivityField;
            }
            set {
                this.luma_neighbours_agreement_sensitivityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationChroma_center_binarization_minflatval chroma_center_binarization_minflatval {
            get {
                return this.chroma_center_binarization_minflatvalField;
            }
            set {
                this.chroma_center_binarization_minflatvalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationChroma_neighbours_binarization_minflatval chroma_neighbours_binarization_minflatval {
            get {
                return this.chroma_neighbours_binarization_minflatvalField;
            }
            set {
                this.chroma_neighbours_binarization_minflatvalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationChroma_neighbours_perpendicular_dist chroma_neighbours_perpendicular_dist {
            get {
                return this.chroma_neighbours_perpendicular_distField;
            }
            set {
                this.chroma_neighbours_perpendicular_distField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public anr10_rgn_dataTypeInter_length_output_indicationChroma_neighbours_agreement_sensitivity chroma_neighbours_agreement_sensitivity {
            get {
                return this.chroma_neighbours_agreement_sensitivityField;
            }
            set {
                this.chroma_neighbours_agreement_sensitivityField = value;
            }
        }
    }
}
