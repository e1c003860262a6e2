/*
 * Middle level of the pdpc11 trigger tree. Each entry pairs an hdr-aec trigger with a wrapper
 * element listing aec entries, and sits inside the drc_gain_data list of a drc-gain entry. Data
 * flows only downward through these nested objects; no level refers back to its parent.
 */
using System;
using System.Xml.Serialization;
using xmlheader_fensalix_ispglobal_ss;

namespace xmlheader_fensalix_ife_ss
{
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class mod_pdpc11_hdr_aec_dataType
    {
        /// <summary>
        /// The trigger and the wrapper are independent references; a null one is left out of the
        /// XML.
        /// </summary>
        private trigger_pt_type_aec_hdr hdr_aec_triggerField;
        private mod_pdpc11_hdr_aec_dataTypeHdr_aec_data hdr_aec_dataField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public trigger_pt_type_aec_hdr hdr_aec_trigger
        {
            get { return this.hdr_aec_triggerField; }
            set { this.hdr_aec_triggerField = value; }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_pdpc11_hdr_aec_dataTypeHdr_aec_data hdr_aec_data
        {
            get { return this.hdr_aec_dataField; }
            set { this.hdr_aec_dataField = value; }
        }
    }

    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class mod_pdpc11_hdr_aec_dataTypeHdr_aec_data
    {
        private mod_pdpc11_aec_dataType[] mod_pdpc11_aec_dataField;

        /// <summary>
        /// Each array item is written as its own mod_pdpc11_aec_data element, in array order,
        /// directly inside hdr_aec_data.
        /// </summary>
        [XmlElementAttribute("mod_pdpc11_aec_data", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_pdpc11_aec_dataType[] mod_pdpc11_aec_data
        {
            get
            {
                return this.mod_pdpc11_aec_dataField;
            }
            set
            {
                this.mod_pdpc11_aec_dataField = value;
            }
        }
    }
}
