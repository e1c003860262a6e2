/*
 * Top of a nested pdpc11 tuning tree for XmlSerializer: drc-gain entries nest hdr-aec entries,
 * which nest aec entries holding region data.
 */
using System;
using System.Xml.Serialization;

namespace xmlheader_fensalix_ife_ss
{
    [SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class chromatix_pdpc11_coreType
    {
        private mod_pdpc11_drc_gain_dataType[] mod_pdpc11_drc_gain_dataField;

        /// <summary>
        /// Each array item becomes its own sibling element with no wrapper element; a null array
        /// writes nothing.
        /// </summary>
        [XmlElementAttribute("mod_pdpc11_drc_gain_data", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public mod_pdpc11_drc_gain_dataType[] mod_pdpc11_drc_gain_data
        {
            get
            {
                return this.mod_pdpc11_drc_gain_dataField;
            }
            set
            {
                this.mod_pdpc11_drc_gain_dataField = value;
            }
        }
    }
}
