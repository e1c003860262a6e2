using RalnoZa;
using hnr_1_0_0;

namespace HNR
{
    /// <summary>
    /// Defines framework specific behavioral parameters.
    /// </summary>
    internal class HNR_100 : RegionParameter
    {
        /// <summary>
        /// Parameter layout for tuning data version 1.0.0. It pairs the region's own data with the
        /// module's reserve block.
        /// </summary>
        protected hnr10_rgn_dataTypeClass m_HNRRegion;

        protected chromatix_hnr10_reserveTypeClass m_HNRReserve;

        public HNR_100(Parameter parameter) 
        {
            // The region data wraps the given parameter itself. The reserve block is looked up by
            // name in the parameter's module, so the module must contain
            // "chromatix_hnr10_reserve".
            m_HNRRegion = new hnr10_rgn_dataTypeClass(parameter);
            Parameter reserveParameter = parameter.Module["chromatix_hnr10_reserve"];
            m_HNRReserve = new chromatix_hnr10_reserveTypeClass(reserveParameter); 
        }

        /// <summary>
        /// Determines the parameter with the given id.
        /// </summary>
        /// <param name="id">ID of the parameter</param>
        public Parameter GetParameter(string id)
        {
            // Lookup is by id within this region's parameter only, not within the reserve block.
            return m_HNRRegion.Parameter[id];
        }

        /// <summary>
        /// Return the filtering_nr_gain array for slider
        /// </summary>
        /// <returns></returns>
        public Parameter GetFilteringNRGain()
        {
            // Each getter returns the Parameter node behind an array so a slider can bind to it
            // directly.
            return m_HNRRegion.filtering_nr_gain_arr_tab.filtering_nr_gain_arr.Parameter;
        }

        /// <summary>
        /// Return the lnr_gain array for slider
        /// </summary>
        /// <returns></returns>
        public Parameter GetLNRGain()
        {
            return m_HNRRegion.lnr_gain_arr_tab.lnr_gain_arr.Parameter;
        }


        /// <summary>
        /// Return the blend_lnr_gain array for slider
        /// </summary>
        /// <returns></returns>
        public Parameter GetBlendLNRGain()
        {
            return m_HNRRegion.blend_lnr_gain_arr_tab.blend_lnr_gain_arr.Parameter;
        }

        /// <summary>
        /// Return the radial_anchor array for slider
        /// </summary>
        /// <returns></returns>
        public Parameter GetRadialAnchor()
        {
            // Unlike the other getters, the radial anchor comes from the module-level reserve
            // block rather than from the region data.
            return m_HNRReserve.radial_anchor_tab.radial_anchor.Parameter;
        }

        /// <summary>
        /// Return the radial_noise_prsv_adj array for slider
        /// </summary>
        /// <returns></returns>
        public Parameter GetRadialNoisePrsvAdj()
        {
            return m_HNRRegion.radial_noise_prsv_adj_tab.radial_noise_prsv_adj.Parameter;
        }

        /// <summary>
        /// Return the cnr_gain array for slider
        /// </summary>
        /// <returns></returns>
        public Parameter GetCNRGain()
        {
            return m_HNRRegion.cnr_gain_arr_tab.cnr_gain_arr.Parameter;
        }

        /// <summary>
        /// Return the snr_gain array for slider
        /// </summary>
        /// <returns></returns>
        public Parameter GetSNRGain()
        {
            return m_HNRRegion.snr_gain_arr_tab.snr_gain_arr.Parameter;
        }

        /// <summary>
        /// Return the fnr_gain array for slider
        /// </summary>
        /// <returns></returns>
        public Parameter GetFNRGain()
        {
            return m_HNRRegion.fnr_gain_arr_tab.fnr_gain_arr.Parameter;
        }

        /// <summary>
        /// Return the blend_snr_gain array for slider
        /// </summary>
        /// <returns></returns>
        public Parameter GetBlendSNRGain()
        {
            return m_HNRRegion.blend_snr_gain_arr_tab.blend_snr_gain_arr.Parameter;
        }

    }
}
