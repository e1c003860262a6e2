using System;
using System.Linq;
using RalnoZa;

namespace cst_1_2_0
{
    /// <summary>
    /// This module_cst_1.2.0 parameter data type; its use should be restricted to participation in a
    /// specific enclosing context (for example, a column or a field in a table).<p>
    /// 
    /// Annotation for this complex type: Version 1.1.0: Deleted chromatix_cst_reserve and createdseperate LE,BE&lt;p>
    /// Version 1.0.0: Changed version and removed cst_chroma and cst_luma&lt;p>.
    /// </summary>
    public class cst12_opeClass : chromatix_cst12TypeClass
    {
        /// <summary>
        /// Target release major version.
        /// </summary>
        public const ushort MAJOR = 1;
        /// <summary>
        /// Target release minor version.
        /// </summary>
        public const ushort MINOR = 2;
        /// <summary>
        /// Target release patch revision.
        /// </summary>
        public const ushort PATCH = 0;
        /// <summary>
        /// Set only in the constructor, so it reflects the lookup at construction and not later
        /// rebinds.
        /// </summary>
        bool m_valid;
        /// <summary>
        /// Construct a helper object from the specified ParameterSet.
        /// </summary>
        /// <param name="pipeline"></param>
        public cst12_opeClass(ParameterSet pipeline) : base(null)
        {
            m_valid = true;
            // Any exception from the lookup or the bind marks the module as absent, and the object
            // is left unbound.
            try { Parameter = pipeline["cst12_ope"]; }
            catch { m_valid = false; }
        }
        /// <summary>
        /// Returns true if target module is present in the pipeline passed in at initialization
        /// </summary>
        public bool Valid { get { return m_valid; } }
    }
}
