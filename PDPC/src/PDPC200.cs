using System.Collections.Generic;
using RalnoZa;
using pdpc_2_0_0;

namespace PDPC
{
    /// <summary>
    /// Wrapper for version 2.0.0. It gives no filters and no noise profile, so the view puts the
    /// trigger parameter straight into the grid and hides the chart.
    /// </summary>
    class PDPC200 : ParameterBase
    {
        pdpc20_rgn_dataTypeClass m_rgn;
        int m_Bpp;

        /// <summary>
        /// Default Constructor to  create instance
        /// </summary>
        /// <param name="p">The parameter is used to create instance of pdpc20_rgn_dataTypeClass</param>
        public PDPC200(Parameter p)
        {
            // Set the B8 defaults
            m_Bpp = 14;
            m_rgn = new pdpc20_rgn_dataTypeClass(p);
        }

        /// <summary>
        /// Returns the bits per pixel.
        /// </summary>
        /// <returns></returns>
        public int GetBpp()
        {
            return m_Bpp;
        }

        /// <summary>
        /// Gets  filters
        /// </summary>
        /// <returns></returns>
        public List<EnableParamFilterSet> GetFilters()
        {
            return null;
        }

        /// <summary>
        /// To return noise profile parameters
        /// </summary>
        /// <returns></returns>
        public Parameter GetNoiseProfileParameter()
        {
            return null;
        }
    }
}
