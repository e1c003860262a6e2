using System.Collections.Generic;
using RalnoZa;

namespace PDPC
{
    /// <summary>
    /// Common methods to get chromatix parameters (XSD generated classes in both B7 and B8) for PDPC
    /// </summary>
    public interface ParameterBase
    {
        /// <summary>
        /// Gets the Bits per pixel as per the library.
        /// </summary>
        /// <returns>bpp as per live mode in the library</returns>
        int GetBpp();
        
        /// <summary>
        /// Gets the EnableParamFilter for the module
        /// This will be used by the module view to determine filtering mechanism of the module.
        /// </summary>
        /// <returns>List of enable parameter filters for the module view to apply</returns>
        List<EnableParamFilterSet> GetFilters();

        /// <summary>
        /// Gets the NP graph parameters for PDPC
        /// </summary>
        /// <returns></returns>
        Parameter GetNoiseProfileParameter();

    }
}
