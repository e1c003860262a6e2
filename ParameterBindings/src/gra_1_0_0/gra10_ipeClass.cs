using RalnoZa;

namespace gra_1_0_0
{
    /// <summary>Top-level Class representing a gra IPE Tuning Parameters</summary>
    public class gra10_ipeClass : chromatix_gra10TypeClass
    {
        /// <summary>The module's major revision</summary>
        public const ushort MAJOR = 1;
        /// <summary>The module's minor revision</summary>
        public const ushort MINOR = 0;
        /// <summary>The module's incremental revision</summary>
        public const ushort PATCH = 0;

        private bool m_valid;

        /// <summary>
        /// Any failure while looking up or binding the gra10_ipe node is caught and reported
        /// through Valid instead of throwing.
        /// </summary>
        public gra10_ipeClass(ParameterSet pipeline)
            : base()
        {
            m_valid = true;
            try
            {
                // Binding through the Parameter setter runs the full Initialize, which builds
                // every section wrapper.
                this.Parameter = pipeline["gra10_ipe"];
            }
            catch
            {
                // After a failed bind, some sections may be null or partly built, so check Valid
                // before using any member.
                m_valid = false;
            }
        }

        public bool Valid
        {
            get { return m_valid; }
        }
    }
}
