/*
 * Binds the "csmce11_ope" entry of a ParameterSet to the csmce11 view, and records in Valid
 * whether binding succeeded.
 */
using System;

using RalnoZa;
using globalelements;
using ispglobalelements;

namespace csmce_1_1_0 {
    public class csmce11_opeClass : chromatix_csmce11TypeClass {
        public const UInt16 MAJOR = 1;
        public const UInt16 MINOR = 1;
        public const UInt16 PATCH = 0;

        private bool m_valid;

        public csmce11_opeClass(ParameterSet pipeline) : base(null) {
            m_valid = true;
            try {
                // Binding happens here, not in the base constructor. Any exception from the lookup
                // or from Initialize, including one caused by a null entry, leaves Valid false
                // instead of escaping.
                Parameter = pipeline["csmce11_ope"];
            } catch {
                m_valid = false;
            }
        }

        public bool Valid { get { return m_valid; } }
    }
}
