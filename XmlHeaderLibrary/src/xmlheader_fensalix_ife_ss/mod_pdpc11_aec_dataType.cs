/*
 * Innermost level of the pdpc11 trigger tree. It pairs an aec trigger, typed from the
 * xmlheader_fensalix_ispglobal_ss namespace, with the region data that applies under it; both are
 * plain child elements.
 */
using System;
using System.Xml.Serialization;
using xmlheader_fensalix_ispglobal_ss;

namespace xmlheader_fensalix_ife_ss
{
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class mod_pdpc11_aec_dataType
    {
        /// <summary>
        /// Either field may be null; XmlSerializer then omits that element.
        /// </summary>
        private trigger_pt_type_aec aec_triggerField;
        private pdpc11_rgn_dataType pdpc11_rgn_dataField;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public trigger_pt_type_aec aec_trigger
        {
            get { return this.aec_triggerField; }
            set { this.aec_triggerField = value; }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public pdpc11_rgn_dataType pdpc11_rgn_data
        {
            get { return this.pdpc11_rgn_dataField; }
            set { this.pdpc11_rgn_dataField = value; }
        }
    }
}
