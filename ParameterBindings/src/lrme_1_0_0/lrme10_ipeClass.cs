using RalnoZa;
using lrme_1_0_0;

namespace lrme_1_0_0
{
    /// <summary>
    /// Binds the module wrapper to the lrme10_ipe entry of a pipeline and records whether that
    /// entry exists.
    /// </summary>
    public class lrme10_ipeClass : chromatix_lrme10TypeClass
    {
        public const ushort MAJOR = 1;
        public const ushort MINOR = 0;
        public const ushort PATCH = 0;

		/// <summary>
		/// Stays false when the pipeline lookup throws, and the wrapper is then left unbound.
		/// </summary>
		bool m_valid = false; 
		
		
		public bool Valid
		{
		    get { return m_valid; }
		}
		
        /// <summary>
        /// Constructor - Creates an instance of the lrme10 module configuration object
        /// and makes all header fields available as properties.
        /// </summary>
        /// <param name="pipeline"></param>		
		public lrme10_ipeClass(ParameterSet pipeline) : base()
        {
			try
			{
				// Any exception from the lookup or binding counts as the module being absent.
				Parameter = pipeline["lrme10_ipe"];
				m_valid = true; //Is used to determine whether the IPE pipeline contains the lrme10 module
			}
			catch
			{
				m_valid = false; //No point in carrying on if the IPE pipeline doesn't contain this module
			}
        }
	}
}
