/*
 * Outer level of the pdpc11 trigger tree. Each entry pairs a drc-gain trigger with a wrapper
 * element whose children are hdr-aec entries. chromatix_pdpc11_coreType holds a list of these
 * entries, and each hdr-aec entry nests aec entries, so a lookup walks drc gain, then hdr aec,
 * then aec, down to region data.
 */
using System;
using System.Xml.Serialization;
using xmlheader_fensalix_ispglobal_ss;

namespace xmlheader_fensalix_ife_ss
{
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class mod_pdpc11_drc_gain_dataType
    {
        private trigger_pt_type drc_gain_triggerField;
        private mod_pdpc11_drc_gain_dataTypeDrc_gain_data drc_gain_dataField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public trigger_pt_type drc_gain_trigger
        {
            get { return this.drc_gain_triggerField; }
            set { this.drc_gain_triggerField = value; }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_pdpc11_drc_gain_dataTypeDrc_gain_data drc_gain_data
        {
            get { return this.drc_gain_dataField; }
            set { this.drc_gain_dataField = value; }
        }
    }

    /// <summary>
    /// Gives the drc_gain_data element its own tag around the list; the list items appear directly
    /// inside it.
    /// </summary>
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class mod_pdpc11_drc_gain_dataTypeDrc_gain_data
    {
        private mod_pdpc11_hdr_aec_dataType[] mod_pdpc11_hdr_aec_dataField;

        /// <summary>
        /// Items are written as repeated mod_pdpc11_hdr_aec_data elements. A null array leaves
        /// drc_gain_data empty.
        /// </summary>
        [XmlElementAttribute("mod_pdpc11_hdr_aec_data", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_pdpc11_hdr_aec_dataType[] mod_pdpc11_hdr_aec_data
        {
            get
            {
                return this.mod_pdpc11_hdr_aec_dataField;
            }
            set
            {
                this.mod_pdpc11_hdr_aec_dataField = value;
            }
        }
    }
}
