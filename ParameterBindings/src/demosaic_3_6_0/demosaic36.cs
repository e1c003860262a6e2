/*
 * Three pipeline-specific views of the same demosaic node layout, which differ only in the key
 * they look up in a ParameterSet. Each constructor attaches pipeline[key] through the inherited
 * Parameter setter. It then records in Valid whether that attach succeeded.
 */
using System;
using RalnoZa;

namespace demosaic_3_6_0
{
    public class demosaic36_bpsClass : chromatix_demosaic36TypeClass
    {
        /// <summary>
        /// These are compile-time constants; no code here checks them against the node's
        /// module_version values.
        /// </summary>
        public const System.UInt16 MAJOR = 3;
        public const System.UInt16 MINOR = 6;
        public const System.UInt16 PATCH = 0;
        private bool m_valid;

        public demosaic36_bpsClass(RalnoZa.ParameterSet pipeline)
            : base()
        {
            m_valid = true;
            // Any exception from the lookup or from Initialize is swallowed and only clears Valid.
            // If it came from a section wrapper, Parameter is already set, so check Valid rather
            // than Parameter for null.
            try
            {
                this.Parameter = pipeline["demosaic36_bps"];
            }
            catch
            {
                m_valid = false;
            }
        }
        public bool Valid
        {
            get { return m_valid; }
        }
    }

    public class demosaic36_ifeClass : chromatix_demosaic36TypeClass
    {
        public const System.UInt16 MAJOR = 3;
        public const System.UInt16 MINOR = 6;
        public const System.UInt16 PATCH = 0;
        private bool m_valid;

        public demosaic36_ifeClass(RalnoZa.ParameterSet pipeline)
            : base()
        {
            m_valid = true;
            try
            {
                // Same pattern as the bps class, but with its own key; a missing key leaves Valid
                // false.
                this.Parameter = pipeline["demosaic36_ife"];
            }
            catch
            {
                m_valid = false;
            }
        }
        public bool Valid
        {
            get { return m_valid; }
        }
    }

    public class demosaic36_opeClass : chromatix_demosaic36TypeClass
    {
        public const System.UInt16 MAJOR = 3;
        public const System.UInt16 MINOR = 6;
        public const System.UInt16 PATCH = 0;
        private bool m_valid;

        public demosaic36_opeClass(RalnoZa.ParameterSet pipeline)
            : base()
        {
            m_valid = true;
            try
            {
                // Same pattern again with the ope key. The object is constructed even on failure,
                // so callers must test Valid before using it.
                this.Parameter = pipeline["demosaic36_ope"];
            }
            catch
            {
                m_valid = false;
            }
        }
        public bool Valid
        {
            get { return m_valid; }
        }
    }
}
