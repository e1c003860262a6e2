using System.Collections.Generic;
using RalnoZa;
using pdpc_1_1_0;

namespace PDPC
{
    /// <summary>
    /// Wrapper for version 1.1.0. It gives no filters and no noise profile, so the view puts the
    /// trigger parameter straight into the grid and hides the chart.
    /// </summary>
    class PDPC110: ParameterBase
    {
        pdpc11_rgn_dataTypeClass m_rgn;
        int m_Bpp;

        /// <summary>
        /// Default Constructor to  create instance
        /// </summary>
        /// <param name="p">The parameter is used to create instance of pdpc11_rgn_dataTypeClass</param>
        public PDPC110(Parameter p)
        {
            // Set the B8 defaults
            m_Bpp = 14;
            m_rgn = new pdpc11_rgn_dataTypeClass(p);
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
        /// Gets filters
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
