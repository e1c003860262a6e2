using System.Collections.Generic;
using RalnoZa;
using pdpc_3_0_0;

namespace PDPC
{
    /// <summary>
    /// PDPC300 class
    /// </summary>
    class PDPC300 : ParameterBase
    {
        /// <summary>
        /// Version 3.0.0 wrapper. It needs both parameters, because the enable switches come from
        /// the module's enable section while the tuning values come from the region.
        /// </summary>
        pdpc30_rgn_dataTypeClass m_rgn;
        chromatix_pdpc30TypeClass m_module;
        int m_Bpp;
        List<EnableParamFilterSet> m_paramFilters;
        /// <summary>
        /// Default constructor takes two arguments
        /// </summary>
        /// <param name="moduleParam">module param is used to create instance of chromatix_pdpc30TypeClass</param>
        /// <param name="regionParam">region param is used to create instance of pdpc30_rgn_dataTypeClass</param>
        public PDPC300(Parameter moduleParam,Parameter regionParam)
        {
            // Set the B8 defaults
            m_Bpp = 14;
            m_rgn = new pdpc30_rgn_dataTypeClass(regionParam);
            m_module = new chromatix_pdpc30TypeClass(moduleParam);
            // The list, m_rgn and m_module must all exist before SetFilters, which reads the
            // latter two and appends to the list.
            m_paramFilters = new List<EnableParamFilterSet>();

            SetFilters();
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
        /// Builds four sets in this order: combined, pdpc, bpc, gic. The view selects index 0
        /// first, so the combined set is shown by default. Calling this again appends duplicates.
        /// </summary>
        public void SetFilters()
        {
            pdpc30_rgn_dataTypeClass rgn = m_rgn;
            chromatix_pdpc30TypeClass.enable_sectionClass enable = m_module.enable_section;
        

            // pdpc and bpc filter
            List<Parameter> pdpcBpcEnables = new List<Parameter>();
            List<Parameter> param_1 = new List<Parameter>();
            // Three enables give this set the name "All Region Data". Its only core parameter is
            // the whole region, so the grid shows everything.
            pdpcBpcEnables.Add(enable.pdpc_enableParameter);
            pdpcBpcEnables.Add(enable.bpc_enableParameter);
            pdpcBpcEnables.Add(enable.gic_enableParameter);
            param_1.Add(rgn.Parameter);
            EnableParamFilterSet tempFilter = new EnableParamFilterSet(pdpcBpcEnables, param_1);
            m_paramFilters.Add(tempFilter);
                  
            // pdpc  filter
            List<Parameter> pdpcEnables = new List<Parameter>();
            List<Parameter> pdpcmodules = new List<Parameter>();
            // The next three sets have one enable each, so each is named after that enable's
            // DisplayName.
            pdpcEnables.Add(enable.pdpc_enableParameter);
            pdpcmodules.Add(rgn.dir_tkParameter);
            pdpcmodules.Add(rgn.dir_offsetParameter);
            // saturation_threshold is listed in both the pdpc and the bpc sets.
            pdpcmodules.Add(rgn.saturation_thresholdParameter);
            EnableParamFilterSet tempFilter1 = new EnableParamFilterSet(pdpcEnables, pdpcmodules);
            m_paramFilters.Add(tempFilter1);


            // bpc filter
            //all parameter for bpc enable.
            List<Parameter> bpcEnables = new List<Parameter>();
            List<Parameter> bpcmodules = new List<Parameter>();
            bpcEnables.Add(enable.bpc_enableParameter);
            bpcmodules.Add(rgn.flat_detection_enParameter);
            bpcmodules.Add(rgn.flat_th_recipParameter);
            // The noise profile table is listed in both the bpc and the gic sets, besides being
            // charted.
            bpcmodules.Add(GetNoiseProfileParameter());
            bpcmodules.Add(rgn.fmax_flatParameter);
            bpcmodules.Add(rgn.fmaxParameter);
            bpcmodules.Add(rgn.fmin_flatParameter);
            bpcmodules.Add(rgn.fminParameter);           
            bpcmodules.Add(rgn.bpc_offset_flatParameter);
            bpcmodules.Add(rgn.bpc_offsetParameter);
            bpcmodules.Add(rgn.bcc_offset_flatParameter);
            bpcmodules.Add(rgn.bcc_offsetParameter);
            bpcmodules.Add(rgn.use_same_channel_onlyParameter);
            bpcmodules.Add(rgn.directional_bpc_enParameter);
            bpcmodules.Add(rgn.single_bpc_onlyParameter);
            bpcmodules.Add(rgn.saturation_thresholdParameter);
                        
            //add one filter to filter set.
            EnableParamFilterSet tempFilter2 = new EnableParamFilterSet(bpcEnables, bpcmodules);
            m_paramFilters.Add(tempFilter2);
            
            
            // gic filter           
            // all parameter for gic enable.
            
            List<Parameter> gicEnables = new List<Parameter>();
            List<Parameter> gicmodules = new List<Parameter>();
            gicEnables.Add(enable.gic_enableParameter);            
            gicmodules.Add(rgn.fmax_gicParameter);
            gicmodules.Add(rgn.bpc_offset_gicParameter);
            gicmodules.Add(GetNoiseProfileParameter());
            //add one filter to filter set.
            EnableParamFilterSet tempFilter3 = new EnableParamFilterSet(gicEnables, gicmodules);
            m_paramFilters.Add(tempFilter3);

        }
        /// <summary>
        /// Gets the paramters filters set.
        /// </summary>
        /// <returns></returns>
        public List<EnableParamFilterSet> GetFilters()
        {
            return m_paramFilters;
        }

        /// <summary>
        /// gets the noise profile parameter.
        /// </summary>
        /// <returns></returns>
        public Parameter GetNoiseProfileParameter()
        {
            // The same parameter the view charts in DrawGraph.
            return m_rgn.noise_std_lut_tab.noise_std_lut.Parameter;
        }
    }
}
